/// <summary>
/// A board slot a hand token is dropped on: a hidden TokenSocket in modes 1-3, an EmptySocket in
/// mode 4.
/// </summary>
public interface IBoardToken
{
    bool IsFound { get; set; }

    bool IsGlowing { set; }

    bool Flipped { set; }

    TokenInfo Info { get; }
}

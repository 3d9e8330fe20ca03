/// <summary>
/// As mode 2, and a missed token is also swapped for the next token of the pile, going to the
/// bottom of the pile itself.
/// </summary>
public class GameModeVariant3 : GameModeVariant2
{
    public GameModeVariant3(GameManager gm, int playerCount) : base(gm, playerCount)
    {
    }

    public override void PlayerMissedToken(int playerIndex, TokenInfo token)
    {
        if (_pile.Count > 0)
        {
            SwapToken(_players[playerIndex], token);
            _pile.Enqueue(token);
        }
    }
}

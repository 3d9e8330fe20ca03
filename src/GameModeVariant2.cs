using System.Collections.Generic;

/// <summary>
/// Hand of three: the rest is a draw pile. A found token is swapped in place for the next token of
/// the pile, or leaves the hand once the pile is empty. A missed token stays.
/// </summary>
public class GameModeVariant2 : GameModeVariant1
{
    protected Queue<TokenInfo> _pile;

    public GameModeVariant2(GameManager gm, int playerCount) : base(gm, playerCount)
    {
    }

    protected override void Initialize(int playerCount)
    {
        _pile = new Queue<TokenInfo>(Deal(playerCount, 3));
    }

    public override void PlayerFoundToken(int playerIndex, TokenInfo token)
    {
        if (_pile.Count > 0)
        {
            SwapToken(_players[playerIndex], token);
        }
        else
        {
            _players[playerIndex].RemoveToken(token);
        }
    }

    /// <summary>
    /// The token is hidden and the next token of the pile takes its slot in the hand.
    /// </summary>
    protected void SwapToken(Player player, TokenInfo token)
    {
        int index = player._tokens.IndexOf(token);
        player.HideToken(token);
        player.AddToken(_pile.Dequeue(), index);
    }
}

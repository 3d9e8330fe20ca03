using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Whole hand: every available token is dealt round-robin. A found token leaves the hand, and a
/// miss costs only the turn.
/// </summary>
public class GameModeVariant1 : GameMode
{
    public GameModeVariant1(GameManager gm, int playerCount) : base(gm, playerCount)
    {
    }

    protected override void Initialize(int playerCount)
    {
        Deal(playerCount, _gameManager._avilableTokens.Length);
    }

    /// <summary>
    /// Shuffles the available tokens and deals handSize to each player round-robin. Returns the
    /// tokens left over.
    /// </summary>
    protected List<TokenInfo> Deal(int playerCount, int handSize)
    {
        var pile = new List<TokenInfo>(_gameManager._avilableTokens);
        for (int i = pile.Count - 1; i > 0; i--)
        {
            int j = Random.Range(0, i + 1);
            (pile[i], pile[j]) = (pile[j], pile[i]);
        }

        _players = new Player[playerCount];
        for (int i = 0; i < playerCount; i++)
        {
            _players[i] = new Player();
            _players[i]._UI = _gameManager._playerUIs[i];
        }

        for (int i = 0; i < handSize * playerCount && pile.Count > 0; i++)
        {
            _players[i % playerCount]._tokens.Add(pile[0]);
            pile.RemoveAt(0);
        }

        foreach (var player in _players)
        {
            player._UI.Initialize(player._tokens);
        }

        _scoreForFinishing = playerCount;
        return pile;
    }

    public override void PlayerFoundToken(int playerIndex, TokenInfo token)
    {
        _players[playerIndex].RemoveToken(token);
    }

    public override void PlayerMissedToken(int playerIndex, TokenInfo token)
    {
    }

    /// <summary>
    /// Looking something up in the codex uses up the turn.
    /// </summary>
    public override void CloseCodex()
    {
        _gameManager.EndTurn();
    }
}

/*
 * Base for the game-mode variants: it holds the players, the finishing bonus and the round state,
 * while subclasses set up the players and react to found or missed tokens. The constructor calls
 * the abstract Initialize, so a subclass's setup runs before that subclass's own constructor body.
 */
using UnityEngine;

public abstract class GameMode
{
    protected Player[] _players;
    protected GameManager _gameManager;
    protected int _scoreForFinishing;
    protected int _roundNumber;
    protected bool _anyoneFinished;    

    protected abstract void Initialize(int playerCount);

    public abstract void PlayerFoundToken(int playerIndex, TokenInfo token);

    public abstract void PlayerMissedToken(int playerIndex, TokenInfo token);

    public abstract void CloseCodex();

    public GameMode(GameManager gm, int playerCount)
    {
        _gameManager = gm;
        Initialize(playerCount);
    }

    public void PlayerCompletedColumn(int playerIndex, Sprite sprite)
    {
        _players[playerIndex].PlayerCompletedColumn(sprite);
    }

    /// <summary>
    /// The finishing bonus drops by one for each round in which someone finished: starting at 5,
    /// finishes in rounds 1 and 3 leave 3.
    /// </summary>
    public void NewRound()
    {
        if(_anyoneFinished)
        {
            _scoreForFinishing--;
            _anyoneFinished = false;
        }
        _roundNumber++;
    }

    public bool CheckIfFinished(int playerIndex)
    {
        // A player with no tokens left is finished; they get the current bonus and are taken out
        // of play.
        bool isFinished = _players[playerIndex]._tokens.Count <= 0;

        if (isFinished)
        {
            _players[playerIndex].AddScore(_scoreForFinishing);
            _players[playerIndex]._isInPlay = false;
            _anyoneFinished = true;
        }

        return isFinished;
    }

    public bool IsPlayerInPlay(int playerIndex)
    {
        return _players[playerIndex]._isInPlay;
    }

    public void EndGame(ResultScreen rs)
    {
        rs.Show(_players);
    }


}

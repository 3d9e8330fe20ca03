/// <summary>
/// Placement: every available token is dealt round-robin, and a placed token leaves the hand.
/// Every EmptySocket starts closed, so the board opens around the tiles the scene already holds.
/// </summary>
public class GameModeVariant4 : GameModeVariant1
{
    public GameModeVariant4(GameManager gm, int playerCount) : base(gm, playerCount)
    {
    }

    protected override void Initialize(int playerCount)
    {
        base.Initialize(playerCount);
        foreach (var boardToken in _gameManager._boardTokens)
        {
            if (boardToken.Info != null)
            {
                _gameManager.ActivateNeighbours(boardToken);
            }
        }
    }
}

/*
 * Whole games are played through Play and Pointer, and the tests then read what the game left
 * behind: GameManager fields, panel texts, the result screen and the clip on the SFX object.
 * Play.Start points PlayerPrefs at a fresh temporary file, saves the player count and the mode
 * there, loads the board scene and runs one second of frames. Pointer then drags or right-clicks
 * tokens, and Play.Wait advances frames at 30 per second so animations and turn changes can
 * finish. Engine, Time and PlayerPrefs are static and shared, so these tests depend on Play's
 * assembly attribute turning off parallel runs.
 */
using System.Linq;
using TMPro;
using UnityEngine;
using Xunit;

public class GameTests
{
    /// <summary>
    /// Scores are shown with two digits, which is why expected values are built with
    /// ToString("00").
    /// </summary>
    static string Score(PlayerUI panel) => panel._score.text;

    /// <summary>
    /// Takes one string per ranked player, in hierarchy order, from texts under active objects
    /// only.
    /// </summary>
    static string[] Ranking(ResultScreen result) => result._barParent.GetComponentsInChildren<TextMeshProUGUI>().Select(text => text.text).ToArray();

    [Fact]
    public void WholeHandGameRanksThePlayersWithGroupsAndFinishingBonus()
    {
        // Mode 1 with two players; hands hold 12 / players tokens, so six each.
        var gameManager = Play.Start(1, 2);
        var panels = gameManager._playerUIs;
        Assert.Equal(new[] { 6, 6 }, panels.Select(panel => Play.Hand(panel).Length));

        var token = Pointer.HandToken(0);
        // The first socket whose info differs from the dragged token's gives a miss, yet the drop
        // itself is accepted.
        Assert.True(Pointer.Drag(token, (Component)gameManager._boardTokens.First(socket => socket.Info != Play.Info(token))));
        // Right after the miss, a second drag is refused before Wait lets the miss play out.
        Assert.False(Pointer.Drag(token, (Component)gameManager._boardTokens[0]));
        Assert.Equal("wrong", GameObject.Find("SFX").GetComponent<AudioSource>().clip.name);
        // Three seconds later the missed token is back in player I's hand, and the turn has passed
        // to index 1.
        Play.Wait(3);
        Assert.Equal(6, Play.Hand(panels[0]).Length);
        Assert.Equal(1, Pointer.ActivePlayer(gameManager));

        // Twelve tokens in sockets grouped by threes give four groups; ToTheEnd counts a group
        // once its third socket fills, e.g. socket 7 belongs to group 6..8.
        var groups = Play.ToTheEnd(gameManager);
        Assert.Equal(4, groups.Sum());
        Assert.All(panels, panel => Assert.Empty(Play.Hand(panel)));
        // Player II finished a round earlier: the bonus is 2 for that round and 1 for the next.
        Assert.Equal((groups[0] + 1).ToString("00"), Score(panels[0]));
        // With groups {1, 3}, the panels read "02" and "05".
        Assert.Equal((groups[1] + 2).ToString("00"), Score(panels[1]));
        Assert.Equal(groups[0], panels[0]._rewardTokenOrigin.childCount);
        var result = Object.FindObjectOfType<ResultScreen>();
        var ranked = new[] { ("I", groups[0] + 1), ("II", groups[1] + 2) }.OrderByDescending(player => player.Item2).ToArray();
        Assert.Equal($"Zwyciężył Gracz {ranked[0].Item1}!", result._winner.text);
        Assert.Equal(ranked.Select(player => $"Gracz {player.Item1} - {player.Item2} pkt.\n"), Ranking(result));
        // The end of the game replaces the miss sound with the clip named fanfare.
        Assert.Equal("fanfare", GameObject.Find("SFX").GetComponent<AudioSource>().clip.name);
    }

    [Fact]
    public void HandOfThreeSwapsAFoundTokenFromThePileInPlace()
    {
        var gameManager = Play.Start(2, 2);
        var panel = gameManager._playerUIs[0];
        var before = Play.Hand(panel).Select(Play.Info).ToArray();
        // Dropping hand token 1 on the socket holding the same info is a hit.
        Assert.True(Pointer.Drag(Pointer.HandToken(1), (Component)gameManager._boardTokens.First(socket => socket.Info == before[1])));
        Play.Wait(1);
        var hand = Play.Hand(panel).Select(Play.Info).ToArray();
        Assert.Equal(3, hand.Length);
        // The new token takes the freed middle slot, and the other two keep their places.
        Assert.Equal(new[] { before[0], before[2] }, new[] { hand[0], hand[2] });
        Assert.DoesNotContain(hand[1], before);

        Play.Wait(3);
        Play.ToTheEnd(gameManager);
        // Every socket ends up found, so the game finishes even with draws from the pile.
        Assert.All(gameManager._boardTokens, socket => Assert.True(socket.IsFound));
        Assert.NotNull(Object.FindObjectOfType<ResultScreen>());
    }

    [Fact]
    public void HandOfThreeWithSwapOnMissSendsTheMissedTokenUnderThePile()
    {
        var gameManager = Play.Start(3, 2);
        var missed = Play.Info(Pointer.HandToken(1));
        // A miss with hand token 1 in mode 3.
        Assert.True(Pointer.Drag(Pointer.HandToken(1), (Component)gameManager._boardTokens.First(socket => socket.Info != missed)));
        Play.Wait(1);
        var hand = Play.Hand(gameManager._playerUIs[0]).Select(Play.Info).ToArray();
        Assert.Equal(3, hand.Length);
        // The missed token leaves the hand at once; the game can still fill every socket
        // afterwards, so it stays in play.
        Assert.DoesNotContain(missed, hand);

        Play.Wait(2);
        Play.ToTheEnd(gameManager);
        Assert.All(gameManager._boardTokens, socket => Assert.True(socket.IsFound));
    }

    [Fact]
    public void PlacementOpensNeighboursAndKeepsTheFlippedSide()
    {
        var gameManager = Play.Start(4, 2);
        var board = gameManager._boardTokens;
        // In mode 4, IsFound false marks a socket that is open for a drop: the centre 24 starts
        // taken and the four sockets 1 and 7 away from it start open, while 22 starts closed.
        Assert.True(board[24].IsFound);
        Assert.All(new[] { 17, 23, 25, 31 }, i => Assert.False(board[i].IsFound));
        Assert.True(board[22].IsFound);

        var token = Pointer.HandToken(0);
        // A right-click flips the token before it is placed.
        Assert.True(Pointer.RightClick(token));
        Assert.True(Pointer.Drag(token, (Component)board[23]));
        Assert.Equal(Play.Info(token), board[23].Info);
        var block = new MaterialPropertyBlock();
        ((Component)board[23]).GetComponentsInChildren<SpriteRenderer>().Last().GetPropertyBlock(block);
        // The last sprite under socket 23 carries _Flipped = 1, so the flipped side survives
        // placement.
        Assert.Equal(1, block.GetFloat("_Flipped"));
        // Filling 23 opens its own neighbours 16, 22 and 30, which makes the closed 22 open.
        Assert.All(new[] { 16, 22, 30 }, i => Assert.False(board[i].IsFound));

        Play.Wait(3);
        Play.ToTheEnd(gameManager);
        // ToTheEnd counts no groups in mode 4, and both players finish with 2 points.
        Assert.Equal(new[] { "02", "02" }, gameManager._playerUIs.Select(Score));
    }

    [Theory]
    [InlineData(2, new[] { PlayerUI.ScreenPosition.Bottom, PlayerUI.ScreenPosition.Top })]
    [InlineData(3, new[] { PlayerUI.ScreenPosition.Bottom, PlayerUI.ScreenPosition.Left, PlayerUI.ScreenPosition.Top })]
    public void FewerPlayersTrimThePanels(int players, PlayerUI.ScreenPosition[] sides)
    {
        // Two players keep the Bottom and Top panels, and three add Left; hands then hold 6 or 4
        // tokens.
        var gameManager = Play.Start(1, players);
        Assert.Equal(sides, gameManager._playerUIs.Select(panel => panel._screenPosition));
        Assert.Equal(players, GameObject.Find("PlayerBoards").transform.childCount);
        Assert.All(gameManager._playerUIs, panel => Assert.Equal(12 / players, Play.Hand(panel).Length));
    }

    [Fact]
    public void ClosingTheCodexEndsTheTurn()
    {
        var gameManager = Play.Start(1, 2);
        Play.Press("codex");
        Play.Press("close-codex");
        // Closing the codex removes its object and passes the turn to the second player.
        Assert.Null(GameObject.Find("Codex"));
        Assert.Equal(1, Pointer.ActivePlayer(gameManager));
    }
}

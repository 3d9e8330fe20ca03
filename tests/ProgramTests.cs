/*
 * The program is driven through text commands given to Program.Run, each returning its output
 * text: load, wait, look, press, hover, leave, button and drag. Menu settings, mode choice,
 * resolution dialogs, volume, the codex, tooltips, editor buttons, graphics samples and bad input
 * are checked through scene names, Screen, AudioListener, PlayerPrefs and the texts of named
 * objects. Scenes and settings are static and shared between tests, so the constructor resets them
 * first.
 */
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class ProgramTests
{
    /// <summary>
    /// xUnit creates a new instance for each test, so this reset runs before every one of them;
    /// without it, a resolution or volume set by an earlier test would leak in.
    /// </summary>
    public ProgramTests()
    {
        Play.NewSettings();
        Screen.SetResolution(1920, 1080, true);
        AudioListener.volume = 1;
    }

    /// <summary>
    /// The outputs of the commands are joined in order; an error comes back as one line ending in a
    /// newline.
    /// </summary>
    static string Run(params string[] lines) => string.Concat(lines.Select(Program.Run));

    /// <summary>
    /// Takes the first text under the named object, skipping inactive objects.
    /// </summary>
    static string Text(string objectName) => GameObject.Find(objectName).GetComponentInChildren<TextMeshProUGUI>().text;

    /// <summary>
    /// The second of waiting lets the menu's scripts start before any button is pressed.
    /// </summary>
    static void Menu() => Run("load MainMenu", "wait 1");

    [Fact]
    public void SplashRestoresTheSavedSettingsAndGoesToTheMenu()
    {
        PlayerPrefs.SetInt("ResolutionWidth", 1280);
        PlayerPrefs.SetInt("ResolutionHeight", 720);
        PlayerPrefs.SetInt("Fullscreen", 0);
        PlayerPrefs.SetFloat("Volume", 0.5f);
        // After seven seconds Splash is still showing, but the saved settings are already applied.
        Run("load Splash", "wait 7");
        Assert.Equal((1280, 720, false, 0.5f), (Screen.width, Screen.height, Screen.fullScreen, AudioListener.volume));
        Assert.Equal("Splash", SceneManager.GetActiveScene().name);
        Assert.Contains("playing jingle", Run("look"));
        // Two more seconds reach MainMenu, and its settings text uses the Resolution format.
        Assert.Contains("Text text \"1280 x 720 @ 60Hz\"", Run("wait 2", "look"));
        Assert.Equal("MainMenu", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void PlayerCountStaysBetweenTwoAndFour()
    {
        Menu();
        Run("press more");
        Assert.Equal("4", Text("Count"));
        // The count goes 4, 3, 2 and then stays at 2; each step is saved to PlayerCount.
        Run("press less", "press less", "press less");
        Assert.Equal(("2", 2), (Text("Count"), PlayerPrefs.GetInt("PlayerCount")));
    }

    [Theory]
    [InlineData("mode3", "Game", 3)]
    [InlineData("mode4", "Placement", 4)]
    public void ChoosingAModeLoadsItsBoard(string control, string scene, int mode)
    {
        Menu();
        Run("press " + control, "wait 1");
        // One second after the press the old scene is still active; the board loads during the
        // following second.
        Assert.Equal("MainMenu", SceneManager.GetActiveScene().name);
        Run("wait 1");
        Assert.Equal((scene, mode), (SceneManager.GetActiveScene().name, Object.FindObjectOfType<GameManager>().ModeNumber));
    }

    [Fact]
    public void ResolutionStepsThroughWideModesOnly()
    {
        Menu();
        // The screen starts at 1920 x 1080.
        Run("press previous");
        Assert.Equal("1600 x 900 @ 60Hz", Text("Settings"));
        // Only exact 16:9 modes are listed: 1280 x 1024 is 5:4, and 1366 x 768 fails too, since
        // 1366 × 9 = 12294 but 768 × 16 = 12288. From 1600 x 900 the first press reaches 1280 x
        // 720, and the second stays there.
        Run("press previous", "press previous");
        Assert.Equal("1280 x 720 @ 60Hz", Text("Settings"));
        // Next from 1280 x 720 goes straight to 1600 x 900, so 1366 x 768 is not in the list.
        Run("press next");
        Assert.Equal("1600 x 900 @ 60Hz", Text("Settings"));
    }

    [Fact]
    public void AppliedResolutionIsKept()
    {
        Menu();
        // Apply changes the screen at once, before any answer: 1600 wide and windowed.
        Run("press previous", "press fullscreen", "press apply");
        Assert.Equal((1600, false), (Screen.width, Screen.fullScreen));
        // Twenty seconds is longer than the countdown, so Keep must have stopped the automatic
        // revert and saved Fullscreen as 0.
        Run("press keep", "wait 20");
        Assert.Equal((1600, 0), (Screen.width, PlayerPrefs.GetInt("Fullscreen")));
        Assert.Null(GameObject.Find("Dialog"));
    }

    [Theory]
    [InlineData("press revert")]
    [InlineData("wait 16")]
    public void RevertedResolutionIsNotRestoredAtTheNextStart(string answer)
    {
        Menu();
        // Half a second after Apply, the dialog counts down from 15 seconds.
        Run("press previous", "press apply", "wait 0.5");
        Assert.Contains("za 15 sekund", Text("Dialog"));
        // Pressing revert and waiting out the 16 seconds must end the same way.
        Run(answer);
        Assert.Equal((1920, 1080), (Screen.width, Screen.height));
        Assert.Null(GameObject.Find("Dialog"));
        Assert.Equal("1920 x 1080 @ 60Hz", Text("Settings"));
        Screen.SetResolution(1280, 720, true);
        Run("load Splash");
        // Splash sets the width back to 1920, so the settings saved after the revert are the
        // original ones, not 1600 x 900.
        Assert.Equal(1920, Screen.width);
    }

    [Fact]
    public void VolumeIsSavedAndRestored()
    {
        Menu();
        // The volume control takes the value in the command, applies it at once and saves it, so
        // Splash brings 0.3 back after the reset to 1.
        Run("press volume 0.3");
        Assert.Equal(0.3f, AudioListener.volume);
        AudioListener.volume = 1;
        Run("load Splash");
        Assert.Equal(0.3f, AudioListener.volume);
    }

    [Fact]
    public void ExitQuits()
    {
        Menu();
        Run("press exit");
        Assert.True(Engine.QuitRequested);
        // QuitRequested is static, so it is cleared for the tests that follow.
        Engine.QuitRequested = false;
    }

    [Fact]
    public void CodexEntryShowsItsTextAndResetsTheScrollbar()
    {
        var gameManager = Play.Start(1, 2);
        Run("press codex", "wait 0.1");
        GameObject.Find("Scrollbar").GetComponent<Scrollbar>().value = 0;
        // The scrollbar was moved to 0 just before, so this checks that choosing an entry sets it
        // back to 1.
        Run("press entry 3");
        Assert.Equal(gameManager._avilableTokens[3]._description, Text("Content"));
        Assert.Equal(1, GameObject.Find("Scrollbar").GetComponent<Scrollbar>().value);
        // Entry index 3 is labelled with the number 4.
        Assert.Equal("Kafelek 4", Text("entry 3"));
        Assert.Contains("playing page", Run("look"));
    }

    [Fact]
    public void TooltipNamesTheHoveredTokenBesideItsSide()
    {
        var gameManager = Play.Start(1, 4);
        // Closing the codex also ends the turn, so the hovered token belongs to the next player.
        Run("press codex", "press close-codex");
        var token = Pointer.HandToken(0);
        Run("hover 0", "wait 1");
        var tooltip = GameObject.Find("Tooltip");
        // The tooltip shows the token name up to its first " -"; for a name "A - b" it shows "A".
        Assert.Equal(Play.Info(token)._name.Split(" -")[0], Text("Tooltip"));
        // The tooltip sits 120 units to the right of the token's position.
        Assert.Equal(token.transform.position + new Vector3(120, 0), tooltip.transform.position);
        Assert.Equal(1, tooltip.GetComponent<CanvasGroup>().alpha);
        Run("leave 0", "wait 1");
        // The tooltip fades in within a second of the hover and fades out within a second of the
        // leave.
        Assert.Equal(0, tooltip.GetComponent<CanvasGroup>().alpha);

        Play.Start(4, 2);
        Run("hover 0");
        // In mode 4 a last line, at size 25, tells about flipping the tile with the right mouse
        // button.
        Assert.EndsWith("\n<size= 25>PPM: odwróć kafelek", Text("Tooltip"));
    }

    [Fact]
    public void EditorButtonsCallTheirMethods()
    {
        var gameManager = Play.Start(1, 2);
        // After 0.1 seconds the board is still scaled away from one, and one more second ends the
        // punch.
        Run("button Debug PunchTransform Board", "wait 0.1");
        Assert.NotEqual(Vector3.one, gameManager.transform.localScale);
        Run("wait 1");
        Assert.Equal(Vector3.one, gameManager.transform.localScale);
        Run("button Token1 Clear");
        // Clear on Token1 takes the line breaks out of the first entry of _avilableTokens.
        Assert.DoesNotContain('\n', gameManager._avilableTokens[0]._description);
        Run("button Board EndGame", "wait 3");
        Assert.Contains("Zwyciężył Gracz", Text("Winner"));

        gameManager = Play.Start(4, 2);
        var socket = (Component)gameManager._boardTokens[8];
        socket.transform.localPosition = Vector3.zero;
        Run("button Board ArrangeInGrid");
        // ArrangeInGrid sets each socket's position from its index, whatever it was moved to:
        // socket 8 goes to (110, 110), which is row 1, column 1 in rows of 7 with steps of 110.
        Assert.Equal(new Vector3(110, 110), socket.transform.localPosition);
    }

    [Fact]
    public void SamplesRunTheirGraphicsComponents()
    {
        // After one second, look reports 1000 clones of Cube.
        Assert.Contains("Cube(Clone) x1000", Run("load Samples", "wait 1", "look"));
        var mask = GameObject.Find("Mask").GetComponent<SpriteRenderer>();
        var block = new MaterialPropertyBlock();
        mask.GetPropertyBlock(block);
        // The UV values sit in the mask's own property block, while the shared material keeps its
        // default.
        Assert.Equal((new Vector4(0.25f, 0, 0.375f, 0.125f), default(Vector4)), (block.GetVector("_CustomUVS"), mask.sharedMaterial.GetVector("_CustomUVS")));
    }

    [Fact]
    public void MistypedCommandsChangeNothing()
    {
        Menu();
        // Each bad command gives back one error line and leaves the scene as it was.
        Assert.Equal("Unknown command: jump 3\n", Run("jump 3"));
        Assert.Equal("No control mode9 in the scene.\n", Run("press mode9"));
        Assert.Equal("No socket 0 on the board.\n", Run("drag 0 0"));
        Assert.Equal("MainMenu", SceneManager.GetActiveScene().name);
    }
}

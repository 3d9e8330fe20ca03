using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts games in fresh settings and plays them through the host's pointer.</summary>
public static class Play
{
    public static void Wait(float seconds)
    {
        for (float time = 0; time < seconds; time += 1 / 30f)
        {
            Engine.Frame(1 / 30f);
        }
    }

    public static void NewSettings()
    {
        PlayerPrefs.path = Path.GetTempFileName();
        Scenes.Register();
    }

    public static GameManager Start(int mode, int players)
    {
        NewSettings();
        PlayerPrefs.SetInt("PlayerCount", players);
        PlayerPrefs.SetInt("GameMode", mode);
        SceneManager.LoadScene(mode == 4 ? "Placement" : "Game");
        Wait(1);
        return Object.FindObjectOfType<GameManager>();
    }

    public static void Press(string control) => GameObject.Find(control).GetComponent<Button>().onClick.Invoke();

    public static TokenInfo Info(TokenUI token) => (TokenInfo)typeof(TokenUI).GetField("_info", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(token);

    public static TokenUI[] Hand(PlayerUI panel) => panel.GetComponentsInChildren<TokenUI>();

    /// <summary>
    /// Drops the active player's first token on its own socket, or in mode 4 on the first open one,
    /// until the result screen shows. Gives back the groups each player completed.
    /// </summary>
    public static int[] ToTheEnd(GameManager gameManager)
    {
        var groups = new int[gameManager._playerUIs.Length];
        for (int turn = 0; turn < 40 && !Object.FindObjectOfType<ResultScreen>(); turn++)
        {
            int player = Pointer.ActivePlayer(gameManager);
            var token = Pointer.HandToken(0);
            var socket = gameManager._boardTokens.First(s => !s.IsFound && (gameManager.ModeNumber == 4 || s.Info == Info(token)));
            Assert.True(Pointer.Drag(token, (Component)socket));
            int group = System.Array.IndexOf(gameManager._boardTokens, socket) / 3 * 3;
            if (gameManager.ModeNumber < 4 && gameManager._boardTokens.Skip(group).Take(3).All(s => s.IsFound))
            {
                groups[player]++;
            }
            Wait(7);
        }
        Wait(3);
        return groups;
    }
}

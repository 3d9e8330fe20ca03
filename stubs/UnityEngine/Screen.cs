// Stand-in for the engine's Screen: one display with a few modes, some of them not 16:9.
namespace UnityEngine;

public static class Screen
{
    public static readonly Resolution[] resolutions =
    {
        new() { width = 1280, height = 720, refreshRate = 60 },
        new() { width = 1280, height = 1024, refreshRate = 60 },
        new() { width = 1366, height = 768, refreshRate = 60 },
        new() { width = 1600, height = 900, refreshRate = 60 },
        new() { width = 1920, height = 1080, refreshRate = 60 },
    };

    public static int width => currentResolution.width;

    public static int height => currentResolution.height;

    public static bool fullScreen { get; private set; } = true;

    public static Resolution currentResolution { get; private set; } = resolutions[4];

    /// <summary>
    /// Takes effect at once, while in Unity the switch happens only after the current frame ends.
    /// </summary>
    public static void SetResolution(int width, int height, bool fullscreen)
    {
        currentResolution = new Resolution { width = width, height = height, refreshRate = 60 };
        fullScreen = fullscreen;
    }
}

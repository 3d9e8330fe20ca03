// Stand-in for the engine's Time, advanced by Engine.Frame.
namespace UnityEngine;

public static class Time
{
    internal static double _time;

    public static float time => (float)_time;

    public static float deltaTime { get; internal set; }

    public static int frameCount { get; internal set; }
}

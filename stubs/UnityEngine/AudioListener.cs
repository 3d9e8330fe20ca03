// Stand-in for the engine's AudioListener.
namespace UnityEngine;

public static class AudioListener
{
    public static float volume = 1;
}

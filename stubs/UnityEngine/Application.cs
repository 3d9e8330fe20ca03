// Stand-in for the engine's Application: Quit tells the host to end.
namespace UnityEngine;

public static class Application
{
    public static void Quit() => Engine.QuitRequested = true;
}

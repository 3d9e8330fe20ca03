// Stand-in for the engine's Debug: messages go to the console's error stream.
namespace UnityEngine;

public static class Debug
{
    public static void Log(object message) => System.Console.Error.WriteLine(message);

    public static void LogError(object message) => System.Console.Error.WriteLine("Error: " + message);
}

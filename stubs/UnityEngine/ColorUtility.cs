// Stand-in for the engine's ColorUtility.
namespace UnityEngine;

public static class ColorUtility
{
    public static string ToHtmlStringRGB(Color color) => $"{Byte(color.r):X2}{Byte(color.g):X2}{Byte(color.b):X2}";

    static int Byte(float value) => (int)System.MathF.Round(Mathf.Clamp(value, 0, 1) * 255);
}

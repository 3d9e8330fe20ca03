// Stand-in for the engine's Mathf.
using System;

namespace UnityEngine;

public static class Mathf
{
    public const float PI = MathF.PI;

    public static float Sin(float f) => MathF.Sin(f);

    public static float Clamp(float value, float min, float max) => value < min ? min : value > max ? max : value;

    public static int Clamp(int value, int min, int max) => value < min ? min : value > max ? max : value;

    public static float LerpUnclamped(float a, float b, float t) => a + (b - a) * t;
}

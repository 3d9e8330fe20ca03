// Stand-in for the engine's Random.
using System;

namespace UnityEngine;

public static class Random
{
    static System.Random _random = new();

    public static void InitState(int seed) => _random = new System.Random(seed);

    /// <summary>The maximum is exclusive; a range with nothing in it gives the minimum.</summary>
    public static int Range(int minInclusive, int maxExclusive) => maxExclusive > minInclusive ? _random.Next(minInclusive, maxExclusive) : minInclusive;

    public static float Range(float minInclusive, float maxInclusive) => minInclusive + (float)_random.NextDouble() * (maxInclusive - minInclusive);

    public static Vector3 onUnitSphere
    {
        get
        {
            float z = Range(-1f, 1f);
            float angle = Range(0f, 2 * MathF.PI);
            float radius = MathF.Sqrt(1 - z * z);
            return new Vector3(radius * MathF.Cos(angle), radius * MathF.Sin(angle), z);
        }
    }
}

// Stand-in for the engine's Quaternion: only held, never applied.
namespace UnityEngine;

public struct Quaternion
{
    public float x;
    public float y;
    public float z;
    public float w;

    public static Quaternion identity => new() { w = 1 };
}

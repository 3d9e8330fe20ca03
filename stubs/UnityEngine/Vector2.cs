// Stand-in for the engine's Vector2.
namespace UnityEngine;

public struct Vector2
{
    public float x;
    public float y;

    public Vector2(float x, float y)
    {
        this.x = x;
        this.y = y;
    }

    public static Vector2 zero => new(0, 0);

    public static float Distance(Vector2 a, Vector2 b) => ((Vector3)(a - b)).magnitude;

    public static Vector2 operator +(Vector2 a, Vector2 b) => new(a.x + b.x, a.y + b.y);

    public static Vector2 operator -(Vector2 a, Vector2 b) => new(a.x - b.x, a.y - b.y);

    public static Vector2 operator *(Vector2 a, float d) => new(a.x * d, a.y * d);

    public static implicit operator Vector3(Vector2 v) => new(v.x, v.y, 0);

    public static implicit operator Vector2(Vector3 v) => new(v.x, v.y);

    /// <summary>
    /// Drops trailing zeros, while Unity prints a fixed number of decimals.
    /// </summary>
    public override string ToString() => $"({x:0.##}, {y:0.##})";
}

// Stand-in for the engine's Vector3.
using System;

namespace UnityEngine;

public struct Vector3
{
    public float x;
    public float y;
    public float z;

    public Vector3(float x, float y, float z = 0)
    {
        this.x = x;
        this.y = y;
        this.z = z;
    }

    public static Vector3 zero => new(0, 0, 0);

    public static Vector3 one => new(1, 1, 1);

    public float magnitude => MathF.Sqrt(x * x + y * y + z * z);

    public void Set(float x, float y, float z) => this = new Vector3(x, y, z);

    public static float Distance(Vector3 a, Vector3 b) => (a - b).magnitude;

    /// <summary>Turns the direction along the arc between a and b and moves the length linearly.</summary>
    public static Vector3 Slerp(Vector3 a, Vector3 b, float t)
    {
        t = Mathf.Clamp(t, 0, 1);
        float lengthA = a.magnitude;
        float lengthB = b.magnitude;
        if (lengthA < 1e-6f || lengthB < 1e-6f)
        {
            return a + (b - a) * t;
        }
        Vector3 directionA = a * (1 / lengthA);
        Vector3 directionB = b * (1 / lengthB);
        float angle = MathF.Acos(Mathf.Clamp(directionA.x * directionB.x + directionA.y * directionB.y + directionA.z * directionB.z, -1, 1));
        if (MathF.Sin(angle) < 1e-5f)
        {
            return a + (b - a) * t;
        }
        Vector3 direction = (directionA * MathF.Sin((1 - t) * angle) + directionB * MathF.Sin(t * angle)) * (1 / MathF.Sin(angle));
        return direction * (lengthA + (lengthB - lengthA) * t);
    }

    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);

    public static Vector3 operator -(Vector3 a, Vector3 b) => new(a.x - b.x, a.y - b.y, a.z - b.z);

    public static Vector3 operator *(Vector3 a, float d) => new(a.x * d, a.y * d, a.z * d);

    public static Vector3 operator *(float d, Vector3 a) => a * d;

    /// <summary>
    /// Drops trailing zeros, while Unity prints a fixed number of decimals.
    /// </summary>
    public override string ToString() => $"({x:0.##}, {y:0.##}, {z:0.##})";
}

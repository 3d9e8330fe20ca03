// Stand-in for the engine's Resolution.
namespace UnityEngine;

public struct Resolution
{
    public int width;
    public int height;
    public int refreshRate;

    public override string ToString() => $"{width} x {height} @ {refreshRate}Hz";
}

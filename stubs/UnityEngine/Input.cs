// Stand-in for the engine's Input: the host sets the mouse position.
namespace UnityEngine;

public static class Input
{
    public static Vector3 mousePosition;
}

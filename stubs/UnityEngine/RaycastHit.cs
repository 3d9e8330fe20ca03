// Stand-in for the engine's RaycastHit.
namespace UnityEngine;

public struct RaycastHit
{
    public Transform transform;
    public float distance;
}

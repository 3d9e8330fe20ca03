// Stand-in for the engine's BoxCollider: a box of size around the object's position.
namespace UnityEngine;

public class BoxCollider : Component
{
    public Vector3 size = Vector3.one;
}

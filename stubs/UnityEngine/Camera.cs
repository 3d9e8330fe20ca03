// Stand-in for the engine's Camera: one screen pixel is one world unit, looking along +z.
namespace UnityEngine;

public class Camera : Behaviour
{
    public float nearClipPlane = 0.3f;

    public static Camera main => FindObjectOfType<Camera>();

    public Vector3 ScreenToWorldPoint(Vector3 position) => new(position.x, position.y, transform.position.z + position.z);

    public Ray ScreenPointToRay(Vector3 position) => new(new Vector3(position.x, position.y, transform.position.z), new Vector3(0, 0, 1));
}

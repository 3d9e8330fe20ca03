// Stand-in for the engine's Physics: a ray along z hits the nearest box whose x/y rectangle holds it.
namespace UnityEngine;

public static class Physics
{
    public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
    {
        hitInfo = default;
        foreach (BoxCollider box in Engine.All<BoxCollider>())
        {
            Vector3 center = box.transform.position;
            float distance = center.z - ray.origin.z;
            if (System.MathF.Abs(ray.origin.x - center.x) <= box.size.x / 2 && System.MathF.Abs(ray.origin.y - center.y) <= box.size.y / 2
                && distance >= 0 && distance <= maxDistance && (hitInfo.transform is null || distance < hitInfo.distance))
            {
                hitInfo = new RaycastHit { transform = box.transform, distance = distance };
            }
        }
        return hitInfo.transform is not null;
    }
}

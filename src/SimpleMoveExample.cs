/*
 * Moves the object toward random targets near its starting position and picks a new target once it
 * is within 0.1 units of the current one.
 */
using UnityEngine;

public class SimpleMoveExample : MonoBehaviour
{
    public Vector3 BoundingVolume = new Vector3(3.0f, 1.0f, 3.0f);
    public float Speed = 10.0f;

    private Vector3 m_previous;
    private Vector3 m_target;
    private Vector3 m_originalPosition;

    // Use this for initialization
    private void Start()
    {
        m_originalPosition = transform.position;
        m_previous = transform.position;
        m_target = transform.position;
    }

    // Update is called once per frame
    private void Update()
    {
        // Each frame covers Time.deltaTime * Speed of the remaining way, which is about 0.17 at 60
        // fps with speed 10, so the motion slows as the object nears its target.
        transform.position = Vector3.Slerp(m_previous, m_target, Time.deltaTime * Speed);

        m_previous = transform.position;

        if (Vector3.Distance(m_target, transform.position) < 0.1f)
        {
            // A new target lies 0.7 to 4 units away in a random direction and is then clamped to
            // BoundingVolume around the start, so a target near the edge can end up closer.
            m_target = transform.position + Random.onUnitSphere * Random.Range(0.7f, 4.0f);
            m_target.Set(
                Mathf.Clamp(m_target.x, m_originalPosition.x - BoundingVolume.x, m_originalPosition.x + BoundingVolume.x),
                Mathf.Clamp(m_target.y, m_originalPosition.y - BoundingVolume.y, m_originalPosition.y + BoundingVolume.y),
                Mathf.Clamp(m_target.z, m_originalPosition.z - BoundingVolume.z, m_originalPosition.z + BoundingVolume.z));
        }
    }

}

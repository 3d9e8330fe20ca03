/*
 * Sways the object around the world position it had at Start. Each axis follows its own sine wave
 * with its own speed, amplitude and constant offset.
 */
using UnityEngine;
using UnityEngine.UI;
public class Shake : MonoBehaviour
{
    Vector3 _startPosition;
    public Vector3 _speed;
    public Vector3 _strenght;
    public Vector3 _offset;

    private void Start()
    {
        _startPosition = transform.position;
    }
    void Update()
    {
        var pos = _startPosition;

        // For example, speed 2 and strength 0.5 move x within ±0.5 of start plus offset, one full
        // cycle every π seconds.
        pos.x += Mathf.Sin(Time.time * _speed.x) * _strenght.x + _offset.x;
        pos.y += Mathf.Sin(Time.time * _speed.y) * _strenght.y + _offset.y;
        pos.z += Mathf.Sin(Time.time * _speed.z) * _strenght.z + _offset.z;

        transform.position = pos;
    }

}

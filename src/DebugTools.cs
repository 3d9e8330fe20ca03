/*
 * Inspector button that punches the given transform's scale by _scale over _duration, with one
 * vibration and no elasticity.
 */
using DG.Tweening;
using Sirenix.OdinInspector;
using UnityEngine;

public class DebugTools : MonoBehaviour
{
    public float _scale;
    public float _duration;

    [Button]
    public void PunchTransform(Transform t)
    {
        t.DOPunchScale(Vector3.one * _scale, _duration, 1, 0.0f);
    }
}

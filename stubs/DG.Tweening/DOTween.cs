// Replacement for the tween library's DOTween: the running tweens, advanced on the engine's frames.
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening;

public static class DOTween
{
    internal static readonly List<Tween> _tweens = new();

    public static Sequence Sequence() => Add(new Sequence());

    public static Tween To(DOSetter<float> setter, float startValue, float endValue, float duration)
        => Add(new Tween(setter.Target as Object, duration, () => t => setter(Mathf.LerpUnclamped(startValue, endValue, t))));

    /// <summary>Shakes the value along direction, vibrato times, and returns it to where it started.</summary>
    public static Tween Punch(DOGetter<Vector3> getter, DOSetter<Vector3> setter, Vector3 direction, float duration, int vibrato = 10, float elasticity = 1)
    {
        return Add(new Tween(setter.Target as Object, duration, () =>
        {
            Vector3 start = getter();
            return t =>
            {
                float wave = Mathf.Sin(t * Mathf.PI * vibrato);
                setter(start + direction * ((wave < 0 ? wave * elasticity : wave) * (1 - t)));
            };
        }).SetEase(Ease.Linear));
    }

    internal static T Add<T>(T tween) where T : Tween
    {
        _tweens.Add(tween);
        return tween;
    }

    internal static void Update(float deltaTime)
    {
        foreach (Tween tween in _tweens.ToArray())
        {
            if (tween.Step(deltaTime) >= 0)
            {
                _tweens.Remove(tween);
            }
        }
    }

    internal static void KillAll() => _tweens.Clear();
}

// Replacement for the tween library's shortcuts on engine components.
using System;
using UnityEngine;
using UnityEngine.Audio;

namespace DG.Tweening;

public static class ShortcutExtensions
{
    public static Tween DOFade(this CanvasGroup target, float endValue, float duration)
        => Float(target, duration, () => target.alpha, value => target.alpha = value, endValue);

    public static Tween DOFade(this SpriteRenderer target, float endValue, float duration)
        => Float(target, duration, () => target.color.a, value => target.color.a = value, endValue);

    public static Tween DOFade(this AudioSource target, float endValue, float duration)
        => Float(target, duration, () => target.volume, value => target.volume = value, endValue);

    public static Tween DOSetFloat(this AudioMixer target, string floatName, float endValue, float duration)
        => Float(target, duration, () => target.GetFloat(floatName, out float value) ? value : 0, value => target.SetFloat(floatName, value), endValue);

    public static Tween DOScaleX(this Transform target, float endValue, float duration)
        => Float(target, duration, () => target.localScale.x, value => target.localScale.x = value, endValue);

    public static Tween DOScale(this Transform target, float endValue, float duration)
    {
        return DOTween.Add(new Tween(target, duration, () =>
        {
            Vector3 start = target.localScale;
            return t => target.localScale = start + (Vector3.one * endValue - start) * t;
        }));
    }

    public static Tween DOAnchorPos(this RectTransform target, Vector2 endValue, float duration)
    {
        return DOTween.Add(new Tween(target, duration, () =>
        {
            Vector2 start = target.anchoredPosition;
            return t => target.anchoredPosition = start + (endValue - start) * t;
        }, () => Vector2.Distance(target.anchoredPosition, endValue)));
    }

    public static Tween DOPunchScale(this Transform target, Vector3 punch, float duration, int vibrato = 10, float elasticity = 1)
        => DOTween.Punch(() => target.localScale, target.SetLocalScale, punch, duration, vibrato, elasticity);

    static void SetLocalScale(this Transform target, Vector3 scale) => target.localScale = scale;

    static Tween Float(UnityEngine.Object target, float duration, Func<float> getter, Action<float> setter, float endValue)
    {
        return DOTween.Add(new Tween(target, duration, () =>
        {
            float start = getter();
            return t => setter(Mathf.LerpUnclamped(start, endValue, t));
        }));
    }
}

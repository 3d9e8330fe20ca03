// Replacement for the tween library's Tween: reads its start value when it starts, after its delay.
using System;
using UnityEngine;

namespace DG.Tweening;

public class Tween
{
    readonly UnityEngine.Object _target;
    readonly Func<Action<float>> _begin;
    readonly Func<float> _distance;
    Action<float> _apply;
    float _duration;
    float _delay;
    float _elapsed;
    bool _speedBased;
    Ease _ease = Ease.OutQuad;
    TweenCallback _onComplete;

    /// <summary>begin reads the start value and gives back what sets the value for an eased 0 to 1.</summary>
    internal Tween(UnityEngine.Object target, float duration, Func<Action<float>> begin, Func<float> distance = null)
    {
        _target = target;
        _duration = duration;
        _begin = begin;
        _distance = distance;
    }

    public Tween SetDelay(float delay)
    {
        _delay = delay;
        return this;
    }

    public Tween SetEase(Ease ease)
    {
        _ease = ease;
        return this;
    }

    /// <summary>The duration becomes a speed: the tween takes distance / speed.</summary>
    public Tween SetSpeedBased()
    {
        _speedBased = true;
        return this;
    }

    public Tween OnComplete(TweenCallback action)
    {
        _onComplete = action;
        return this;
    }

    /// <summary>
    /// Advances by deltaTime. Gives back the time left over once the tween has ended (completed, or
    /// stopped because its target was destroyed), or -1 while it runs.
    /// </summary>
    internal virtual float Step(float deltaTime)
    {
        if (_target is not null && !_target)
        {
            return deltaTime;
        }
        if (_apply is null)
        {
            _delay -= deltaTime;
            if (_delay > 0)
            {
                return -1;
            }
            deltaTime = -_delay;
            _apply = _begin();
            if (_speedBased)
            {
                _duration = _distance() / _duration;
            }
        }
        _elapsed += deltaTime;
        if (_elapsed < _duration)
        {
            _apply(Evaluate(_elapsed / _duration));
            return -1;
        }
        _apply(1);
        _onComplete?.Invoke();
        return _elapsed - _duration;
    }

    float Evaluate(float t)
    {
        switch (_ease)
        {
            case Ease.Linear:
                return t;
            case Ease.OutBounce:
                return t < 1 / 2.75f ? 7.5625f * t * t
                    : t < 2 / 2.75f ? 7.5625f * (t -= 1.5f / 2.75f) * t + 0.75f
                    : t < 2.5f / 2.75f ? 7.5625f * (t -= 2.25f / 2.75f) * t + 0.9375f
                    : 7.5625f * (t -= 2.625f / 2.75f) * t + 0.984375f;
            default:
                return 1 - (1 - t) * (1 - t);
        }
    }
}

// Replacement for the tween library's Sequence: tweens, intervals and callbacks one after another.
using System.Collections.Generic;

namespace DG.Tweening;

public class Sequence : Tween
{
    readonly List<object> _steps = new();
    int _index;

    internal Sequence() : base(null, 0, null)
    {
    }

    public Sequence Append(Tween tween)
    {
        DOTween._tweens.Remove(tween);
        _steps.Add(tween);
        return this;
    }

    public Sequence AppendCallback(TweenCallback callback)
    {
        _steps.Add(callback);
        return this;
    }

    public Sequence AppendInterval(float interval)
    {
        _steps.Add(new Tween(null, interval, () => _ => { }));
        return this;
    }

    /// <summary>Callbacks fire when the sequence reaches them; a tween passes on its time left over.</summary>
    internal override float Step(float deltaTime)
    {
        for (; _index < _steps.Count; _index++)
        {
            if (_steps[_index] is TweenCallback callback)
            {
                callback();
            }
            else if ((deltaTime = ((Tween)_steps[_index]).Step(deltaTime)) < 0)
            {
                return -1;
            }
        }
        return deltaTime;
    }
}

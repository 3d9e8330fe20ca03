// Stand-in for the engine's UnityEvent: the listeners wired in a scene.
using System;
using System.Collections.Generic;

namespace UnityEngine.Events;

public class UnityEvent
{
    readonly List<UnityAction> _listeners = new();

    public void AddListener(UnityAction call) => _listeners.Add(call);

    public void Invoke()
    {
        foreach (UnityAction listener in _listeners.ToArray())
        {
            listener();
        }
    }

    /// <summary>A copy whose listeners on copied objects call the copies.</summary>
    internal UnityEvent Clone(Dictionary<Object, Object> map)
    {
        var copy = new UnityEvent();
        foreach (UnityAction listener in _listeners)
        {
            copy.AddListener(listener.Target is Object target && map.TryGetValue(target, out Object mapped)
                ? (UnityAction)Delegate.CreateDelegate(typeof(UnityAction), mapped, listener.Method)
                : listener);
        }
        return copy;
    }
}

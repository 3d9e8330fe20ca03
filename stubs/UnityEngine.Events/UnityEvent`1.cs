// Stand-in for the engine's UnityEvent with one argument.
using System.Collections.Generic;

namespace UnityEngine.Events;

public class UnityEvent<T0>
{
    readonly List<UnityAction<T0>> _listeners = new();

    public void AddListener(UnityAction<T0> call) => _listeners.Add(call);

    public void Invoke(T0 arg0)
    {
        foreach (UnityAction<T0> listener in _listeners.ToArray())
        {
            listener(arg0);
        }
    }
}

// Stand-in for the engine's Coroutine: an iterator that Engine resumes on what it yields.
using System.Collections;

namespace UnityEngine;

public class Coroutine
{
    internal readonly MonoBehaviour _owner;
    readonly IEnumerator _routine;
    internal object _wait;
    double _resumeAt;
    int _frame;

    internal Coroutine(MonoBehaviour owner, IEnumerator routine)
    {
        _owner = owner;
        _routine = routine;
    }

    internal bool Ready => _wait is WaitForSeconds ? Time._time >= _resumeAt - 1e-4 : _wait is not null || _frame < Time.frameCount;

    internal void Step()
    {
        _frame = Time.frameCount;
        Engine._coroutines.Remove(this);
        if (_routine.MoveNext())
        {
            _wait = _routine.Current;
            _resumeAt = Time._time + ((_wait as WaitForSeconds)?._seconds ?? 0);
            Engine._coroutines.Add(this);
        }
    }
}

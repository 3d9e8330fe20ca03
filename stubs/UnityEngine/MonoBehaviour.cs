// Stand-in for the engine's MonoBehaviour: a script whose messages Engine sends by name.
using System.Collections;

namespace UnityEngine;

public class MonoBehaviour : Behaviour
{
    internal bool _awake;
    internal bool _onEnableSent;
    internal bool _started;

    public Coroutine StartCoroutine(IEnumerator routine)
    {
        var coroutine = new Coroutine(this, routine);
        coroutine.Step();
        return coroutine;
    }
}

// Stand-in for the engine's Animator: remembers the last trigger.
namespace UnityEngine;

public class Animator : Behaviour
{
    public string lastTrigger;

    public void SetTrigger(string name) => lastTrigger = name;
}

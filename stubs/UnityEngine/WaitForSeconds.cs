// Stand-in for the engine's WaitForSeconds.
namespace UnityEngine;

public class WaitForSeconds
{
    internal readonly float _seconds;

    public WaitForSeconds(float seconds)
    {
        _seconds = seconds;
    }
}

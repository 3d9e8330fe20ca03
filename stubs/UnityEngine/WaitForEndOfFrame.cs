// Stand-in for the engine's WaitForEndOfFrame: resumed after the frame's destroys.
namespace UnityEngine;

public class WaitForEndOfFrame
{
}

// Stand-in for the engine's HideFlags.
namespace UnityEngine;

public enum HideFlags
{
    None = 0,
    HideInInspector = 2,
}

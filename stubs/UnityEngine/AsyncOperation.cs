// Stand-in for the engine's AsyncOperation of a scene load.
namespace UnityEngine;

public class AsyncOperation
{
    public bool allowSceneActivation = true;
    internal string _sceneName;
}

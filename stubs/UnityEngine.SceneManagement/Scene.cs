// Stand-in for the engine's Scene.
namespace UnityEngine.SceneManagement;

public struct Scene
{
    public string name;
}

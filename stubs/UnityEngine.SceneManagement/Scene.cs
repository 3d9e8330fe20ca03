// Stand-in for the engine's Scene.
using System.Linq;

namespace UnityEngine.SceneManagement;

public struct Scene
{
    public string name;

    public GameObject[] GetRootGameObjects() => Engine._roots.Select(root => root.gameObject).ToArray();
}

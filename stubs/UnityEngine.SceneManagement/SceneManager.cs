// Stand-in for the engine's SceneManager: scenes are builders that the host registers by name.
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement;

public static class SceneManager
{
    static readonly Dictionary<string, Action> _scenes = new();
    static Scene _activeScene;
    internal static AsyncOperation _pending;

    /// <summary>For the host: the code that creates a scene's objects.</summary>
    public static void Register(string sceneName, Action build) => _scenes[sceneName] = build;

    public static Scene GetActiveScene() => _activeScene;

    /// <summary>The scene replaces the current one in the first frame after activation is allowed.</summary>
    public static AsyncOperation LoadSceneAsync(string sceneName) => _pending = new AsyncOperation { _sceneName = sceneName };

    public static void LoadScene(string sceneName)
    {
        _pending = null;
        if (!_scenes.TryGetValue(sceneName, out Action build))
        {
            Debug.LogError($"Scene '{sceneName}' couldn't be loaded because it has not been registered");
            return;
        }
        _activeScene = new Scene { name = sceneName };
        Engine.Build(build);
    }
}

using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The scenes, built in code as the engine would load them from its scene files, and the pieces
/// they share.
/// </summary>
public static class Scenes
{
    public static void Register()
    {
        SceneManager.Register("Game", () => GameScene.Build(false));
        SceneManager.Register("Placement", () => GameScene.Build(true));
        SceneManager.Register("Splash", MenuScenes.Splash);
        SceneManager.Register("MainMenu", MenuScenes.MainMenu);
        SceneManager.Register("Samples", SamplesScene.Build);
    }

    public static GameObject Add(string name, Transform parent, params Type[] components)
    {
        var gameObject = new GameObject(name, components);
        gameObject.transform.SetParent(parent);
        return gameObject;
    }

    public static T Add<T>(string name, Transform parent) where T : Component => Add(name, parent, typeof(T)).GetComponent<T>();

    /// <summary>A blank placeholder picture with a texture of its own.</summary>
    public static Sprite Blank(string name)
    {
        var sprite = Sprite.Create(new Texture2D(128, 128), new Rect(0, 0, 128, 128), Vector2.zero);
        sprite.name = name;
        return sprite;
    }

    /// <summary>A control the host presses by its name.</summary>
    public static Button Button(string name, Transform parent, UnityAction onClick)
    {
        var button = Add<Button>(name, parent);
        button.onClick.AddListener(onClick);
        return button;
    }

    public static UnityEvent Event(UnityAction listener)
    {
        var unityEvent = new UnityEvent();
        unityEvent.AddListener(listener);
        return unityEvent;
    }

    /// <summary>A sound played through the scene's AudioSource named "SFX".</summary>
    public static PlaySound Sound(string clip, Transform parent)
    {
        var sound = Add<PlaySound>(clip, parent);
        sound._sourceName = "SFX";
        sound._clips = new[] { new AudioClip { name = clip } };
        sound._pitchMin = 0.9f;
        sound.pitchMax = 1.1f;
        return sound;
    }

    /// <summary>The loading screen, which fades in from black and shows its spinner while loading.</summary>
    public static LoadingScreen Loading()
    {
        var loading = Add<LoadingScreen>("Loading", null);
        loading._spinner = Add("Spinner", loading.transform);
        return loading;
    }
}

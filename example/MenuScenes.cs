using TMPro;
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.UI;

/// <summary>
/// "Splash": restores the saved settings, plays a jingle and goes on to the menu. "MainMenu": the
/// player count, the four modes, the screen and volume settings and the exit.
/// </summary>
public static class MenuScenes
{
    public static void Splash()
    {
        Scenes.Add("Camera", null, typeof(Camera));
        Scenes.Add("SFX", null, typeof(AudioSource));
        Scenes.Add("Setup", null, typeof(LoadScene), typeof(SetupApp));
        var mixer = new AudioMixer { name = "Mixer" };
        mixer.SetFloat("volume", 0);
        Scenes.Loading()._mixer = mixer;
        Scenes.Add<OnAwakeEvent>("Intro", null).onAwake = Scenes.Event(Scenes.Sound("jingle", null).Play);
    }

    public static void MainMenu()
    {
        Scenes.Add("Camera", null, typeof(Camera));
        Scenes.Add("SFX", null, typeof(AudioSource));
        var music = Scenes.Add("Music", null, typeof(AudioSource)).AddComponent<FadeInSound>();
        music._playOnAwake = true;
        music._fadeTime = 2;
        music.GetComponent<AudioSource>().clip = new AudioClip { name = "theme" };
        var title = Scenes.Add<Shake>("Title", null);
        Scenes.Add<TextMeshProUGUI>("Text", title.transform).text = "Gra planszowa";
        title._speed = new Vector3(1.5f, 2, 0);
        title._strenght = new Vector3(4, 6, 0);
        Scenes.Loading();
        var loader = Scenes.Add<LoadScene>("Loader", null);

        var count = Scenes.Add<PlayerCountSelector>("Players", null).With("_text", Scenes.Add<TextMeshProUGUI>("Count", null));
        Scenes.Button("more", null, count.More);
        Scenes.Button("less", null, count.Less);
        for (int mode = 1; mode <= 4; mode++)
        {
            int chosen = mode;
            Scenes.Button("mode" + mode, null, () =>
            {
                loader.SetMode(chosen);
                loader.Load(chosen == 4 ? "Placement" : "Game");
            });
        }
        Scenes.Button("exit", null, Scenes.Add<ExitGame>("Exit", null).Exit);

        var settings = Scenes.Add("Settings", null).transform;
        var resolution = Scenes.Add<ResolutionSelector>("Resolution", settings).With("_text", Scenes.Add<TextMeshProUGUI>("Text", settings))
            .With("_fullscreenToggle", Scenes.Add<Toggle>("fullscreen", settings));
        Scenes.Button("next", settings, resolution.NextResolution);
        Scenes.Button("previous", settings, resolution.PreviousResolution);
        var dialog = Scenes.Add<TimedModalDialog>("Dialog", settings);
        dialog._text = Scenes.Add<TextMeshProUGUI>("Text", dialog.transform);
        dialog._resolutionSelector = resolution;
        dialog.onPositiveAnswer = Scenes.Event(() => dialog.gameObject.SetActive(false));
        dialog.onNegativeAnswer = Scenes.Event(() => dialog.gameObject.SetActive(false));
        Scenes.Button("keep", dialog.transform, dialog.PositiveAnswer);
        Scenes.Button("revert", dialog.transform, dialog.NegativeAnswer);
        dialog.gameObject.SetActive(false);
        Scenes.Button("apply", settings, () => dialog.gameObject.SetActive(true));
        var volume = Scenes.Add<Slider>("volume", settings);
        volume.onValueChanged.AddListener(Scenes.Add<SetVolume>("Volume", settings).With("_slider", volume).Set);
    }
}

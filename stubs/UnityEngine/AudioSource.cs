// Stand-in for the engine's AudioSource: Play marks it playing.
namespace UnityEngine;

public class AudioSource : Behaviour
{
    public AudioClip clip;
    public float volume = 1;
    public float pitch = 1;

    public bool isPlaying { get; private set; }

    public void Play() => isPlaying = true;
}

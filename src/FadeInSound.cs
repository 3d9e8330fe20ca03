/*
 * Starts the attached audio source silent and fades it up to its original volume over _fadeTime
 * each time Play runs.
 */
using UnityEngine;
using DG.Tweening;

[RequireComponent(typeof(AudioSource))]
public class FadeInSound : MonoBehaviour
{
    public bool _playOnAwake;
    public float _fadeTime;

    private AudioSource _source;
    private float _targetVolume;
    private void Start()
    {
        _source = GetComponent<AudioSource>();
        // The volume must be read as the fade target before it is muted.
        _targetVolume = _source.volume;
        _source.volume = 0.0f;

        if (_playOnAwake)
        {
            Play();
        }
    }

    public void Play()
    {
        _source.Play();
        _source.DOFade(_targetVolume, _fadeTime);
    }
}

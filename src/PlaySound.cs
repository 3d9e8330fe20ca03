/*
 * Plays a random clip from _clips at a random pitch on a shared AudioSource, found by the name of
 * its GameObject. Play looks the source up again each time, so it uses whichever object has that
 * name at that moment.
 */
using UnityEngine;

public class PlaySound : MonoBehaviour
{
    public string _sourceName;
    AudioSource _source;
   public AudioClip[] _clips;
    public float _pitchMin, pitchMax;
    private void Awake()
    {
        _source = GameObject.Find(_sourceName).GetComponent<AudioSource>();
        if(_source == null)
        {
            Debug.LogError("Audio source not found !!! Looking for " + _sourceName);
        }
    }

    public void Play()
    {
        _source = GameObject.Find(_sourceName).GetComponent<AudioSource>();
        if (_source == null)
        {
            Debug.LogError("Audio source not found !!! Looking for " + _sourceName);
            return;
        }
        // The integer Random.Range excludes its maximum, so the index runs from 0 to Length-1; the
        // float pitch range includes both ends.
        _source.clip = _clips[Random.Range(0, _clips.Length)];
        _source.pitch = Random.Range(_pitchMin, pitchMax);
        _source.Play();

    }
}

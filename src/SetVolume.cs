/*
 * Keeps a slider in step with the global AudioListener volume and saves each change under
 * PlayerPrefs "Volume", which SetupApp restores on Awake.
 */
using UnityEngine;
using UnityEngine.UI;
public class SetVolume : MonoBehaviour
{
    [SerializeField] Slider _slider;

    private void OnEnable()
    {
        _slider.value = AudioListener.volume;
    }

    public void Set(float volume)
    {
        _slider.value = volume;
        AudioListener.volume = _slider.value;
        PlayerPrefs.SetFloat("Volume", _slider.value);
    }
}

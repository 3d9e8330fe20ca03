/*
 * Lets the user step through the screen's 16:9 resolutions and a fullscreen toggle, with the
 * choice shown in a label. The starting index comes either from the current screen or from given
 * settings. Each setup call rebuilds the filtered list before searching it, so the index always
 * refers to the fresh list. UpdateScreenSettings applies the choice and saves it under the
 * PlayerPrefs keys that SetupApp reads on Awake.
 */
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
public class ResolutionSelector : MonoBehaviour
{
    Resolution[] _resolutions;
    int _resolutionIndex;
    [SerializeField] TextMeshProUGUI _text;
    [SerializeField] Toggle _fullscreenToggle;

    private void OnEnable()
    {
        SetupCurrentSettings();
    }

    public void SetupCurrentSettings()
    {
        GetAvilableResolutions();
        FindResolutionCurrent();
        _fullscreenToggle.isOn = Screen.fullScreen;
        UpdateResolutionText();
    }

    public void SetupWithSettings(int width, int height, bool fullScreen)
    {
        GetAvilableResolutions();
        FindResolution(width, height);
        _fullscreenToggle.isOn = fullScreen;
        UpdateResolutionText();
    }

    void GetAvilableResolutions()
    {
        _resolutions = Screen.resolutions;

        var list = new List<Resolution>();
        foreach (var resolution in _resolutions)
        {
            // Integer division makes this test: 1920/16*9 = 1080 passes, and 1366/16*9 = 765
            // rejects 1366x768.
            if(resolution.width / 16 * 9 == resolution.height)
            {
                list.Add(resolution);
            }
        }
        _resolutions = list.ToArray();
    }

    void FindResolutionCurrent()
    {
        FindResolution(Screen.width, Screen.height);
    }

    /// <summary>
    /// If no entry matches, _resolutionIndex keeps whatever value it had before.
    /// </summary>
    void FindResolution(int width, int height)
    {
        for (int i = 0; i < _resolutions.Length; i++)
        {
            if (height == _resolutions[i].height && width == _resolutions[i].width)
            {
                _resolutionIndex = i;
                return;
            }
        }
    }

    public void NextResolution()
    {
        _resolutionIndex++;

        // Stops at the last entry instead of wrapping around.
        if(_resolutionIndex >= _resolutions.Length)
        {
            _resolutionIndex = _resolutions.Length -1;
        }

        UpdateResolutionText();
    }

    public void PreviousResolution()
    {
        _resolutionIndex--;

        // Stops at the first entry instead of wrapping around.
        if (_resolutionIndex < 0)
        {
            _resolutionIndex = 0;
        }

        UpdateResolutionText();
    }

    public void UpdateScreenSettings()
    {
        PlayerPrefs.SetInt("ResolutionWidth", _resolutions[_resolutionIndex].width);
        PlayerPrefs.SetInt("ResolutionHeight", _resolutions[_resolutionIndex].height);
        PlayerPrefs.SetInt("Fullscreen", _fullscreenToggle.isOn ? 1 : 0);
        Screen.SetResolution(_resolutions[_resolutionIndex].width, _resolutions[_resolutionIndex].height, _fullscreenToggle.isOn);
    }

    void UpdateResolutionText()
    {
        _text.text = _resolutions[_resolutionIndex].ToString();
    }
}

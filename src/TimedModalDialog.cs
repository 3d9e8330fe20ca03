/*
 * Shows a countdown dialog asking whether to keep new screen settings, and reverts them if the
 * player declines or lets fifteen seconds pass. On enable it records the current resolution and
 * fullscreen flag before calling the resolution selector's UpdateScreenSettings, so the recorded
 * values are the ones to go back to. Each frame counts down and rewrites the prompt. The negative
 * path restores the old mode, writes it to PlayerPrefs, passes it back to the selector and fires
 * the negative event.
 */
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;

public class TimedModalDialog : MonoBehaviour
{
    private float _timer;
    public TextMeshProUGUI _text;
    public ResolutionSelector _resolutionSelector;
    public UnityEvent onPositiveAnswer;
    public UnityEvent onNegativeAnswer;
    private Resolution _oldRes;
    private bool _oldFullscreen;

    private void OnEnable()
    {
        _oldRes = Screen.currentResolution;
        _oldFullscreen = Screen.fullScreen;
        _resolutionSelector.UpdateScreenSettings();
        _timer = 15;
    }

    private void Update()
    {
        _timer -= Time.deltaTime;
        // Running out of time reverts, as the negative answer does.
        if(_timer <= 0 && onNegativeAnswer != null)
        {
            NegativeAnswer();
            return;
        }

        // The cast truncates and the +1 rounds the remaining time up for display: 14.2 seconds
        // shows as 15, and 0.3 shows as 1.
        _text.text = $"Czy zachować te ustawienia?\nPowrót do poprzednich ustawień za {(int)_timer + 1} sekund.";
    }

    public void NegativeAnswer()
    {
        RevertSettings();
        _resolutionSelector.SetupWithSettings(_oldRes.width, _oldRes.height, _oldFullscreen);
        onNegativeAnswer.Invoke();
    }

    public void PositiveAnswer()
    {
        onPositiveAnswer.Invoke();
    }

    /// <summary>
    /// Saves the restored settings too, so the next start does not restore the rejected ones.
    /// </summary>
    public void RevertSettings()
    {
        Screen.SetResolution(_oldRes.width, _oldRes.height, _oldFullscreen);
        PlayerPrefs.SetInt("ResolutionWidth", _oldRes.width);
        PlayerPrefs.SetInt("ResolutionHeight", _oldRes.height);
        PlayerPrefs.SetInt("Fullscreen", _oldFullscreen ? 1 : 0);
    }
}

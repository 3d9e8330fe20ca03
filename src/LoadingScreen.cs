/*
 * Covers the screen with a CanvasGroup it adds to itself, which blocks input while shown. It also
 * lowers the mixer's "volume" parameter to -20 alongside. Show fades in over 1 s with the spinner
 * visible; Hide fades out over 1 s and brings the volume back to 0.
 */
using UnityEngine;
using UnityEngine.Audio;
using DG.Tweening;
using UnityEngine.Events;

public class LoadingScreen : MonoBehaviour
{
    CanvasGroup _cg;
    public GameObject _spinner;
    public float _startValue;
    public AudioMixer _mixer;
    public bool _fadeOnStart = true;
    private void Awake()
    {
        _cg = gameObject.AddComponent<CanvasGroup>();
        _cg.blocksRaycasts = _startValue > 0;
        _cg.hideFlags = HideFlags.HideInInspector;
        _cg.alpha = _startValue;

        // With _fadeOnStart the cover starts fully opaque and quiet, then Hide begins at once, so
        // the scene appears from behind it.
        if (_fadeOnStart)
        {
            _spinner.SetActive(false);
            _cg.blocksRaycasts = _startValue > 0;
            _cg.alpha = 1;

            if(_mixer != null)
            {
                _mixer?.SetFloat("volume", -20f);
            }

            Hide();
        }
    }

    public void Show()
    {
        _spinner.SetActive(true);
        _cg.blocksRaycasts = true;
        _cg.DOFade(1, 1);
        _mixer?.DOSetFloat("volume", -20 , .8f);
    }

    public void Hide()
    {
        _cg.blocksRaycasts = false;
        _cg.DOFade(0, 1f);
        _mixer?.DOSetFloat("volume", 0, 1f);
    }
}

/*
 * Shows the end-of-game screen. Players are sorted by score, the top one is named winner, and each
 * player gets a bar with their panel's sprite and points. The screen fades in after _delay and
 * invokes _onWin when that fade ends. The score panel fades in _scoreDelay later.
 */
using System.Linq;
using UnityEngine;
using DG.Tweening;
using TMPro;
using UnityEngine.Events;
using UnityEngine.UI;

public class ResultScreen : MonoBehaviour
{
    [Header("Timing")]
    public float _delay = 1f;
    public float _scoreDelay = 1.6f;
    [Header("Config")]
    public bool _showScores = true;
    public TextMeshProUGUI _winner;
    public CanvasGroup _screen;
    public CanvasGroup _score;
    public UnityEvent _onWin;

    public GameObject _barPrefab;
    public Transform _barParent;

    private void OnEnable()
    {
        _screen.alpha = 0;
        _score.alpha = 0;
    }

    public void Show(Player[] players)
    {
        if (_showScores)
        {
            var arranged = players.OrderByDescending(x => x._score).ToArray();
            // OrderByDescending is stable, so on a tied score the player earlier in the array is
            // named winner.
            _winner.text = "Zwyciężył Gracz " + GetPlayerIndex(arranged[0]) + "!";

            for (int i = 0; i < arranged.Length; i++)
            {
                var bar = Instantiate(_barPrefab, _barParent);
                bar.GetComponent<Image>().sprite = arranged[i]._UI._resultBarSprite;
                bar.GetComponentInChildren<TextMeshProUGUI>().text = "Gracz " + GetPlayerIndex(arranged[i]) + " - " + arranged[i]._score + " pkt.\n";
            }
        }

        // If the object was inactive, this runs OnEnable, which resets both alphas to 0 before the
        // fades below start.
        gameObject.SetActive(true);
        _screen.DOFade(1, 1).SetDelay(_delay).OnComplete(() => _onWin?.Invoke());
        _score.DOFade(1, 1).SetDelay(_delay + _scoreDelay);
    }

    static string GetPlayerColorTag(Player player)
    {
        string color = '#' + ColorUtility.ToHtmlStringRGB(player._UI._color);
        return string.Format("<{0}>", color);
    }

    static string GetPlayerIndex(Player player)
    {
        var index = player._UI.transform.GetSiblingIndex() + 1;
        switch (index)
        {
            case 1:
                return "I";
            case 2:
                return "II";
            case 3:
                return "III";
            case 4:
                return "IV";
            default:
                return "";
        }
    }
}

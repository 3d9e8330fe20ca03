/*
 * Picks a player count from 2 to 4 with the More and Less buttons, resetting to 4 each time it is
 * enabled. Every value is written straight to the label and to PlayerPrefs "PlayerCount".
 */
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using DG.Tweening;
public class PlayerCountSelector : MonoBehaviour
{
    [SerializeField] TextMeshProUGUI _text;
    int _count;

    private void OnEnable()
    {
        _count = 4;
        _text.text = _count.ToString();
        PlayerPrefs.SetInt("PlayerCount", _count);
    }

    public void More()
    {
        _count++;
        // Clamps instead of wrapping, so More at 4 stays at 4.
        if(_count > 4)
        {
            _count = 4;
        }
        _text.text = _count.ToString();
        PlayerPrefs.SetInt("PlayerCount", _count);
    }

    public void Less()
    {
        _count--;
        if (_count <2)
        {
            _count = 2;
        }
        _text.text = _count.ToString();
        PlayerPrefs.SetInt("PlayerCount", _count);
    }

}

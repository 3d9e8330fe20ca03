/*
 * Shows one token's entry in a codex list: Start writes a short name to both labels, and Load
 * shows the token's portrait and description and resets the scroll view.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class CodexItem : MonoBehaviour
{
    public TokenInfo _tokenInfo;
    [SerializeField] private TextMeshProUGUI _label;
    [SerializeField] private TextMeshProUGUI _selectedLabel;
    [SerializeField] private TextMeshProUGUI _text;
    [SerializeField] private Image _portrait;

    private void Start()
    {
        if (_tokenInfo != null)
        {
            // Keeps the text before the first " - ", so "Owl - Night" shows "Owl"; a name without
            // that separator is used whole.
            string name = _tokenInfo._name.Substring(0, _tokenInfo._name.Contains(" - ") ? _tokenInfo._name.IndexOf(" - ") : _tokenInfo._name.Length);
            _label.text = name;
            _selectedLabel.text = name;
        }
    }

    public void Load(bool _state)
    {
        _portrait.sprite = _tokenInfo._front;
        _text.text = _tokenInfo._description;
        // The scrollbar is looked up three parents above the text object, and a value of 1 puts it
        // at one end.
        var scollBar = _text.transform.parent.parent.parent.GetComponentInChildren<Scrollbar>();
        if (scollBar != null) scollBar.value = 1.0f;
    }
}

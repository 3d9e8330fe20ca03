/*
 * Token asset with front, back and reward sprites, a name and a description, edited with Odin
 * inspector previews.
 */
using Sirenix.OdinInspector;
using UnityEngine;

[CreateAssetMenu(fileName = "Token", menuName = "Token", order = 1)]
public class TokenInfo : ScriptableObject
{
    [PreviewField]
    public Sprite _front;

    [PreviewField]
    public Sprite _back;

    [PreviewField]
    public Sprite _reward;

    /// <summary>
    /// TokenUI tooltips show the text before " -", so names need that separator.
    /// </summary>
    public string _name;

    [Title("Description:", bold: false)]
    [HideLabel]
    [MultiLineProperty(10)]
    public string _description;

    [Button]
    private void Clear()
    {
        // Drops the carriage returns (13) and line feeds (10).
        _description = _description.Replace("\r", string.Empty).Replace("\n", string.Empty);
    }
}

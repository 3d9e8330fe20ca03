/*
 * Keeps one icon per token under an origin rect, each placed at _iconOffset times its sibling
 * index. Initialize must run first because it creates the dictionary and stores the origin that
 * AddToken uses. HideToken slides an icon back by _slideOffset, shrinks it, and then destroys it
 * without re-sorting. AddToken does the reverse after a 0.6 s wait, which equals the hide's 0.4 +
 * 0.2 s. SortIcons waits for the end of the frame and then tweens every icon to its sibling-index
 * slot.
 */
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Events;

public class Inventory : MonoBehaviour
{
    [Header("Tokens")]
    [SerializeField] private GameObject _tokenPrefab;
    [SerializeField] private Vector2 _iconOffset;
    [SerializeField] private Vector2 _slideOffset;
    Dictionary<TokenInfo, GameObject> _tokens;
    List<Transform> _tokenTransforms;

    RectTransform _origin;
    public void Initialize(List<TokenInfo> tokens,RectTransform origin, PlayerUI.ScreenPosition screenPosition)
    {
        _tokens = new Dictionary<TokenInfo, GameObject>();
        _origin = origin;
        for (int i = 0; i < tokens.Count; i++)
        {
            GameObject tokenObject = Instantiate(_tokenPrefab, _origin); 
            TokenUI tokenUI = tokenObject.GetComponent<TokenUI>();
            tokenUI.Info = tokens[i];
            tokenUI._screenPosition = screenPosition;

            (tokenObject.transform as RectTransform).anchoredPosition = _iconOffset * i;
            // Dictionary.Add throws on a duplicate TokenInfo, so one token cannot have two icons.
            _tokens.Add(tokens[i], tokenObject);
        }

    }

    public void RemoveToken(TokenInfo tokenToRemove, bool sort = true)
    {
        // Unity destroys the object only after the current update, so sibling indices close the
        // gap later; SortIconsDelayed waits for the end of the frame before reading them.
        Destroy(_tokens[tokenToRemove]);
        _tokens.Remove(tokenToRemove);

        if(sort)
            SortIcons();
    }

    public void HideToken(TokenInfo tokenToRemove)
    {
        RectTransform rectTransform = _tokens[tokenToRemove].transform as RectTransform;
        Sequence sequence = DOTween.Sequence();
        sequence.Append(rectTransform.DOAnchorPos(rectTransform.anchoredPosition-_slideOffset, 0.4f));
        sequence.Append(rectTransform.DOScaleX(0, 0.2f).OnComplete(() =>
        {
            // Passes sort=false, so the other icons keep their places until something calls
            // SortIcons.
            RemoveToken(tokenToRemove, false);
        }));
    }

    public void AddToken(TokenInfo newToken, int index, PlayerUI.ScreenPosition screenPosition)
    {
        GameObject tokenObject = Instantiate(_tokenPrefab, _origin);
        // The sibling index is set first, so SortIconsDelayed later gives this icon slot index and
        // moves the later siblings one slot along.
        tokenObject.transform.SetSiblingIndex(index);
        TokenUI tokenUI = tokenObject.GetComponent<TokenUI>();
        tokenUI.Info = newToken;
        tokenUI._screenPosition = screenPosition;
        RectTransform rectTransform = tokenObject.transform as RectTransform;

        float scale = rectTransform.localScale.x;
        Vector3 scaleVector = rectTransform.localScale;
        scaleVector.x = 0;
        rectTransform.localScale = scaleVector;
        // The icon starts at zero width, offset by -_slideOffset from its slot; the scale saved
        // above is what it grows back to.
        rectTransform.anchoredPosition = _iconOffset * index - _slideOffset;

        Sequence sequence = DOTween.Sequence();
        sequence.AppendInterval(0.6f);
        sequence.Append(rectTransform.DOScaleX(scale, 0.2f));
        // The current anchoredPosition is read when the tween is built, while the icon is still
        // displaced, so the target is exactly _iconOffset * index.
        sequence.Append(rectTransform.DOAnchorPos(rectTransform.anchoredPosition + _slideOffset, 0.4f));

        _tokens.Add(newToken, tokenObject);
    }

    public void SortIcons( )
    {
        StartCoroutine(SortIconsDelayed(0));
    }

    public IEnumerator SortIconsDelayed(float duration = 0)
    {
        yield return new WaitForEndOfFrame();
        GameObject[] array = _tokens.Values.ToArray();

        //sort
        for (int i = 0; i < array.Length; i++)
        {
            RectTransform currentRect = (array[i].transform as RectTransform);
            // SetSpeedBased makes 500 a speed in units per second, not a duration; an icon 100
            // units away arrives in 0.2 s.
            currentRect.DOAnchorPos(_iconOffset * currentRect.GetSiblingIndex(), 500f).SetSpeedBased();
        }
    }
}

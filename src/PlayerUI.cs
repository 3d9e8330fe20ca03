/*
 * Runs one player's panel. It forwards token add, hide and remove calls to the child Inventory,
 * shows the score, dims itself when inactive and lays out reward tokens. Initialize must be called
 * before any token call, because that is where the Inventory is found. The panel's ScreenPosition
 * is passed to each token icon and decides which axis reward tokens stack along.
 */
using DG.Tweening;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class PlayerUI : MonoBehaviour
{
    Inventory _inventory;
    public Sprite _resultBarSprite;
    public Color _color;

    public enum ScreenPosition
    {
        Top,
        Bottom,
        Left,
        Right,
    }
    public ScreenPosition _screenPosition;
    /// <summary>
    /// Write-only; true restores full opacity and input, while false fades to 0.1 alpha and blocks
    /// clicks, over 0.2 s. It needs a CanvasGroup on this object.
    /// </summary>
    public bool isActive
    {
        set
        {
            GetComponent<CanvasGroup>().blocksRaycasts = value;
            GetComponent<CanvasGroup>().DOFade(value?1:.1f,0.2f);
        }
    }

    public GameObject _rewardTokenPrefab;
    public Transform _rewardTokenOrigin;

    public void Initialize(List<TokenInfo> tokens)
    {
        _inventory = GetComponentInChildren<Inventory>();
        if (_inventory == null)
        {
            Debug.LogError("No inventory avilable!!");
        }

        _inventory.Initialize(tokens, _tokenOrigin, _screenPosition);
        _score.text = "00";
        // A duration of 0 sets alpha to 0.1 at once, the same dimmed look as isActive = false, but
        // raycasts are not changed.
        GetComponent<CanvasGroup>().DOFade(0.1f, 0);
    }

    [SerializeField] private RectTransform _tokenOrigin;
    public TextMeshProUGUI _score;
    internal void RemoveToken(TokenInfo info)
    {
        _inventory.RemoveToken(info);
    }

    internal void HideToken(TokenInfo info)
    {
        _inventory.HideToken(info);
    }

    internal void AddToken(int tokenIndex, TokenInfo playerToken)
    {
        _inventory.AddToken(playerToken, tokenIndex, _screenPosition);
    }

    public void AddRewardToken(Sprite art)
    {
        Transform rewardToken = Instantiate(_rewardTokenPrefab, _rewardTokenOrigin).transform;
        rewardToken.GetChild(0).GetChild(0).GetComponent<Image>().sprite = art;
        Vector3 direction = Vector3.zero;
        // Bottom and Top panels stack reward tokens to the left; Left and Right panels stack them
        // upward.
        switch (_screenPosition)
        {
            case ScreenPosition.Bottom:
                direction.x = -130;
                break;
            case ScreenPosition.Left:
                direction.y = 130;
                break;
            case ScreenPosition.Top:
                direction.x = -130;
                break;
            case ScreenPosition.Right:
                direction.y = 130;
                break;
            default:
                break;
        }
        (rewardToken as RectTransform).anchoredPosition = direction * rewardToken.GetSiblingIndex();
        rewardToken.localScale = Vector3.zero;
        rewardToken.DOScale(1, 0.8f).SetEase(Ease.OutBounce).SetDelay(1.4f);
    }

    public void Destroy() => Destroy(gameObject);
}

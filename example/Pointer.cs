using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// The host's side of the player's mouse: what the engine's event system sends to a hand token.
/// A token under a canvas group that blocks no raycasts gets nothing.
/// </summary>
public static class Pointer
{
    /// <summary>The player whose panel takes the pointer, or -1 when none does.</summary>
    public static int ActivePlayer(GameManager gameManager) => System.Array.FindIndex(gameManager._playerUIs, panel => panel && panel.GetComponent<CanvasGroup>().blocksRaycasts);

    /// <summary>Token index of the active player's hand, or null when there is none.</summary>
    public static TokenUI HandToken(int index)
    {
        var gameManager = Object.FindObjectOfType<GameManager>();
        int player = ActivePlayer(gameManager);
        var tokens = player < 0 ? new TokenUI[0] : gameManager._playerUIs[player].GetComponentsInChildren<TokenUI>();
        return index >= 0 && index < tokens.Length ? tokens[index] : null;
    }

    /// <summary>Moves the mouse over the socket and drags the token there; false when refused.</summary>
    public static bool Drag(TokenUI token, Component socket) => Send(token, () =>
    {
        Input.mousePosition = socket.transform.position;
        var eventData = new PointerEventData();
        token.OnBeginDrag(eventData);
        token.OnDrag(eventData);
        token.OnEndDrag(eventData);
    });

    public static bool RightClick(TokenUI token) => Send(token, () => token.OnPointerClick(new PointerEventData { button = PointerEventData.InputButton.Right }));

    public static bool Enter(TokenUI token) => Send(token, () => token.OnPointerEnter(new PointerEventData()));

    public static bool Exit(TokenUI token) => Send(token, () => token.OnPointerExit(new PointerEventData()));

    static bool Send(TokenUI token, System.Action handler)
    {
        if (Reachable(token))
        {
            handler();
            return true;
        }
        return false;
    }

    static bool Reachable(Component target)
    {
        for (var transform = target.transform; transform != null; transform = transform.parent)
        {
            var group = transform.GetComponent<CanvasGroup>();
            if (group != null && !group.blocksRaycasts)
            {
                return false;
            }
        }
        return true;
    }
}

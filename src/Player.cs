/*
 * Holds one player's score and ordered token list and mirrors each change into the linked
 * PlayerUI. RemoveToken destroys the icon and re-sorts the row, while HideToken animates the icon
 * away without re-sorting. AddToken inserts at the same index in the list and in the UI, so the
 * two orders agree.
 */
using DG.Tweening;
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class Player
{
    public int _score;
    int _columnTokenNo;
    public List<TokenInfo> _tokens;
    public PlayerUI _UI;
    public bool _isInPlay;

    public void PlayerCompletedColumn(Sprite _sprite)
    {
        _score++;
        _columnTokenNo++;
        _UI.AddRewardToken(_sprite);
        RefreshUI();  
    }

    public void AddScore(int score)
    {
        _score += score;
        RefreshUI();
    }

    void RefreshUI()
    {
        // The "00" format pads to two digits, so 7 shows as "07".
        _UI._score.text = _score.ToString("00");
        _UI._score.transform.DOPunchScale(Vector3.one * 0.2f, 0.3f);
    }

    public Player()
    {
        _score = 0;
        _columnTokenNo = 0;
        _tokens = new();
        _isInPlay = true;
    }

    public void RemoveToken(TokenInfo token)
    {
        _tokens.Remove(token);
        _UI.RemoveToken(token);
    }

    public void HideToken(TokenInfo token)
    {
        _tokens.Remove(token);
        _UI.HideToken(token);
    }

    internal void AddToken(TokenInfo playerToken, int tokenIndex)
    {
        _tokens.Insert(tokenIndex, playerToken);
        _UI.AddToken(tokenIndex, playerToken);
    }
}

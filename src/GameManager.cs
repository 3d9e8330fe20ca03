/*
 * Runs a turn-based board game. On Awake it reads the player count and game mode from PlayerPrefs,
 * removes unused player panels, collects every IBoardToken child and builds one of four GameMode
 * variants. CheckPair judges a token a player drops on the board, updates the score at once, and
 * plays the outcome as a DOTween sequence while board input is blocked. The sequence ends with
 * EndTurn, which passes the turn to the next player still in play, starting a new round on
 * wrap-around and ending the game when nobody is left.
 */
using UnityEngine;
using Sirenix.OdinInspector;
using System.Collections;
using UnityEngine.EventSystems;
using DG.Tweening;
using UnityEngine.Events;
using TMPro;

public class GameManager : MonoBehaviour
{
    #region DataMembers
    GameMode _gameMode;

    private int _modeNumber;

    public int ModeNumber { get => _modeNumber; }

    /// <summary>
    /// Filled from children in hierarchy order; modes 1 to 3 read it as groups of three, while mode
    /// 4 reads it as a 7 by 7 grid.
    /// </summary>
    public IBoardToken[] _boardTokens;

    #region Serializable
    [SerializeField] private Animator _nameRoller;

    [SerializeField] private ResultScreen _resultScreen;

    /// <summary>
    /// Shared index into _playerUIs and the game mode's players.
    /// </summary>
    private int _currentPlayerIndex = 0;

    public Color[] _playerColors;

    public PlayerUI[] _playerUIs;

    public TokenInfo[] _avilableTokens;

    public TokenInfo[] _GroupTokens;

    private int _playerCount;
    #endregion

    #region ToolTip
    [SerializeField, Header("Tooltip")] private CanvasGroup _tooltip;

    [SerializeField] private CanvasGroup _playerBoards;

    [SerializeField] private Vector2 _tooltipOffset;
    #endregion

    #region Events
    [SerializeField] UnityEvent _onCorrectMove;
    [SerializeField] UnityEvent _onWrongMove;
    #endregion
    #endregion

    #region UnityMethods
    private void Awake()
    {
        InitializeNewGame();
    }

    #endregion

    #region Methods

    public void InitializeNewGame()
    {
        // A missing key is only logged; GetInt's default of 4 then supplies the count.
        if (!PlayerPrefs.HasKey("PlayerCount"))
        {
            _playerCount = 4;
            Debug.LogError("Player count missing!!");
        }

        _playerCount = PlayerPrefs.GetInt("PlayerCount", 4);

        // Panels are removed from the highest index down, so an earlier RemoveAt does not shift
        // the next target; two players keep slots 0 and 2, and three keep slots 0 to 2.
        var pUIs = new System.Collections.Generic.List<PlayerUI>(_playerUIs);
        switch (_playerCount)
        {
            case 2:
                Destroy(_playerUIs[3].gameObject);
                pUIs.RemoveAt(3);
                Destroy(_playerUIs[1].gameObject);
                pUIs.RemoveAt(1);
                break;
            case 3:
                Destroy(_playerUIs[3].gameObject);
                pUIs.RemoveAt(3);
                break;
        }
        _playerUIs = pUIs.ToArray();

        _boardTokens = GetComponentsInChildren<IBoardToken>();

        if (PlayerPrefs.HasKey("GameMode"))
        {
            _modeNumber = PlayerPrefs.GetInt("GameMode");

            // A stored value outside 1 to 4 leaves _gameMode null.
            switch (_modeNumber)
            {
                case 1: _gameMode = new GameModeVariant1(this, _playerCount); break;
                case 2: _gameMode = new GameModeVariant2(this, _playerCount); break;
                case 3: _gameMode = new GameModeVariant3(this, _playerCount); break;
                case 4: _gameMode = new GameModeVariant4(this, _playerCount); break;
            }

            // Deleting the key means a later call with no newly stored mode falls back to mode 1.
            PlayerPrefs.DeleteKey("GameMode");
        }
        else
        {
            _modeNumber = 1;
            _gameMode = new GameModeVariant1(this, _playerCount);
        }

        _playerUIs[_currentPlayerIndex].isActive = true;
    }

    public void EndTurn()
    {
        StartCoroutine(_EndTurn());
    }

    private IEnumerator _EndTurn()
    {
        // Scoring a finished player first lets IsPlayerInPlay skip them in the loop below.
        _gameMode.CheckIfFinished(_currentPlayerIndex);

        _playerUIs[_currentPlayerIndex].isActive = false;
        // Every player is checked within _playerCount steps, so one more step means nobody is in
        // play; with 3 players the fourth step ends the game.
        int timeout = 0;

        do
        {
            _currentPlayerIndex++;
            if (_currentPlayerIndex >= _playerCount)
            {
                // NewRound runs on each wrap-around, before the index resets, even when the game
                // then ends.
                NewRound();
                _currentPlayerIndex = 0;
            }

            timeout++;

            if (timeout > _playerCount)
            {
                EndGame();
                yield break;
            }

        } while (!_gameMode.IsPlayerInPlay(_currentPlayerIndex));

        _playerUIs[_currentPlayerIndex].isActive = true;
        yield break;
    }

    [FoldoutGroup("Debug"), Button]
    private void EndGame()
    {
        _gameMode.EndGame(_resultScreen);
    }

    private void NewRound()
    {
        _gameMode.NewRound();
    }

    private bool ChceckIfColumnComplete(IBoardToken boardToken)
    {
        for (int index = 0; index < _boardTokens.Length; index++)
        {
            if (boardToken == _boardTokens[index])
            {
                // Three consecutive tokens form one column here: index 7 is in group 2, which is
                // tokens 6 to 8.
                int row = index / 3;
                return _boardTokens[row * 3].IsFound && _boardTokens[row * 3 + 1].IsFound && _boardTokens[row * 3 + 2].IsFound;
            }
        }
        return false;
    }

    /// <summary>
    /// Uses the same grouping of three as ChceckIfColumnComplete and casts each member to
    /// TokenSocket.
    /// </summary>
    private void BoostColumn(IBoardToken boardToken)
    {
        for (int index = 0; index < _boardTokens.Length; index++)
        {
            if (boardToken == _boardTokens[index])
            {
                int row = index / 3;
                (_boardTokens[row * 3] as TokenSocket).Boost();
                (_boardTokens[row * 3 + 1] as TokenSocket).Boost();
                (_boardTokens[row * 3 + 2] as TokenSocket).Boost();
            }
        }
    }

    /// <summary>
    /// Returns whether the move counted as correct, and in mode 4 it always does. Scoring calls run
    /// at once, while the visible result is queued on a sequence that plays by itself.
    /// </summary>
    public bool CheckPair(TokenInfo userToken, IBoardToken boardToken, bool flipped = false)
    {
        bool correct = false;
        Sequence turnSequence = DOTween.Sequence();
        // Board input stays blocked until the sequence's last callback turns raycasts back on.
        _playerBoards.blocksRaycasts = false;

        // Modes 1 to 3 check the drop against a hidden TokenSocket; mode 4 puts the token into an
        // EmptySocket instead.
        if (_modeNumber < 4)
        {
            var tokenSocket = boardToken as TokenSocket;
            // A match needs the very same TokenInfo reference that the socket holds.
            correct = userToken == tokenSocket.Info;
            tokenSocket.Uncover(correct);
            if (correct)
            {
                tokenSocket.IsFound = true;
                _onCorrectMove?.Invoke();
                _gameMode.PlayerFoundToken(_currentPlayerIndex, userToken);

                // For a completed column, the roller shows the name; 3.5 s later the column reward
                // is granted and the three sockets are boosted, and 2.8 s after that the player is
                // deactivated.
                if (ChceckIfColumnComplete(tokenSocket))
                {
                    turnSequence.AppendCallback(() => { DisplayTextOnRoller(tokenSocket.Info._name); });
                    turnSequence.AppendInterval(3.5f);
                    turnSequence.AppendCallback(() => { _gameMode.PlayerCompletedColumn(_currentPlayerIndex, tokenSocket.Info._reward); });
                    turnSequence.AppendCallback(() => { BoostColumn(tokenSocket); });
                    turnSequence.AppendInterval(2.8f);
                    turnSequence.AppendCallback(() => { _playerUIs[_currentPlayerIndex].isActive = false; });
                }
                else
                {
                    turnSequence.AppendCallback(() => { _playerUIs[_currentPlayerIndex].isActive = false; });
                    turnSequence.AppendCallback(() => { DisplayTextOnRoller(tokenSocket.Info._name); });
                    turnSequence.AppendInterval(3.5f);
                }
            }
            else
            {
                _onWrongMove?.Invoke();
                _gameMode.PlayerMissedToken(_currentPlayerIndex, userToken);
                // A miss waits 2.2 s before the turn passes.
                turnSequence.AppendInterval(2.2f);
                turnSequence.AppendCallback(() => { _playerUIs[_currentPlayerIndex].isActive = false; });
            }

            // EndTurn runs only after the waits above, and input comes back after it.
            turnSequence.AppendCallback(EndTurn);
            turnSequence.AppendCallback(() => { _playerBoards.blocksRaycasts = true; });
        }
        else
        {
            (boardToken as EmptySocket).Info = userToken;
            (boardToken as EmptySocket).IsFound = true;
            (boardToken as EmptySocket).Uncover();
            _onCorrectMove?.Invoke();
            // With no game mode the turn does not end; only input is restored.
            if (_gameMode != null)
            {
                turnSequence.AppendCallback(() => { _playerUIs[_currentPlayerIndex].isActive = false; });
                _gameMode.PlayerFoundToken(_currentPlayerIndex, userToken);
                turnSequence.AppendCallback(EndTurn);
            }
            turnSequence.AppendCallback(() => { _playerBoards.blocksRaycasts = true; });
            // Neighbours open at once, not as part of the sequence.
            ActivateNeighbours(boardToken);
            correct = true;
        }

        return correct;
    }

    /// <summary>
    /// Sets IsFound false on each of the four orthogonal neighbours that holds no token; occupied
    /// and off-grid positions are left as they are.
    /// </summary>
    public void ActivateNeighbours(IBoardToken boardToken)
    {
        Debug.Log("Activating neighbours");
        var check = GetSocketAtOffset(boardToken, new Vector2Int(-1, 0));
        if (check != null && check.Info == null)
        {
            Debug.Log("Activating left neighbour");
            check.IsFound = false;
        }
        check = GetSocketAtOffset(boardToken, new Vector2Int(1, 0));
        if (check != null && check.Info == null)
        {
            check.IsFound = false;
        }
        check = GetSocketAtOffset(boardToken, new Vector2Int(0, -1));
        if (check != null && check.Info == null)
        {
            check.IsFound = false;
        }
        check = GetSocketAtOffset(boardToken, new Vector2Int(0, 1));
        if (check != null && check.Info == null)
        {
            check.IsFound = false;
        }

    }

    /// <summary>
    /// Treats _boardTokens as a 7 by 7 grid in row-major order, where offset.x moves rows and
    /// offset.y moves columns. Index 10 is row 1, column 3, so the offset (0, 1) gives index 11; a
    /// step off an edge returns null.
    /// </summary>
    private IBoardToken GetSocketAtOffset(IBoardToken token, Vector2Int offset)
    {
        for (int i = 0; i < _boardTokens.Length; i++)
        {
            if (token == _boardTokens[i])
            {
                int row = i / 7;
                int column = i - row * 7;
                int newRow = row + offset.x;

                // Only -1 and 7 are rejected, which covers the single-step offsets that
                // ActivateNeighbours passes.
                if (newRow < 0 || newRow == 7) return null;

                int newColumn = column + offset.y;

                if (newColumn < 0 || newColumn == 7) return null;

                return _boardTokens[newRow * 7 + newColumn];
            }
        }
        return null;
    }

    public void CloseCodex()
    {
        _gameMode.CloseCodex();
    }

    /// <summary>
    /// Writes to the first TextMeshProUGUI under the roller and fires its Show animation trigger.
    /// </summary>
    private void DisplayTextOnRoller(string text)
    {
        _nameRoller.GetComponentInChildren<TextMeshProUGUI>().text = text;
        _nameRoller.SetTrigger("Show");
    }

    public void ShowTooltip(Transform targetTransform, string text, PlayerUI.ScreenPosition _screenPosition)
    {
        Vector3 offset;

        // Moves the tooltip away from the edge the player's panel sits on: a Top panel moves it
        // down by _tooltipOffset.y, a Left panel moves it right by _tooltipOffset.x.
        switch (_screenPosition)
        {
            case PlayerUI.ScreenPosition.Top:
                offset = new Vector3(0.0f, -_tooltipOffset.y);
                break;
            case PlayerUI.ScreenPosition.Bottom:
                offset = new Vector3(0.0f, _tooltipOffset.y);
                break;
            case PlayerUI.ScreenPosition.Left:
                offset = new Vector3(_tooltipOffset.x, 0.0f);
                break;
            case PlayerUI.ScreenPosition.Right:
                offset = new Vector3(-_tooltipOffset.x, 0.0f);
                break;
            default:
                offset = new Vector3(0.0f, 0.0f);
                break;
        }

        _tooltip.transform.position = targetTransform.position + offset;

        _tooltip.GetComponentInChildren<TextMeshProUGUI>().text = text;

        // Showing and hiding both fade the canvas group over 0.15 s, while text and position
        // change at once.
        _tooltip.DOFade(1.0f, 0.15f);
    }

    public void HideToolip()
    {
        _tooltip.DOFade(0.0f, 0.15f);
    }
    #endregion
}

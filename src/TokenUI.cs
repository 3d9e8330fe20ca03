/*
 * A draggable UI tile for a token. Hovering raises and enlarges it with a tooltip, a right click
 * flips its face, and dragging hides it behind a ghost while the unfound board socket under the
 * cursor glows; that socket is found each frame by a raycast from the main camera. Dropping on a
 * socket passes the face to it and asks the GameManager to check the pair. The tile then reappears
 * after 1.5 seconds, or at once if it was dropped elsewhere. Every tile shares the static selected
 * socket and GameManager.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Events;
using UnityEngine.UI;

[SelectionBase]
public class TokenUI : MonoBehaviour, IPointerClickHandler, IBeginDragHandler, IDragHandler, IEndDragHandler,
    IPointerEnterHandler, IPointerExitHandler
{
    private static IBoardToken _selectedSocket;
    private static GameManager _gameManager;
    private CanvasGroup _cg;
    private Camera _cam;
    public PlayerUI.ScreenPosition _screenPosition;

    [SerializeField]
    private TokenInfo _info;

    public TokenInfo Info
    {
        set
        {
            _info = value;
            _flipped = false;
            _image.sprite = _info?._front;
        }
    }

    private bool _flipped;
    public bool Flipped
    {
        get { return _flipped; }
    }

    [SerializeField]
    private Image _image;

    [SerializeField] private GameObject _draggedGhostPrefab;
    [SerializeField] private UnityEvent _onBeginDrag;

    private DraggedGhost _ghost;
    private int _siblingIndex;

    private void Awake()
    {
        // The CanvasGroup added here is what Hide and Show toggle.
        _cg = gameObject.AddComponent<CanvasGroup>();
        _cam = Camera.main;
        _image.sprite = _info?._front;
    }

    private void Start()
    {
        if (_gameManager == null)
        {
            // Tiles skip this search once any tile has stored a GameManager.
            _gameManager = FindObjectOfType<GameManager>();
        }
    }

    void Flip()
    {
        if (!Flipped)
        {
            _image.sprite = _info._back;
            _flipped = true;
        }
        else
        {
            _image.sprite = _info._front;
            _flipped = false;
        }
    }

    public void OnBeginDrag(PointerEventData eventData)
    {
        Hide();
        _onBeginDrag?.Invoke();
        _ghost = Instantiate(_draggedGhostPrefab).GetComponent<DraggedGhost>();
        _ghost.Initialize(_flipped ? _info._back : _info._front);
        Cursor.visible = false;
    }

    public void OnDrag(PointerEventData eventData)
    {
        var s = GetSocketUnderCursor();
        HighlightSelectedSocket(s);
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        var isSocketFound = false;
        if (_selectedSocket != null)
        {
            _selectedSocket.IsGlowing = false;
            _selectedSocket.Flipped = _flipped;
            _gameManager.CheckPair(_info, _selectedSocket, false);
            isSocketFound = true;
        }
        // Cleared so a later drag by any tile starts without a stale selection.
        _selectedSocket = null;
        Destroy(_ghost.gameObject);
        Cursor.visible = true;
        Show(isSocketFound ? 1.5f : 0f);
    }

    void HighlightSelectedSocket(IBoardToken socket)
    {
        // Only a change of socket toggles glow, so hovering over one socket does not restart its
        // fade every frame.
        if (_selectedSocket != socket)
        {
            if (_selectedSocket != null)
            {
                _selectedSocket.IsGlowing = false;
            }

            _selectedSocket = socket;

            if (_selectedSocket != null)
            {
                _selectedSocket.IsGlowing = true;
            }
        }
    }

    IBoardToken GetSocketUnderCursor()
    {
        var r = _cam.ScreenPointToRay(Input.mousePosition);
        IBoardToken t = null;
        // Rays reach 500 units; a miss or a collider without IBoardToken yields null.
        if (Physics.Raycast(r, out var hit, 500f))
        {
            t = hit.transform.GetComponent<IBoardToken>();
        }
        else
        {
            t = null;
        }

        if (t != null && t.IsFound)
        {
            t = null;
        }

        return t;
    }

    void Hide()
    {
        _cg.alpha = 0f;
        _cg.interactable = false;
    }

    public void Show(float delay = 1.5f)
    {
        // Scale starts at zero and bounces to 1 over 0.8 s after the delay, while alpha returns at
        // once.
        transform.localScale = Vector3.zero;
        transform.DOScale(1f, 0.8f).SetEase(Ease.OutBounce).SetDelay(delay);
        _cg.alpha = 1f;
        _cg.interactable = true;
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        if (eventData.button == PointerEventData.InputButton.Right)
        {
            Flip();
        }
    }

    public void OnPointerEnter(PointerEventData eventData)
    {
        // The sibling index is saved so OnPointerExit can restore the draw order after the tile is
        // raised to the top.
        _siblingIndex = transform.GetSiblingIndex();
        transform.SetAsLastSibling();
        transform.DOScale(1.3f, .2f);
        // The tooltip uses the name up to " -"; with no such separator IndexOf gives -1 and
        // Substring throws.
        string n = _info._name.Substring(0, _info._name.IndexOf(" -"));
        // In mode 4 a second, smaller line of hint text is appended.
        if (_gameManager.ModeNumber == 4)
        {
            n = _info._name.Substring(0, _info._name.IndexOf(" -")) + "\n<size= 25>PPM: odwróć kafelek";
        }

        _gameManager.ShowTooltip(transform, n, _screenPosition);
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        transform.SetSiblingIndex(_siblingIndex);
        transform.DOScale(1f, .2f);
        _gameManager.HideToolip();
    }
}

/*
 * Board socket that starts empty and takes whatever token is placed in it. Setting Info shows that
 * token's sprite and passes its atlas rectangle and flip state to the portrait shader through a
 * property block. Uncover tweens the shader's _Fade value up to 1, and IsGlowing fades a glow
 * sprite in or out over one second.
 */
using DG.Tweening;
using UnityEngine;

public class EmptySocket : MonoBehaviour, IBoardToken
{
    #region Datamembers
    #region Serializable
    [SerializeField] private SpriteRenderer glow;

    [SerializeField] private TokenInfo _info;

    [SerializeField] private SpriteRenderer _portrait;

    #endregion

    private MaterialPropertyBlock _mpb;

    private bool _flipped;

    /// <summary>
    /// Starts true; GameManager.ActivateNeighbours sets it false on empty neighbouring sockets.
    /// </summary>
    private bool _isFound = true;
    public bool IsFound { get => _isFound; set => _isFound = value; }
    public bool IsGlowing { set { if (value) { glow.DOFade(1.0f, 1.0f); } else { glow.DOFade(0.0f, 1.0f); } } }
    public TokenInfo Info
    {
        get => _info; set
        {
            _info = value;
           
            _portrait.sprite = _info._front;

            // The null checks here and in the fade helpers let them run before Awake has created
            // the block.
            if (_mpb == null) _mpb = new MaterialPropertyBlock();

            _portrait.GetPropertyBlock(_mpb);
            var rect = _portrait.sprite.rect;

            // Normalised offset and size of the sprite inside its texture: a 64x64 sprite at (128,
            // 0) in a 256x256 texture gives (0.5, 0, 0.25, 0.25).
            _mpb.SetVector("_AtlasCoords", new Vector4(rect.x / _portrait.sprite.texture.width,
                rect.y / _portrait.sprite.texture.height,
                rect.width / _portrait.sprite.texture.width,
                rect.height / _portrait.sprite.texture.height));
            // Flipped is only sent to the shader here, so it has to be set before Info.
            _mpb.SetFloat("_Flipped", _flipped ? 1.0f : 0.0f);
            _portrait.SetPropertyBlock(_mpb);
        }
    }
    public bool Flipped { get => _flipped; set => _flipped = value; }

    #endregion



    #region Unity Methods
    void Awake()
    {
        _mpb = new MaterialPropertyBlock();
    }
    #endregion

    #region Methods

    private float GetFade()
    {
        if (_mpb == null) _mpb = new MaterialPropertyBlock();
        _portrait.GetPropertyBlock(_mpb);
        return _mpb.GetFloat("_Fade");
    }
    private void SetFade(float fade)
    {
        if (_mpb == null) _mpb = new MaterialPropertyBlock();
        _portrait.GetPropertyBlock(_mpb);
        _mpb.SetFloat("_Fade", fade);
        _portrait.SetPropertyBlock(_mpb);
    }

    public void Uncover(bool correct = true)
    {
        // Reads the current fade once as the start value and tweens it to 1 over one second
        // through SetFade.
        DOTween.To(SetFade, GetFade(), 1.0f, 1.0f);
    }

    #endregion



}

/*
 * A board slot whose portrait shader properties _Fade, _Saturation and _Boost are tweened with
 * DOTween through a MaterialPropertyBlock. Each getter and setter reads the block back from the
 * renderer first, so values set by other tweens survive. Drag code in TokenUI sets IsGlowing and
 * Flipped. Uncover fades the portrait in, and out again for a wrong match, while setting IsFound
 * to true raises saturation to 1.
 */
using DG.Tweening;
using UnityEngine;

public class TokenSocket : MonoBehaviour, IBoardToken
{
    [SerializeField]
    private SpriteRenderer glow;

    [SerializeField]
    private TokenInfo _info;

    [SerializeField]
    private SpriteRenderer _portrait;

    private MaterialPropertyBlock _mpb;

    private bool _isFound;
    private bool _flipped;

    public bool IsFound
    {
        get { return _isFound; }
        set
        {
            _isFound = value;
            if (IsFound)
            {
                DOTween.To(SetSaturation, GetSaturation(), 1, 0.6f);
            }
        }
    }

    public bool IsGlowing
    {
        set
        {
            if (value)
            {
                glow.DOFade(1f, 1);
            }
            else
            {
                glow.DOFade(0f, 1);
            }
        }
    }

    public TokenInfo Info => _info;

    public bool Flipped
    {
        get { return _flipped; }
        set { _flipped = value; }
    }

    private void OnEnable()
    {
        // _mpb is created here, so every tween helper depends on OnEnable having run first.
        _mpb = new MaterialPropertyBlock();
        _portrait.sprite = _info?._back;
    }

    public void Uncover(bool correct = true)
    {
        Debug.Log("uncovering tile");
        var s = DOTween.Sequence();
        s.Append(DOTween.To(SetFade, GetFade(), 1f, 1f));
        if (!correct)
        {
            s.AppendInterval(0.3f);
            // For a wrong match the sequence waits 0.3 s after the 1 s fade-in, then fades from 1
            // back to 0 over 0.4 s.
            s.Append(DOTween.To(SetFade, 1f, 0f, 0.4f));
        }
    }

    private float GetFade()
    {
        _portrait.GetPropertyBlock(_mpb);
        return _mpb.GetFloat("_Fade");
    }

    private void SetFade(float fade)
    {
        _portrait.GetPropertyBlock(_mpb);
        _mpb.SetFloat("_Fade", fade);
        _portrait.SetPropertyBlock(_mpb);
    }

    public void Boost()
    {
        // Punches _Boost toward 0.6 and back over 2 seconds with one vibration and no elasticity;
        // SetBoost keeps only the x component.
        DOTween.Punch(GetBoost, SetBoost, Vector3.one * .6f, 2, 1, 0f);
    }

    private Vector3 GetBoost()
    {
        _portrait.GetPropertyBlock(_mpb);
        return Vector3.one * _mpb.GetFloat("_Boost");
    }

    private void SetBoost(Vector3 boost)
    {
        _portrait.GetPropertyBlock(_mpb);
        _mpb.SetFloat("_Boost", boost.x);
        _portrait.SetPropertyBlock(_mpb);
    }

    private void SetSaturation(float saturation)
    {
        _portrait.GetPropertyBlock(_mpb);
        _mpb.SetFloat("_Saturation", saturation);
        _portrait.SetPropertyBlock(_mpb);
    }

    private float GetSaturation()
    {
        _portrait.GetPropertyBlock(_mpb);
        return _mpb.GetFloat("_Saturation");
    }
}

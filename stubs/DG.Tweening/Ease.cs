// Replacement for the tween library's eases.
namespace DG.Tweening;

public enum Ease
{
    Linear,
    OutQuad,
    OutBounce,
}

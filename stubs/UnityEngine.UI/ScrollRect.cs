// Stand-in for the engine's UI ScrollRect: nothing scrolls here.
namespace UnityEngine.UI;

public class ScrollRect : MonoBehaviour
{
    public Scrollbar verticalScrollbar;

    protected virtual void LateUpdate()
    {
    }

    public virtual void Rebuild(CanvasUpdate executing)
    {
    }
}

// Stand-in for the engine's CanvasUpdate stages.
namespace UnityEngine.UI;

public enum CanvasUpdate
{
    Prelayout,
    Layout,
    PostLayout,
    PreRender,
}

// Stand-in for the engine's PointerEventData: which button the pointer used.
namespace UnityEngine.EventSystems;

public class PointerEventData
{
    public enum InputButton
    {
        Left,
        Right,
        Middle,
    }

    public InputButton button;
}

// Stand-in for the engine's RectTransform: anchoredPosition is the x and y of localPosition.
namespace UnityEngine;

public class RectTransform : Transform
{
    public Vector2 anchoredPosition
    {
        get => localPosition;
        set => localPosition = new Vector3(value.x, value.y, localPosition.z);
    }
}

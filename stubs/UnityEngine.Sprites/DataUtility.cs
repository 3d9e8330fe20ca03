// Stand-in for the engine's sprite DataUtility.
namespace UnityEngine.Sprites;

public static class DataUtility
{
    /// <summary>The sprite's rectangle in its texture as (xMin, yMin, xMax, yMax), from 0 to 1.</summary>
    public static Vector4 GetInnerUV(Sprite sprite)
    {
        Rect rect = sprite.rect;
        float width = sprite.texture.width;
        float height = sprite.texture.height;
        return new Vector4(rect.x / width, rect.y / height, (rect.x + rect.width) / width, (rect.y + rect.height) / height);
    }
}

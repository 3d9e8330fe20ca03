// Stand-in for the engine's Sprite: a rectangle of a texture.
namespace UnityEngine;

public class Sprite : Object
{
    public Rect rect;
    public Texture2D texture;

    public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) => new() { texture = texture, rect = rect };
}

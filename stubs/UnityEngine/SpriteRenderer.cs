// Stand-in for the engine's SpriteRenderer.
namespace UnityEngine;

public class SpriteRenderer : Renderer
{
    public Sprite sprite;
    public Color color = Color.white;
}

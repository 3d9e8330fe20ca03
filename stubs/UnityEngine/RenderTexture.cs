// Stand-in for the engine's RenderTexture.
namespace UnityEngine;

public class RenderTexture : Texture
{
    public RenderTexture(int width, int height)
    {
        this.width = width;
        this.height = height;
    }
}

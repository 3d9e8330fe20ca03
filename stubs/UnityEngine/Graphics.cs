// Stand-in for the engine's Graphics: nothing is drawn here.
namespace UnityEngine;

public static class Graphics
{
    public static void Blit(Texture source, RenderTexture dest, Material material)
    {
    }
}

// Stand-in for the engine's Texture: only its size.
namespace UnityEngine;

public class Texture : Object
{
    public int width;
    public int height;
}

// Stand-in for the engine's Renderer: a material and property blocks copied in and out.
namespace UnityEngine;

public class Renderer : Component
{
    readonly MaterialPropertyBlock _block = new();
    public Material sharedMaterial;

    public void GetPropertyBlock(MaterialPropertyBlock properties) => Copy(_block, properties);

    public void SetPropertyBlock(MaterialPropertyBlock properties) => Copy(properties, _block);

    static void Copy(MaterialPropertyBlock from, MaterialPropertyBlock to)
    {
        to._values.Clear();
        foreach (var pair in from._values)
        {
            to._values[pair.Key] = pair.Value;
        }
    }
}

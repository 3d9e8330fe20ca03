using UnityEngine;
using UnityEngine.Serialization;
using UnityEngine.Sprites;

[ExecuteInEditMode]
public class SpriteMaskController : MonoBehaviour
{
    private SpriteRenderer m_spriteRenderer;

    private Vector4 m_uvs;

    private void OnEnable()
    {
        m_spriteRenderer = GetComponent<SpriteRenderer>();

        // Inner UVs locate this sprite inside its atlas, and the shader reads them as _CustomUVS.
        // They go into this renderer's property block, as sprites sharing the material differ.
        m_uvs = UnityEngine.Sprites.DataUtility.GetInnerUV(m_spriteRenderer.sprite);

        var block = new MaterialPropertyBlock();
        m_spriteRenderer.GetPropertyBlock(block);
        block.SetVector("_CustomUVS", m_uvs);
        m_spriteRenderer.SetPropertyBlock(block);
    }
}

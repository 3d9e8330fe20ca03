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
        m_uvs = UnityEngine.Sprites.DataUtility.GetInnerUV(m_spriteRenderer.sprite);

        m_spriteRenderer.sharedMaterial.SetVector("_CustomUVS", m_uvs);
    }
}

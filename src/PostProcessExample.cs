/*
 * Draws the camera's rendered image through PostProcessMat with Graphics.Blit, in edit mode too,
 * and disables itself when no material is set.
 */
using UnityEngine;

[ExecuteInEditMode]
public class PostProcessExample : MonoBehaviour
{

    public Material PostProcessMat;

    private void Awake()
    {
        if (PostProcessMat == null)
        {
            enabled = false;
            return;
        }

        PostProcessMat.mainTexture = PostProcessMat.mainTexture;
    }

    private void OnRenderImage(RenderTexture src, RenderTexture dest)
    {
        Graphics.Blit(src, dest, PostProcessMat);
    }
}

// Stand-in for the engine's CanvasGroup.
namespace UnityEngine;

public class CanvasGroup : Behaviour
{
    public float alpha = 1;
    public bool blocksRaycasts = true;
    public bool interactable = true;
}

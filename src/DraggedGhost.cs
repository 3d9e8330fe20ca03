/*
 * Keeps a sprite under the mouse pointer every frame; Initialize chooses which sprite it shows.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class DraggedGhost : MonoBehaviour
{
    #region Datamembers
    private Camera _cam;

    [SerializeField] private SpriteRenderer _image;

    #endregion

    #region Methods
    public void OnEnable()
    {
        _cam = Camera.main;
    }

    public void Initialize(Sprite image)
    {
        _image.sprite = image;
    }

    private void LateUpdate()
    {
        Vector3 mousePos = Input.mousePosition;
        // The depth of 10 units past the near clip plane keeps the point in front of the main
        // camera.
        transform.position = _cam.ScreenToWorldPoint(new Vector3(mousePos.x, mousePos.y, _cam.nearClipPlane + 10.0f));
    }
    #endregion
}

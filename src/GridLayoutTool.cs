/*
 * Places this object's children on a grid in local space from an inspector button, filling each
 * column along y before moving to the next x.
 */
using UnityEngine;
using Sirenix.OdinInspector;
public class GridLayoutTool : MonoBehaviour
{
    public float _spacingX;
    public float _spacingY;
    public int _collumns;
    public int _rows;

    [Button]
    public void ArrangeInGrid()
    {
        int childIndex = 0;
        for (int x = 0; x < _collumns; x++)
        {
            for (int y = 0; y < _rows; y++)
            {
                // Stops as soon as children run out; any children past columns × rows are left
                // where they are.
                if (childIndex >= transform.childCount) return;

                transform.GetChild(childIndex).localPosition = new Vector3(x * _spacingX, y * _spacingY,0);
                childIndex++;
            }
        }
    }
}

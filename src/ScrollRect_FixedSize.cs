/*
 * A ScrollRect that sets its vertical scrollbar handle size to 0 after every layout rebuild and
 * every late update, replacing the size ScrollRect computes.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScrollRect_FixedSize : ScrollRect
{
    protected override void LateUpdate()
    {
        base.LateUpdate();
        if (verticalScrollbar)
        {
            verticalScrollbar.size = 0;
        }
    }

    public override void Rebuild(CanvasUpdate executing)
    {
        base.Rebuild(executing);
        if (verticalScrollbar)
        {
            verticalScrollbar.size = 0;
        }
    }
}

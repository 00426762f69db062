using UnityEngine;

/// <summary>Pages a scroll view by one page (its clip's width or height) back or on.</summary>
public class DragPageList : MonoBehaviour
{
    public UIScrollView scrollView;

    void Page(float dir)
    {
        if (scrollView == null) scrollView = NGUITools.FindInParents<UIScrollView>(gameObject);
        if (scrollView == null || scrollView.panel == null) return;
        Vector4 cr = scrollView.panel.finalClipRegion;
        Vector3 move = scrollView.movement == UIScrollView.Movement.Vertical ? new Vector3(0f, dir * cr.w, 0f) : new Vector3(-dir * cr.z, 0f, 0f);
        scrollView.MoveRelative(move);
        scrollView.RestrictWithinBounds(true);
    }

    public void DragPre()
    {
        Page(-1f);
    }

    public void DragNext()
    {
        Page(1f);
    }
}

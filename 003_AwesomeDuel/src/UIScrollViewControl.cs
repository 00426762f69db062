using System.Collections.Generic;
using UnityEngine;

/// <summary>Runs OnDragTop when a drag of the scroll view on its object ends with the top in view.</summary>
public class UIScrollViewControl : MonoBehaviour
{
    public List<EventDelegate> OnDragTop = new List<EventDelegate>();

    UIScrollView m_Scroll;

    void Start()
    {
        m_Scroll = GetComponent<UIScrollView>();
        if (m_Scroll != null) m_Scroll.onDragFinished += DragFinished;
    }

    void OnDestroy()
    {
        if (m_Scroll != null) m_Scroll.onDragFinished -= DragFinished;
    }

    void DragFinished()
    {
        if (m_Scroll.panel == null) return;
        Bounds b = m_Scroll.bounds;
        Vector4 cr = m_Scroll.panel.finalClipRegion;
        if (b.max.y <= cr.y + cr.w * 0.5f + 1f) EventDelegate.Execute(OnDragTop);
    }
}

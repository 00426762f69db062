using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Keeps one child of its object in the centre: SelectIndex(i) centres child i. Around the change
/// OnCenterRemove runs for the child leaving the centre, OnCenter for the new one, then OnChange;
/// current is this during them.
/// </summary>
public class UIWrapCenterOnChild : MonoBehaviour
{
    public static UIWrapCenterOnChild current;

    public GameObject mNowCenterObject;
    public List<EventDelegate> OnChange = new List<EventDelegate>();
    public List<EventDelegate> OnCenter = new List<EventDelegate>();
    public List<EventDelegate> OnCenterRemove = new List<EventDelegate>();

    int m_Index = -1;

    public int SelectIndex
    {
        get { return m_Index; }
        set
        {
            if (value < 0 || value >= transform.childCount) return;
            UIWrapCenterOnChild prev = current;
            current = this;
            if (mNowCenterObject != null) EventDelegate.Execute(OnCenterRemove);
            m_Index = value;
            mNowCenterObject = transform.GetChild(value).gameObject;
            UIScrollView sv = NGUITools.FindInParents<UIScrollView>(gameObject);
            if (sv != null && sv.panel != null)
            {
                Vector4 cr = sv.panel.finalClipRegion;
                Vector3 centre = sv.transform.TransformPoint(new Vector3(cr.x, cr.y, 0f));
                Vector3 delta = sv.transform.InverseTransformPoint(centre) - sv.transform.InverseTransformPoint(mNowCenterObject.transform.position);
                sv.MoveRelative(new Vector3(sv.movement == UIScrollView.Movement.Vertical ? 0f : delta.x, sv.movement == UIScrollView.Movement.Horizontal ? 0f : delta.y, 0f));
            }
            EventDelegate.Execute(OnCenter);
            EventDelegate.Execute(OnChange);
            current = prev;
        }
    }
}

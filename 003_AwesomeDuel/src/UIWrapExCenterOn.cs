/*
 * Snaps an NGUI wrap list after a horizontal drag. It records the parent scroll view's position
 * when a drag starts and compares it with the position when the drag ends. Drags shorter than 40
 * units move the list back by the drag distance; longer ones move half an item width in the drag
 * direction.
 */
using UnityEngine;

[AddComponentMenu("NGUI/Interaction/Wrap Center on")]
public class UIWrapExCenterOn : MonoBehaviour
{
    private UIWrapContentEx m_WrapEx = null;

	UIScrollView mScrollView;

	void Start ()
    {
		// Both components are looked up in parent objects; the drag handlers rely on each being
		// found.
		mScrollView = NGUITools.FindInParents<UIScrollView>(gameObject);
        m_WrapEx = NGUITools.FindInParents<UIWrapContentEx>(gameObject);

        Vector3 dragPos = new Vector3();
        UIEventListener.Get(gameObject).onDragStart = delegate(GameObject go)
        {
            dragPos = mScrollView.transform.localPosition;
        };
        UIEventListener.Get(gameObject).onDragEnd = delegate(GameObject go)
        {
            Vector3 endPos = mScrollView.transform.localPosition;
            // From x 0 to 25, Drag gets -25, undoing the move. From 0 to 100, Drag gets
            // +itemXSpace/2.
            if (Mathf.Abs(dragPos.x - endPos.x) < 40)
            {
                m_WrapEx.Drag(new Vector3((dragPos.x - endPos.x), 0, 0), 8);
            }
            else
            {
                m_WrapEx.Drag(new Vector3((dragPos.x < endPos.x ? 1 : -1) * m_WrapEx.itemXSpace /2, 0, 0), 8);
            }
        };
	}

    void OnDrag(Vector2 delta)
    {
        // Forwards this object's drag to the scroll view only while the scroll view exists and
        // this component is active.
        if (mScrollView  && NGUITools.GetActive(this)) mScrollView.Drag();
    }
}

// Stand-in for NGUI 3.x: UIWrapContent, a scrolled list that reuses a few children: they stand
// itemSize apart along the scroll view's axis, and a child that scrolls further than half the row
// from the clip's centre moves to the other end, where onInitializeItem fills it for its new place.
// realIndex counts places rightwards (horizontal) or downwards (vertical) from the start; places
// outside minIndex..maxIndex (when they differ) are reported as -1.
using System.Collections.Generic;
using UnityEngine;

public class UIWrapContent : MonoBehaviour
{
	public delegate void OnInitializeItem(GameObject go, int wrapIndex, int realIndex);

	public int itemSize = 100;
	public int minIndex = 0;
	public int maxIndex = 0;
	public OnInitializeItem onInitializeItem;

	UIPanel mPanel;
	bool mHorizontal = true;
	List<Transform> mChildren = new List<Transform>();

	void Start()
	{
		UIScrollView sv = NGUITools.FindInParents<UIScrollView>(gameObject);
		if (sv != null)
		{
			mPanel = sv.panel;
			mHorizontal = sv.movement == UIScrollView.Movement.Horizontal;
			mPanel.onClipMove += OnMove;
		}
		SortBasedOnScrollMovement();
		WrapContent();
	}

	void OnDestroy()
	{
		if (mPanel != null) mPanel.onClipMove -= OnMove;
	}

	void OnMove(UIPanel panel) { WrapContent(); }

	/// <summary>Puts the children in a row from the origin, in their order along the axis, and fills each.</summary>
	public void SortBasedOnScrollMovement()
	{
		mChildren.Clear();
		for (int i = 0; i < transform.childCount; ++i) mChildren.Add(transform.GetChild(i));
		if (mHorizontal) mChildren.Sort((a, b) => a.localPosition.x.CompareTo(b.localPosition.x));
		else mChildren.Sort((a, b) => b.localPosition.y.CompareTo(a.localPosition.y));
		for (int i = 0; i < mChildren.Count; ++i)
		{
			Transform t = mChildren[i];
			t.localPosition = mHorizontal ? new Vector3(i * itemSize, 0f, 0f) : new Vector3(0f, -i * itemSize, 0f);
			UpdateItem(t, i);
		}
	}

	/// <summary>Moves the children that left the row around the clip's centre to its other end.</summary>
	public void WrapContent()
	{
		if (mPanel == null || mChildren.Count == 0) return;
		float extents = itemSize * mChildren.Count * 0.5f;
		Vector4 cr = mPanel.finalClipRegion;
		Vector3 centre = transform.InverseTransformPoint(mPanel.transform.TransformPoint(new Vector3(cr.x, cr.y, 0f)));
		for (int i = 0; i < mChildren.Count; ++i)
		{
			Transform t = mChildren[i];
			Vector3 pos = t.localPosition;
			float d = mHorizontal ? pos.x - centre.x : pos.y - centre.y;
			float shift = d < -extents ? extents * 2f : d > extents ? -extents * 2f : 0f;
			if (shift == 0f) continue;
			if (mHorizontal) pos.x += shift;
			else pos.y += shift;
			t.localPosition = pos;
			UpdateItem(t, i);
		}
	}

	void UpdateItem(Transform item, int index)
	{
		if (onInitializeItem == null) return;
		Vector3 pos = item.localPosition;
		int realIndex = Mathf.RoundToInt((mHorizontal ? pos.x : -pos.y) / itemSize);
		if (minIndex != maxIndex && (realIndex < minIndex || realIndex > maxIndex)) realIndex = -1;
		onInitializeItem(item.gameObject, index, realIndex);
	}
}

// Stand-in for NGUI 3.x: UIGrid, lays its (active) children out in cells of cellWidth x cellHeight,
// left to right and top down from its origin (or top down first, with the vertical arrangement),
// maxPerLine to a line (0: one line), in the order sorting gives; then calls onReposition.
using System.Collections.Generic;
using UnityEngine;

public class UIGrid : MonoBehaviour
{
	public delegate void OnReposition();

	public enum Arrangement
	{
		Horizontal,
		Vertical,
	}

	public enum Sorting
	{
		None,
		Alphabetic,
		Horizontal,
		Vertical,
		Custom,
	}

	public Arrangement arrangement = Arrangement.Horizontal;
	public Sorting sorting = Sorting.None;
	public int maxPerLine = 0;
	public float cellWidth = 200f;
	public float cellHeight = 200f;
	public bool hideInactive = true;
	/// <summary>Lays the grid out again on its next update.</summary>
	public bool repositionNow = false;
	public OnReposition onReposition;
	/// <summary>The order of the children when sorting is Custom.</summary>
	public System.Comparison<Transform> onCustomSort;

	/// <summary>The children in grid order (inactive ones left out when hideInactive).</summary>
	public List<Transform> GetChildList()
	{
		Transform myTrans = transform;
		List<Transform> list = new List<Transform>();
		for (int i = 0; i < myTrans.childCount; ++i)
		{
			Transform t = myTrans.GetChild(i);
			if (!hideInactive || t.gameObject.activeSelf) list.Add(t);
		}
		if (sorting == Sorting.Alphabetic) list.Sort((a, b) => string.CompareOrdinal(a.name, b.name));
		else if (sorting == Sorting.Horizontal) list.Sort((a, b) => a.localPosition.x.CompareTo(b.localPosition.x));
		else if (sorting == Sorting.Vertical) list.Sort((a, b) => b.localPosition.y.CompareTo(a.localPosition.y));
		else if (sorting == Sorting.Custom && onCustomSort != null) list.Sort(onCustomSort);
		return list;
	}

	/// <summary>Takes the child out of the grid (detaches it) and lays out the rest; false when it is not in the grid.</summary>
	public bool RemoveChild(Transform t)
	{
		if (!GetChildList().Contains(t)) return false;
		t.parent = null;
		Reposition();
		return true;
	}

	public void Reposition()
	{
		repositionNow = false;
		List<Transform> list = GetChildList();
		for (int i = 0; i < list.Count; ++i)
		{
			int along = maxPerLine > 0 ? i % maxPerLine : i;
			int across = maxPerLine > 0 ? i / maxPerLine : 0;
			int col = arrangement == Arrangement.Horizontal ? along : across;
			int row = arrangement == Arrangement.Horizontal ? across : along;
			Transform t = list[i];
			t.localPosition = new Vector3(cellWidth * col, -cellHeight * row, t.localPosition.z);
		}
		if (onReposition != null) onReposition();
	}

	void Start() { Reposition(); }

	void Update()
	{
		if (repositionNow) Reposition();
	}
}

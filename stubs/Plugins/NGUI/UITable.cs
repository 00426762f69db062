// Stand-in for NGUI 3.x: UITable, lays its (active) children out in a table: each child's size is
// the box around its widgets, a column is as wide as its widest cell and a row as high as its
// highest, padding surrounds every cell; columns cells to a row (0: one row), top down.
using System.Collections.Generic;
using UnityEngine;

public class UITable : MonoBehaviour
{
	public enum Sorting
	{
		None,
		Alphabetic,
		Horizontal,
		Vertical,
		Custom,
	}

	public int columns = 0;
	public Sorting sorting = Sorting.None;
	public bool hideInactive = true;
	public Vector2 padding = Vector2.zero;
	/// <summary>Lays the table out again on its next update.</summary>
	public bool repositionNow = false;
	/// <summary>The order of the children when sorting is Custom.</summary>
	public System.Comparison<Transform> onCustomSort;

	List<Transform> GetChildList()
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

	public void Reposition()
	{
		repositionNow = false;
		List<Transform> list = GetChildList();
		int cols = columns > 0 ? columns : Mathf.Max(list.Count, 1);
		int rows = (list.Count + cols - 1) / cols;
		Bounds[] cells = new Bounds[list.Count];
		float[] colWidth = new float[cols];
		float[] rowHeight = new float[rows];
		for (int i = 0; i < list.Count; ++i)
		{
			Transform t = list[i];
			cells[i] = NGUIMath.CalculateRelativeWidgetBounds(t, !hideInactive);
			Vector3 s = t.localScale;
			Vector3 c = cells[i].center, z = cells[i].size;
			cells[i] = new Bounds(new Vector3(c.x * s.x, c.y * s.y, c.z * s.z), new Vector3(Mathf.Abs(z.x * s.x), Mathf.Abs(z.y * s.y), Mathf.Abs(z.z * s.z)));
			colWidth[i % cols] = Mathf.Max(colWidth[i % cols], cells[i].size.x);
			rowHeight[i / cols] = Mathf.Max(rowHeight[i / cols], cells[i].size.y);
		}
		for (int i = 0; i < list.Count; ++i)
		{
			int col = i % cols, row = i / cols;
			float x = padding.x, y = padding.y;
			for (int c = 0; c < col; ++c) x += colWidth[c] + padding.x * 2f;
			for (int r = 0; r < row; ++r) y += rowHeight[r] + padding.y * 2f;
			Transform t = list[i];
			t.localPosition = new Vector3(x - cells[i].min.x, -y - cells[i].max.y, t.localPosition.z);
		}
	}

	void Start() { Reposition(); }

	void LateUpdate()
	{
		if (repositionNow) Reposition();
	}
}

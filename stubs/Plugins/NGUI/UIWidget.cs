// Stand-in for NGUI 3.x: UIWidget, a rectangle of width x height around its pivot, with colour,
// depth and an optional box collider that follows its size. Nothing is drawn.
using UnityEngine;

public class UIWidget : UIRect
{
	public enum Pivot
	{
		TopLeft,
		Top,
		TopRight,
		Left,
		Center,
		Right,
		BottomLeft,
		Bottom,
		BottomRight,
	}

	[SerializeField] protected Color mColor = Color.white;
	[SerializeField] protected Pivot mPivot = Pivot.Center;
	[SerializeField] protected int mWidth = 100;
	[SerializeField] protected int mHeight = 100;
	[SerializeField] protected int mDepth = 0;

	public bool autoResizeBoxCollider = false;

	protected bool mChanged = true;

	public Color color
	{
		get { return mColor; }
		set
		{
			if (mColor != value)
			{
				mColor = value;
				mChanged = true;
			}
		}
	}

	public float alpha
	{
		get { return mColor.a; }
		set
		{
			Color c = mColor;
			c.a = value;
			color = c;
		}
	}

	public int depth
	{
		get { return mDepth; }
		set { mDepth = value; }
	}

	public Pivot pivot
	{
		get { return mPivot; }
		set
		{
			if (mPivot != value)
			{
				mPivot = value;
				MarkAsChanged();
			}
		}
	}

	public Vector2 pivotOffset { get { return NGUIMath.GetPivotOffset(mPivot); } }

	public int width
	{
		get { return mWidth; }
		set { SetSize(value, mHeight); }
	}

	public int height
	{
		get { return mHeight; }
		set { SetSize(mWidth, value); }
	}

	public Vector2 localSize { get { return new Vector2(mWidth, mHeight); } }

	/// <summary>Corners around the pivot in the widget's own space: bottom-left, top-left, top-right, bottom-right.</summary>
	public Vector3[] localCorners
	{
		get
		{
			Vector2 po = pivotOffset;
			float x0 = -po.x * mWidth, y0 = -po.y * mHeight;
			float x1 = x0 + mWidth, y1 = y0 + mHeight;
			return new Vector3[] { new Vector3(x0, y0), new Vector3(x0, y1), new Vector3(x1, y1), new Vector3(x1, y0) };
		}
	}

	public override Vector3[] worldCorners
	{
		get
		{
			Vector3[] c = localCorners;
			Transform t = cachedTransform;
			for (int i = 0; i < 4; ++i) c[i] = t.TransformPoint(c[i]);
			return c;
		}
	}

	protected virtual void SetSize(int w, int h)
	{
		w = Mathf.Max(w, 2);
		h = Mathf.Max(h, 2);
		if (w == mWidth && h == mHeight) return;
		mWidth = w;
		mHeight = h;
		MarkAsChanged();
		if (autoResizeBoxCollider) ResizeCollider();
	}

	/// <summary>Places the rectangle: x, y is its bottom-left corner in the parent's space.</summary>
	public void SetRect(float x, float y, float width, float height)
	{
		Vector2 po = pivotOffset;
		float fx = Mathf.Floor(x + 0.5f), fy = Mathf.Floor(y + 0.5f);
		float fw = Mathf.Floor(width + 0.5f), fh = Mathf.Floor(height + 0.5f);
		Transform t = cachedTransform;
		t.localPosition = new Vector3(fx + po.x * fw, fy + po.y * fh, t.localPosition.z);
		SetSize((int)fw, (int)fh);
	}

	/// <summary>Fits the box collider to the widget's rectangle.</summary>
	public void ResizeCollider()
	{
		BoxCollider box = GetComponent<BoxCollider>();
		if (box == null) return;
		Vector2 po = pivotOffset;
		box.center = new Vector3((0.5f - po.x) * mWidth, (0.5f - po.y) * mHeight, box.center.z);
		box.size = new Vector3(mWidth, mHeight, box.size.z);
	}

	/// <summary>Snaps the widget to whole pixels; sprites and textures also take their image's size.</summary>
	public virtual void MakePixelPerfect()
	{
		Transform t = cachedTransform;
		Vector3 pos = t.localPosition;
		t.localPosition = new Vector3(Mathf.Round(pos.x), Mathf.Round(pos.y), Mathf.Round(pos.z));
		Vector3 ls = t.localScale;
		t.localScale = new Vector3(Mathf.Sign(ls.x), Mathf.Sign(ls.y), 1f);
	}

	/// <summary>Marks the widget as needing its content worked out again.</summary>
	public virtual void MarkAsChanged() { mChanged = true; }

	protected override void OnAnchor()
	{
		Transform t = cachedTransform;
		Vector3 pos = t.localPosition;
		Vector2 po = pivotOffset;
		float lt = pos.x - po.x * mWidth, rt = lt + mWidth;
		float bt = pos.y - po.y * mHeight, tp = bt + mHeight;
		if (leftAnchor.target != null) lt = GetAnchorValue(leftAnchor, 0);
		if (rightAnchor.target != null) rt = GetAnchorValue(rightAnchor, 0);
		if (bottomAnchor.target != null) bt = GetAnchorValue(bottomAnchor, 1);
		if (topAnchor.target != null) tp = GetAnchorValue(topAnchor, 1);
		SetRect(lt, bt, rt - lt, tp - bt);
	}
}

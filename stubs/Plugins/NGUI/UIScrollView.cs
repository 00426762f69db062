// Stand-in for NGUI 3.x: UIScrollView, content under a clipping panel that the touch drags. Moving
// the content moves the panel's transform and shifts its clipOffset back, so the clip stays put.
// After a drag the content springs back inside the clip. The game's additions are here too: the
// static ms_bDragable switch for every scroll view and onCustomConstraint, which replaces the
// default constrain offset.
using UnityEngine;

[RequireComponent(typeof(UIPanel))]
public class UIScrollView : MonoBehaviour
{
	public enum Movement
	{
		Horizontal,
		Vertical,
		Unrestricted,
	}

	public delegate void OnDragNotification();

	public delegate Vector3 OnCustomConstraint(Bounds b);

	/// <summary>While false no scroll view follows drags (set by the game around its own gestures).</summary>
	public static bool ms_bDragable = true;

	public Movement movement = Movement.Horizontal;

	public OnDragNotification onDragStarted;
	public OnDragNotification onDragFinished;
	public OnDragNotification onStoppedMoving;

	/// <summary>When set, gives the offset that brings the content (bounds) back, instead of the panel's constrain offset.</summary>
	public OnCustomConstraint onCustomConstraint;

	UIPanel mPanel;
	bool mPressed;
	bool mDragStarted;

	public UIPanel panel
	{
		get
		{
			if (mPanel == null) mPanel = GetComponent<UIPanel>();
			return mPanel;
		}
	}

	/// <summary>The box around the content's widgets, in the scroll view's space.</summary>
	public Bounds bounds { get { return NGUIMath.CalculateRelativeWidgetBounds(transform, transform, false); } }

	public bool isDragging { get { return mPressed && mDragStarted; } }

	Vector3 Filter(Vector3 v)
	{
		if (movement == Movement.Horizontal) v.y = 0f;
		else if (movement == Movement.Vertical) v.x = 0f;
		v.z = 0f;
		return v;
	}

	/// <summary>Moves the content by relative (scroll view space).</summary>
	public void MoveRelative(Vector3 relative)
	{
		transform.localPosition += relative;
		Vector2 co = panel.clipOffset;
		panel.clipOffset = new Vector2(co.x - relative.x, co.y - relative.y);
	}

	/// <summary>
	/// Scrolls to a relative place: x 0 shows the content's left edge, 1 its right; y 0 its top, 1
	/// its bottom. Content smaller than the clip aligns to the left and top.
	/// </summary>
	public void SetDragAmount(float x, float y, bool updateScrollbars)
	{
		Bounds b = bounds;
		if (b.size.x == 0f && b.size.y == 0f) return;
		Vector4 cr = panel.finalClipRegion;
		float hx = cr.z * 0.5f, hy = cr.w * 0.5f;
		float left = b.min.x + hx, right = Mathf.Max(left, b.max.x - hx);
		float top = b.max.y - hy, bottom = Mathf.Min(top, b.min.y + hy);
		float cx = left + (right - left) * Mathf.Clamp01(x);
		float cy = top + (bottom - top) * Mathf.Clamp01(y);
		MoveRelative(Filter(new Vector3(cr.x - cx, cr.y - cy)));
	}

	/// <summary>Back to the start: the content's top-left corner in the clip's top-left corner.</summary>
	public void ResetPosition()
	{
		SpringPanel sp = GetComponent<SpringPanel>();
		if (sp != null) sp.enabled = false;
		SetDragAmount(0f, 0f, false);
	}

	/// <summary>
	/// Brings the content back inside the clip: at once, or by a spring that ends in onStoppedMoving.
	/// False when it was inside already.
	/// </summary>
	public bool RestrictWithinBounds(bool instant)
	{
		Bounds b = bounds;
		Vector3 constraint = onCustomConstraint != null ? onCustomConstraint(b) : panel.CalculateConstrainOffset(b.min, b.max);
		constraint = Filter(constraint);
		if (constraint.magnitude <= 0.1f) return false;
		if (instant)
		{
			MoveRelative(constraint);
			return true;
		}
		SpringPanel sp = SpringPanel.Begin(gameObject, transform.localPosition + constraint, 13f);
		sp.onFinished = StoppedMoving;
		return true;
	}

	void StoppedMoving()
	{
		if (onStoppedMoving != null) onStoppedMoving();
	}

	/// <summary>A touch went down (true) or up (false) on the content.</summary>
	public void Press(bool pressed)
	{
		if (pressed)
		{
			SpringPanel sp = GetComponent<SpringPanel>();
			if (sp != null) sp.enabled = false;
			mPressed = true;
			mDragStarted = false;
			return;
		}
		bool dragged = mDragStarted;
		mPressed = false;
		mDragStarted = false;
		if (dragged && onDragFinished != null) onDragFinished();
		if (!RestrictWithinBounds(false) && dragged) StoppedMoving();
	}

	/// <summary>Moves the content with the current touch's movement since the last event.</summary>
	public void Drag()
	{
		if (!ms_bDragable || !enabled || UICamera.currentTouch == null) return;
		if (!mDragStarted)
		{
			mDragStarted = true;
			if (onDragStarted != null) onDragStarted();
		}
		UIRoot root = NGUITools.FindInParents<UIRoot>(gameObject);
		float scale = root != null ? root.pixelSizeAdjustment : 1f;
		Vector2 d = UICamera.currentTouch.delta;
		MoveRelative(Filter(new Vector3(d.x * scale, d.y * scale)));
	}
}

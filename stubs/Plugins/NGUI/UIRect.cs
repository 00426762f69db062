// Stand-in for NGUI 3.x: UIRect, the base of widgets and panels, with its four side anchors. An
// anchored side follows its target's side: target edge (lerped by relative) plus absolute pixels.
using UnityEngine;

public abstract class UIRect : MonoBehaviour
{
	[System.Serializable]
	public class AnchorPoint
	{
		public Transform target;
		public float relative = 0f;
		public int absolute = 0;
		[System.NonSerialized] public UIRect rect;

		public AnchorPoint() { }

		public AnchorPoint(float relative) { this.relative = relative; }
	}

	public AnchorPoint leftAnchor = new AnchorPoint(0f);
	public AnchorPoint rightAnchor = new AnchorPoint(1f);
	public AnchorPoint bottomAnchor = new AnchorPoint(0f);
	public AnchorPoint topAnchor = new AnchorPoint(1f);

	Transform mTrans;

	public Transform cachedTransform
	{
		get
		{
			if (mTrans == null) mTrans = transform;
			return mTrans;
		}
	}

	public bool isAnchored
	{
		get { return leftAnchor.target != null || rightAnchor.target != null || bottomAnchor.target != null || topAnchor.target != null; }
	}

	/// <summary>The rectangle's corners in world space: bottom-left, top-left, top-right, bottom-right.</summary>
	public abstract Vector3[] worldCorners { get; }

	/// <summary>Finds again the rect (widget or panel) on each anchor's target.</summary>
	public void ResetAnchors()
	{
		foreach (AnchorPoint ap in new AnchorPoint[] { leftAnchor, rightAnchor, bottomAnchor, topAnchor })
			ap.rect = ap.target != null ? ap.target.GetComponent<UIRect>() : null;
	}

	/// <summary>Moves the anchored sides to their targets now.</summary>
	public void UpdateAnchors()
	{
		if (isAnchored) OnAnchor();
	}

	public void ResetAndUpdateAnchors()
	{
		ResetAnchors();
		UpdateAnchors();
	}

	/// <summary>Where the anchor puts its side, along one axis (0 = x, 1 = y) of the parent's space.</summary>
	protected float GetAnchorValue(AnchorPoint ap, int axis)
	{
		Transform parent = cachedTransform.parent;
		float lo, hi;
		if (ap.rect == null && ap.target != null) ap.rect = ap.target.GetComponent<UIRect>();
		if (ap.rect != null)
		{
			Vector3[] wc = ap.rect.worldCorners;
			Vector3 bl = parent != null ? parent.InverseTransformPoint(wc[0]) : wc[0];
			Vector3 tr = parent != null ? parent.InverseTransformPoint(wc[2]) : wc[2];
			lo = axis == 0 ? bl.x : bl.y;
			hi = axis == 0 ? tr.x : tr.y;
		}
		else
		{
			Vector3 p = parent != null ? parent.InverseTransformPoint(ap.target.position) : ap.target.position;
			lo = hi = axis == 0 ? p.x : p.y;
		}
		return lo + (hi - lo) * ap.relative + ap.absolute;
	}

	protected abstract void OnAnchor();

	protected virtual void Update()
	{
		if (isAnchored) OnAnchor();
	}
}

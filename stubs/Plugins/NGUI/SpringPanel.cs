// Stand-in for NGUI 3.x: SpringPanel, moves a panel (and its scroll view content) to a target
// position with an easing that slows down near it, keeping the clip in place; then it stops.
using UnityEngine;

[RequireComponent(typeof(UIPanel))]
public class SpringPanel : MonoBehaviour
{
	public delegate void OnFinished();

	public Vector3 target = Vector3.zero;
	public float strength = 10f;
	public OnFinished onFinished;

	UIPanel mPanel;
	UIScrollView mDrag;

	/// <summary>Starts (or retargets) the spring on the panel's object.</summary>
	public static SpringPanel Begin(GameObject go, Vector3 pos, float strength)
	{
		SpringPanel sp = go.GetComponent<SpringPanel>();
		if (sp == null) sp = go.AddComponent<SpringPanel>();
		sp.target = pos;
		sp.strength = strength;
		sp.onFinished = null;
		sp.enabled = true;
		return sp;
	}

	void Update()
	{
		if (mPanel == null) mPanel = GetComponent<UIPanel>();
		if (mDrag == null) mDrag = GetComponent<UIScrollView>();
		Vector3 before = transform.localPosition;
		float k = 1f - (float)System.Math.Exp(-strength * RealTime.deltaTime);
		Vector3 after = before + (target - before) * k;
		bool done = (target - after).magnitude < 0.01f;
		if (done) after = target;
		Vector3 offset = after - before;
		if (mDrag != null) mDrag.MoveRelative(offset);
		else
		{
			transform.localPosition = after;
			Vector2 co = mPanel.clipOffset;
			mPanel.clipOffset = new Vector2(co.x - offset.x, co.y - offset.y);
		}
		if (done)
		{
			enabled = false;
			if (onFinished != null) onFinished();
		}
	}
}

// Stand-in for NGUI 3.x: UICamera, the UI's pointer state: the selected object (changing it sends
// OnSelect), the pointers, and the ray through each UI camera that finds the collider under a
// screen point. The engine stand-in has no pointer input, so the UI events themselves (OnClick,
// OnPress, OnDrag...) reach widgets by SendMessage. HasTips is the game's own addition: whether one
// of its tooltips is showing.
using System.Collections.Generic;
using UnityEngine;

[RequireComponent(typeof(Camera))]
public class UICamera : MonoBehaviour
{
	/// <summary>One pointer: its last movement, what it is over and what it drags.</summary>
	public class MouseOrTouch
	{
		public Vector2 delta;
		public GameObject current;
		public GameObject dragged;
		public bool dragStarted;

		/// <summary>True when the pointer is over an object of an NGUI UI (under a UIRoot).</summary>
		public bool isOverUI
		{
			get { return current != null && current != fallThrough && NGUITools.FindInParents<UIRoot>(current) != null; }
		}
	}

	public static List<UICamera> list = new List<UICamera>();

	/// <summary>Gets the events that hit nothing.</summary>
	public static GameObject fallThrough;
	public static RaycastHit lastHit;
	public static Vector2 lastEventPosition = Vector2.zero;
	/// <summary>The pointer whose event is being handled (UIScrollView.Drag follows its delta).</summary>
	public static MouseOrTouch currentTouch;
	public static GameObject tooltipObject;
	public static bool HasTips = false;

	public bool longPressTooltip = false;
	public float tooltipDelay = 1f;

	static Dictionary<int, MouseOrTouch> mTouches = new Dictionary<int, MouseOrTouch>();
	static GameObject mSelected;

	public static Camera mainCamera
	{
		get { return list.Count > 0 ? list[0].GetComponent<Camera>() : null; }
	}

	/// <summary>The selected object; changing it sends OnSelect(false) to the old one and OnSelect(true) to the new one.</summary>
	public static GameObject selectedObject
	{
		get { return mSelected; }
		set
		{
			if (mSelected == value) return;
			GameObject old = mSelected;
			mSelected = value;
			Notify(old, "OnSelect", false);
			Notify(value, "OnSelect", true);
		}
	}

	/// <summary>Whether the mouse is over the UI.</summary>
	public static bool isOverUI { get { return GetTouch(-1).isOverUI; } }

	/// <summary>The pointer with that id (-1 the left mouse button, 0 and up touches); made on first use.</summary>
	public static MouseOrTouch GetTouch(int id)
	{
		MouseOrTouch t;
		if (!mTouches.TryGetValue(id, out t))
		{
			t = new MouseOrTouch();
			mTouches[id] = t;
		}
		return t;
	}

	/// <summary>Casts a ray through each UI camera at the screen point; true and lastHit set when one hits a collider.</summary>
	public static bool Raycast(Vector3 inPos)
	{
		foreach (UICamera uc in list)
		{
			if (uc == null || !uc.enabled || !uc.gameObject.activeInHierarchy) continue;
			Camera cam = uc.GetComponent<Camera>();
			if (cam == null) continue;
			RaycastHit hit;
			if (Physics.Raycast(cam.ScreenPointToRay(inPos), out hit, float.PositiveInfinity, cam.cullingMask))
			{
				lastHit = hit;
				return true;
			}
		}
		return false;
	}

	static void Notify(GameObject go, string funcName, object obj)
	{
		if (go != null && go.activeInHierarchy) go.SendMessage(funcName, obj, SendMessageOptions.DontRequireReceiver);
	}

	void Awake() { list.Add(this); }

	void OnDestroy() { list.Remove(this); }
}

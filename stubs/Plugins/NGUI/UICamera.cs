// Stand-in for NGUI 3.x: UICamera, turns the left mouse button into UI events on the collider
// under the pointer (OnPress, OnClick, OnDragStart/OnDrag/OnDragOut/OnDragEnd, OnSelect, and after
// tooltipDelay seconds of holding OnLongPress, plus OnTooltip when longPressTooltip is on), sent by
// SendMessage. The pointer's object comes from a physics ray through each UI camera. HasTips is the
// game's own addition: whether one of its tooltips is showing.
using System.Collections.Generic;
using UnityEngine;

[RequireComponent(typeof(Camera))]
public class UICamera : MonoBehaviour
{
	/// <summary>One pointer: where it is, what it is over, pressed and dragging.</summary>
	public class MouseOrTouch
	{
		public Vector2 pos;
		public Vector2 delta;
		public Vector2 totalDelta;
		public GameObject current;
		public GameObject pressed;
		public GameObject dragged;
		public float pressTime;
		public bool dragStarted;
		public bool longPressed;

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
	public static MouseOrTouch currentTouch;
	public static GameObject tooltipObject;
	public static bool HasTips = false;

	public bool longPressTooltip = false;
	public float tooltipDelay = 1f;

	/// <summary>Pointer movement in pixels before a press becomes a drag.</summary>
	const float dragThreshold = 5f;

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

	static GameObject ObjectAt(Vector2 pos)
	{
		return Raycast(pos) && lastHit.collider != null ? lastHit.collider.gameObject : fallThrough;
	}

	static void Notify(GameObject go, string funcName, object obj)
	{
		if (go != null && go.activeInHierarchy) go.SendMessage(funcName, obj, SendMessageOptions.DontRequireReceiver);
	}

	static void Notify(GameObject go, string funcName)
	{
		if (go != null && go.activeInHierarchy) go.SendMessage(funcName, SendMessageOptions.DontRequireReceiver);
	}

	void Awake() { list.Add(this); }

	void OnDestroy() { list.Remove(this); }

	void Update()
	{
		if (list.Count == 0 || list[0] != this) return;
		MouseOrTouch t = GetTouch(-1);
		currentTouch = t;
		Vector2 pos = Input.mousePosition;
		t.delta = pos - t.pos;
		t.pos = pos;
		GameObject over = ObjectAt(pos);
		if (t.dragStarted && t.current != over) Notify(t.current, "OnDragOut", t.dragged);
		t.current = over;

		if (Input.GetMouseButtonDown(0))
		{
			lastEventPosition = pos;
			t.pressed = over;
			t.dragged = null;
			t.dragStarted = false;
			t.longPressed = false;
			t.totalDelta = Vector2.zero;
			t.pressTime = RealTime.time;
			Notify(t.pressed, "OnPress", true);
			selectedObject = t.pressed;
		}
		else if (Input.GetMouseButton(0) && t.pressed != null)
		{
			if (t.delta != Vector2.zero)
			{
				lastEventPosition = pos;
				t.totalDelta += t.delta;
				if (!t.dragStarted && t.totalDelta.magnitude > dragThreshold)
				{
					t.dragStarted = true;
					t.dragged = t.pressed;
					Notify(t.dragged, "OnDragStart");
				}
				if (t.dragStarted) Notify(t.dragged, "OnDrag", t.delta);
			}
			if (!t.dragStarted && !t.longPressed && RealTime.time - t.pressTime >= tooltipDelay)
			{
				t.longPressed = true;
				Notify(t.pressed, "OnLongPress");
				if (longPressTooltip)
				{
					tooltipObject = t.pressed;
					Notify(tooltipObject, "OnTooltip", true);
				}
			}
		}

		if (Input.GetMouseButtonUp(0) && t.pressed != null)
		{
			lastEventPosition = pos;
			GameObject pressed = t.pressed;
			t.pressed = null;
			Notify(pressed, "OnPress", false);
			if (tooltipObject != null)
			{
				Notify(tooltipObject, "OnTooltip", false);
				tooltipObject = null;
			}
			if (t.dragStarted) Notify(t.dragged, "OnDragEnd");
			else if (!t.longPressed && over == pressed) Notify(pressed, "OnClick");
			t.dragStarted = false;
			t.dragged = null;
		}
	}
}

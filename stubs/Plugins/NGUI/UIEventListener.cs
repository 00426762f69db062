// Stand-in for NGUI 3.x: UIEventListener, a component that turns the UI event messages an object
// receives (by SendMessage: OnClick, OnPress, OnLongPress...) into delegate calls, with a free parameter slot. The
// game's additions are here too: onLongPress, and DefaultClickSound/DefaultClickSoundVolume, the
// click sound played for listeners on objects without their own UIPlaySound.
using UnityEngine;

public class UIEventListener : MonoBehaviour
{
	public delegate void VoidDelegate(GameObject go);
	public delegate void BoolDelegate(GameObject go, bool state);
	public delegate void VectorDelegate(GameObject go, Vector2 delta);

	public static AudioClip DefaultClickSound;
	public static float DefaultClickSoundVolume = 1f;

	public object parameter;

	public VoidDelegate onClick;
	public VoidDelegate onLongPress;
	public BoolDelegate onPress;
	public BoolDelegate onSelect;
	public BoolDelegate onTooltip;
	public VoidDelegate onDragStart;
	public VectorDelegate onDrag;
	public VoidDelegate onDragOut;
	public VoidDelegate onDragEnd;

	/// <summary>The listener of the object, added on first use.</summary>
	public static UIEventListener Get(GameObject go)
	{
		UIEventListener listener = go.GetComponent<UIEventListener>();
		if (listener == null) listener = go.AddComponent<UIEventListener>();
		return listener;
	}

	bool isColliderEnabled
	{
		get
		{
			Collider c = GetComponent<Collider>();
			return c == null || c.enabled;
		}
	}

	void OnClick()
	{
		if (!isColliderEnabled || onClick == null) return;
		if (DefaultClickSound != null && GetComponent<UIPlaySound>() == null)
			NGUITools.PlaySound(DefaultClickSound, DefaultClickSoundVolume);
		onClick(gameObject);
	}

	void OnLongPress() { if (isColliderEnabled && onLongPress != null) onLongPress(gameObject); }
	void OnPress(bool isPressed) { if (isColliderEnabled && onPress != null) onPress(gameObject, isPressed); }
	void OnSelect(bool selected) { if (isColliderEnabled && onSelect != null) onSelect(gameObject, selected); }
	void OnTooltip(bool show) { if (isColliderEnabled && onTooltip != null) onTooltip(gameObject, show); }
	void OnDragStart() { if (onDragStart != null) onDragStart(gameObject); }
	void OnDrag(Vector2 delta) { if (onDrag != null) onDrag(gameObject, delta); }
	void OnDragOut(GameObject draggedObject) { if (onDragOut != null) onDragOut(gameObject); }
	void OnDragEnd() { if (onDragEnd != null) onDragEnd(gameObject); }
}

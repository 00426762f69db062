// Stand-in for NGUI 3.x: UIToggle, a check box or (with a group number) one option of a radio
// group. A click flips it; turning one option of a group on turns the others off. Each change runs
// onChange with UIToggle.current set, and shows or hides activeSprite.
using System.Collections.Generic;
using UnityEngine;

public class UIToggle : MonoBehaviour
{
	public delegate bool Validate(bool choice);

	/// <summary>The enabled toggles.</summary>
	public static List<UIToggle> list = new List<UIToggle>();

	/// <summary>The toggle whose onChange list is running.</summary>
	public static UIToggle current;

	/// <summary>Radio group number; 0 for a free check box.</summary>
	public int group = 0;
	public UIWidget activeSprite;
	public bool startsActive = false;
	public bool optionCanBeNone = false;
	public bool instantTween = false;
	public List<EventDelegate> onChange = new List<EventDelegate>();

	/// <summary>May refuse a change: called with the new state, which is kept only when it answers true.</summary>
	public Validate validator;

	[SerializeField] bool mIsSet;
	[SerializeField] bool mIsActive;

	public bool value
	{
		get { return mIsSet ? mIsActive : startsActive; }
		set { Set(value); }
	}

	public void Set(bool state)
	{
		if (value == state) return;
		if (validator != null && !validator(state)) return;
		mIsSet = true;
		mIsActive = state;

		if (state && group != 0)
		{
			foreach (UIToggle other in list.ToArray())
				if (other != this && other.group == group && other.value) other.Set(false);
		}
		if (activeSprite != null) activeSprite.alpha = state ? 1f : 0f;

		UIToggle prev = current;
		current = this;
		EventDelegate.Execute(onChange);
		current = prev;
	}

	void OnEnable() { list.Add(this); }

	void OnDisable() { list.Remove(this); }

	void Start()
	{
		if (activeSprite != null) activeSprite.alpha = value ? 1f : 0f;
	}

	void OnClick()
	{
		if (!enabled) return;
		Collider c = GetComponent<Collider>();
		if (c != null && !c.enabled) return;
		// An option of a group that must keep one option on stays on when clicked again.
		if (group != 0 && value && !optionCanBeNone) return;
		value = !value;
	}
}

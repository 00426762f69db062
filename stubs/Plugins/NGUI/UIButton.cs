// Stand-in for NGUI 3.x: UIButton, runs its onClick list when clicked while enabled (UIButton.current
// is the button during the calls) and shows the normal or pressed sprite on its target sprite.
// Enabled means its collider is enabled.
using System.Collections.Generic;
using UnityEngine;

public class UIButton : MonoBehaviour
{
	/// <summary>The button whose onClick list is running.</summary>
	public static UIButton current;

	/// <summary>The object whose sprite shows the button's state; the button's own object when not set.</summary>
	public GameObject tweenTarget;

	public List<EventDelegate> onClick = new List<EventDelegate>();

	[SerializeField] string mNormalSprite;
	[SerializeField] string mHoverSprite;
	[SerializeField] string mPressedSprite;

	bool mPressed;

	UISprite targetSprite
	{
		get { return (tweenTarget != null ? tweenTarget : gameObject).GetComponent<UISprite>(); }
	}

	public string normalSprite
	{
		get
		{
			if (mNormalSprite == null && targetSprite != null) mNormalSprite = targetSprite.spriteName;
			return mNormalSprite;
		}
		set
		{
			mNormalSprite = value;
			if (!mPressed) SetSprite(value);
		}
	}

	public string hoverSprite
	{
		get { return mHoverSprite; }
		set { mHoverSprite = value; }
	}

	public string pressedSprite
	{
		get { return mPressedSprite; }
		set
		{
			mPressedSprite = value;
			if (mPressed) SetSprite(value);
		}
	}

	/// <summary>Whether the button takes clicks: the component and its collider (if any) are enabled.</summary>
	public bool isEnabled
	{
		get
		{
			if (!enabled) return false;
			Collider c = GetComponent<Collider>();
			return c == null || c.enabled;
		}
		set
		{
			if (isEnabled == value) return;
			Collider c = GetComponent<Collider>();
			if (c != null) c.enabled = value;
			else enabled = value;
			mPressed = false;
			SetSprite(normalSprite);
		}
	}

	void SetSprite(string sp)
	{
		UISprite s = targetSprite;
		if (s != null && !string.IsNullOrEmpty(sp)) s.spriteName = sp;
	}

	void OnPress(bool isPressed)
	{
		if (!isEnabled) return;
		string normal = normalSprite;
		mPressed = isPressed;
		SetSprite(isPressed ? mPressedSprite : normal);
	}

	void OnClick()
	{
		if (current != null || !isEnabled) return;
		current = this;
		try { EventDelegate.Execute(onClick); }
		finally { current = null; }
	}
}

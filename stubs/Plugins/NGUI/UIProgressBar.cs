// Stand-in for NGUI 3.x: UIProgressBar (and UISlider, UIScrollBar below), a value from 0 to 1; each
// change runs onChange with UIProgressBar.current set and fills the foreground sprite that far.
using System.Collections.Generic;
using UnityEngine;

public class UIProgressBar : MonoBehaviour
{
	/// <summary>The bar whose onChange list is running.</summary>
	public static UIProgressBar current;

	/// <summary>The sprite that shows the value (its fill amount follows it).</summary>
	public UIWidget foregroundWidget;
	public List<EventDelegate> onChange = new List<EventDelegate>();

	[SerializeField] protected float mValue = 1f;

	public float value
	{
		get { return mValue; }
		set
		{
			float val = Mathf.Clamp01(value);
			if (mValue == val) return;
			mValue = val;
			ShowValue();
			UIProgressBar prev = current;
			current = this;
			EventDelegate.Execute(onChange);
			current = prev;
		}
	}

	void Start() { ShowValue(); }

	void ShowValue()
	{
		UIBasicSprite sprite = foregroundWidget as UIBasicSprite;
		if (sprite != null) sprite.fillAmount = mValue;
	}
}

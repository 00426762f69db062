// Stand-in for NGUI 3.x: UISlider, a progress bar the touch sets (state and events as UIProgressBar):
// pressed, it follows the touch's drag along its foreground widget, left to right, as a scroll view
// follows it (a drag the bar's width long goes from 0 to 1).
using UnityEngine;

public class UISlider : UIProgressBar
{
	bool mPressed;

	void OnPress(bool pressed)
	{
		mPressed = pressed && enabled;
	}

	void OnDrag(Vector2 delta)
	{
		if (!mPressed || foregroundWidget == null || UICamera.currentTouch == null) return;
		UIRoot root = NGUITools.FindInParents<UIRoot>(gameObject);
		float scale = root != null ? root.pixelSizeAdjustment : 1f;
		value += UICamera.currentTouch.delta.x * scale / foregroundWidget.width;
	}
}

// Stand-in for NGUI 3.x: UIRoot, the top of a UI with its design size; the UI is laid out for manualHeight pixels of height.
using UnityEngine;

public class UIRoot : MonoBehaviour
{
	public int manualWidth = 1280;
	public int manualHeight = 720;

	/// <summary>The height the UI is laid out for, in UI pixels.</summary>
	public int activeHeight { get { return manualHeight; } }

	/// <summary>UI pixels per screen pixel.</summary>
	public float pixelSizeAdjustment
	{
		get { return Screen.height > 0 ? (float)activeHeight / Screen.height : 1f; }
	}
}

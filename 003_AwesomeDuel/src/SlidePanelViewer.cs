using UnityEngine;

/// <summary>
/// Plays the show/hide tween only when the content's active state differs from the request, so
/// repeated calls do not replay it.
/// </summary>
public class SlidePanelViewer : MonoBehaviour {
	public UIPlayTween ShowToggle;
	public GameObject PanelContent;
	
	public void Show()
	{
		if (PanelContent.activeSelf)
			return;
		ShowToggle.Play(true);
	}
	public void Hide()
	{
		if (PanelContent.activeSelf)
			ShowToggle.Play(false);
	}
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}

/*
 * Shows the loading manager's progress as a whole percentage, starting at 0%; e.g. 0.456 truncates
 * to 45%.
 */
using UnityEngine;

public class LoadingIconPanel : BasePanel
{
    public UILabel label;
	void Start ()
	{
        this.ProgressHandler(0f);
        WeakAction.Add<float>(Singleton<LoadingManager>.instance.onProgressChangeAction, this.ProgressHandler);
	}

    void ProgressHandler(float p)
    {
        this.label.text = ((int)(p * 100)).ToString() + "%";
    }

	void Update () {
	
	}
}

/*
 * Dialog for a failed confession result that shows the ToName value after a FROM: prefix, and on
 * closing asks the hint proxy to show the next hint.
 */
using UnityEngine;

public class LoverConfessionFailPanel : BaseDialogPanel
{
    public UILabel fromNameLabel;

    void InitData(UIData<ShowConfessionResultHint> result)
    {
        this.fromNameLabel.text = "FROM:" + result.data.ToName;
    }

    void Start()
    {
        
    }

    void Update()
    {
        
    }

    public override void CloseRightNow()
    {
        base.CloseRightNow();
        Singleton<HintProxy>.instance.ShowNext(true);
    }
}

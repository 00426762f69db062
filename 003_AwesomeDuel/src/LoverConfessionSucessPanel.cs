/*
 * Dialog for a successful confession result that calls Close five seconds after Start;
 * CloseRightNow asks the hint proxy to show the next hint.
 */
using System.Collections;
using UnityEngine;

public class LoverConfessionSucessPanel : BaseDialogPanel
{
    IEnumerator Start()
    {
        yield return new WaitForSeconds(5);
        this.Close();
    }

    void InitData(UIData<ShowConfessionResultHint> result)
    { }

    public override void CloseRightNow()
    {
        base.CloseRightNow();
        Singleton<HintProxy>.instance.ShowNext(true);
    }
}

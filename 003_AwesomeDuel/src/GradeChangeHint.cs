/*
 * Compares the new grade with the old one to choose a grade-change panel, a rank-down message, or
 * nothing at all.
 */
using UnityEngine;

public class GradeChangeHint : HintBase
{

    private int mGrade;
    private int mOldGrade;

    public GradeChangeHint(int grade,int oldGrade)
    {
        mGrade = grade;
        mOldGrade = oldGrade;
    }

    public override void Show()
    {
        base.Show();
        // For example, grade 5 against old grade 3 opens the panel, while grade 3 against old
        // grade 5 shows the rank-down text.
        if (mGrade > mOldGrade)
        {
            // This branch does not call ShowNext here. The int grade is widened to long to fit
            // UIData<long>.
            SingletonBehaviour<UIManager>.instance.AddPanelAsync<long>(UIPath.ThanDanceGradeChangePanel,new UIData<long>(mGrade));
        }
        else if (mGrade < mOldGrade)
        {
            string value = string.Format(Singleton<StringTableReader>.instance.GetItem("congratulation_rank_down"), AmusementCenterManager.GetGradeStr2(mGrade));
            Singleton<MessageBoxManager>.instance.ShowMessage( value);
            Singleton<HintProxy>.instance.ShowNext();
        }
        else
            Singleton<HintProxy>.instance.ShowNext();
    }
}

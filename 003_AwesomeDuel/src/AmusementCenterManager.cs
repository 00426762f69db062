/*
 * Opens the amusement-center UI and its arena, ThanDance and tour sub-panels, and remembers one
 * sub-panel to reopen later. It also maps a numeric grade to display strings, icon paths and star
 * counts. Every Open method first asks PreLoadManager to load the UI package, then adds the center
 * panel and a sub-panel through UIManager. SetRestore stores a type that the next Restore call
 * uses once and then clears. Rank queries run as WaitForResp coroutines and hand their response to
 * a callback only when the request has no error.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

using RALSAVO;


public class AmusementCenterManager : NetSingletonMonoBehaviour<AmusementCenterManager> 
{
    /// <summary>
    /// Which sub-panel Restore reopens; None means nothing is pending.
    /// </summary>
    public enum AmusementType
    {
        None,
        Arena,
        ThanDance,
        Tour,
    }
	#region field
    /// <summary>
    /// Shared state between SetRestore and Restore, reset to None by every Restore call.
    /// </summary>
    AmusementType amusementType;
	#endregion field

	#region properity

    public bool CanRestore
    {
        get { return amusementType != AmusementType.None;  }
    }
	#endregion properity
	#region public method
	// Use this for initialization
	void Start () 
	{
	}

    /// <summary>
    /// Only records the type; no panel opens until Restore is called.
    /// </summary>
    public void SetRestore(AmusementType type)
    {
        amusementType = type;
    }

    /// <summary>
    /// Adds the center panel before the sub-panel, so the sub-panel is layered on top of it. The
    /// pending type is cleared whether or not anything opened, so a second call does nothing.
    /// </summary>
    public void Restore()
    {
        if (amusementType != AmusementType.None)
        {
            SingletonBehaviour<UIManager>.instance.AddPanelAsync(UIPath.AmusementCenterPanel);

            switch(amusementType)
            {
                case AmusementType.Arena:
                    SingletonBehaviour<UIManager>.instance.AddPanelAsync(UIPath.ArenaPanel);
                    break;
                case AmusementType.ThanDance:
                    SingletonBehaviour<UIManager>.instance.AddPanelAsync(UIPath.ThanDancePanel);
                    break;
                case AmusementType.Tour:
                    SingletonBehaviour<UIManager>.instance.AddPanelAsync(UIPath.TourGatePanel);
                    break;
            }
        }

        // Clearing here, outside the if, also makes the call a no-op when the type was already
        // None.
        amusementType = AmusementType.None;
    }
	#endregion public method

	#region private method
    /// <summary>
    /// Registers a grade-change hint built from the notified grade and from that grade minus
    /// changeGrade. For grade 7 with changeGrade 1, the hint gets (7, 6).
    /// </summary>
    private void SGSStageNoti(RALSAVO.SGSStageNoti noti)
    {
        GradeChangeHint hint = new GradeChangeHint((int)noti.grade, ((int)noti.grade - noti.changeGrade));
        Singleton<HintProxy>.instance.Register(hint, false);
    }

    /// <summary>
    /// Looks up the localized name under the key "grade" plus the number. Grade 0 is read as 13, so
    /// 0 and 13 share the key "grade13".
    /// </summary>
    public static string GetGradeStr(int grade)
    {
        if (grade == 0) grade = 13;
        return Singleton<StringTableReader>.instance.GetItem(string.Format("grade{0}", grade));
    }

    public void OpenGameCenter()
    {
        // If the UI package is not yet available, nothing opens and the call returns at once.
        if (!SingletonMonoBehaviour<PreLoadManager>.instance.CheckAndLoadPackage(MultiExternalPackage.UI))
        {
            return;
        }

        SingletonBehaviour<UIManager>.instance.AddPanelAsync(UIPath.AmusementCenterPanel);
        // Picks one of two voice clips at random: an even draw plays the first clip, an odd draw
        // plays the second.
        SingletonBehaviour<AudioManager>.instance.PlayCommonSoundEffect("voice/" + (Util.Random(0, 100) % 2 == 0 ? "yulezhongxin_01" : "yulezhongxin_02"), true);
    }

    public void OpenTour()
    {
        if (!SingletonMonoBehaviour<PreLoadManager>.instance.CheckAndLoadPackage(MultiExternalPackage.UI))
        {
            return;
        }

        // OpenGameCenter repeats the package check, then adds the center panel and plays its voice
        // line before the tour panel is added.
        OpenGameCenter();
        SingletonBehaviour<UIManager>.instance.AddPanelAsync(UIPath.TourPanel);
    }

    public void OpenThanDance()
    {
        if (!SingletonMonoBehaviour<PreLoadManager>.instance.CheckAndLoadPackage(MultiExternalPackage.UI))
        {
            return;
        }

        OpenGameCenter();
        SingletonBehaviour<UIManager>.instance.AddPanelAsync(UIPath.ThanDancePanel);
    }

    public void OpenArena()
    {
        if (!SingletonMonoBehaviour<PreLoadManager>.instance.CheckAndLoadPackage(MultiExternalPackage.UI))
        {
            return;
        }

        OpenGameCenter();
        SingletonBehaviour<UIManager>.instance.AddPanelAsync(UIPath.ArenaPanel);
    }

    /// <summary>
    /// Groups grades into icon tiers: 1 gives grade4, 2–4 give grade3, 5–7 give grade2, 8–10 give
    /// grade1, and 0 or 11–13 give grade0.
    /// </summary>
    public static string GetGradeTexture(int grade)
    {
        switch (grade)
        {
            case 1:
                return "Icon/grade/grade4";
            case 2:
                return "Icon/grade/grade3";
            case 3:
                return "Icon/grade/grade3";
            case 4:
                return "Icon/grade/grade3";

            case 5:
                return "Icon/grade/grade2";
            case 6:
                return "Icon/grade/grade2";
            case 7:
                return "Icon/grade/grade2";

            case 8:
                return "Icon/grade/grade1";
            case 9:
                return "Icon/grade/grade1";
            case 10:
                return "Icon/grade/grade1";
            case 11:
                return "Icon/grade/grade0";
            case 12:
                return "Icon/grade/grade0";
            case 0:
            case 13:
                return "Icon/grade/grade0";
        }
        // Any grade outside 0–13 falls back to the grade1 icon.
        return "Icon/grade/grade1";
    }

    /// <summary>
    /// Uses the same tier grouping as GetGradeTexture but returns the small d_ icons. Unlisted
    /// grades fall back to d_1.
    /// </summary>
    public static string GetMiniGradeTexture(int grade)
    {
        switch (grade)
        {
            case 1:
                return "Icon/grade/d_4";
            case 2:
                return "Icon/grade/d_3";
            case 3:
                return "Icon/grade/d_3";
            case 4:
                return "Icon/grade/d_3";

            case 5:
                return "Icon/grade/d_2";
            case 6:
                return "Icon/grade/d_2";
            case 7:
                return "Icon/grade/d_2";

            case 8:
                return "Icon/grade/d_1";
            case 9:
                return "Icon/grade/d_1";
            case 10:
                return "Icon/grade/d_1";
            case 11:
                return "Icon/grade/d_0";
            case 12:
                return "Icon/grade/d_0";
            case 0:
            case 13:
                return "Icon/grade/d_0";
        }
        return "Icon/grade/d_1";
    }

    /// <summary>
    /// Gives the position within a tier of three, counting down. For example, 5, 6 and 7 give 3, 2
    /// and 1, and 0 and 13 give 1. Grade 1 and any grade outside 0–13 give 0.
    /// </summary>
    public static int GetGradeStar(int grade)
    {
        switch (grade)
        {
            case 1:
                return 0;
            case 2:
                return 3;
            case 3:
                return 2;
            case 4:
                return 1;

            case 5:
                return 3;
            case 6:
                return 2;
            case 7:
                return 1;

            case 8:
                return 3;
            case 9:
                return 2;
            case 10:
                return 1;
            case 11:
                return 3;
            case 12:
                return 2;
            case 0:
            case 13:
                return 1;
        }
        return 0;
    }

    /// <summary>
    /// Turns the star count into a Roman-numeral suffix: 3 becomes Ⅰ and 1 becomes Ⅲ. A count of 0,
    /// as for grade 1, gives an empty suffix.
    /// </summary>
    public static string GetGradeLevelStr(int grade)
    {
        int star = GetGradeStar(grade);
        if (star == 1) return "Ⅲ";
        else if (star == 2) return "Ⅱ";
        else if (star == 3) return "Ⅰ";
        else return string.Empty;
    }

    /// <summary>
    /// Joins the name and suffix. Grade 6 reads as the "grade6" string followed by Ⅱ.
    /// </summary>
    public static string GetGradeStr2(int grade)
    {
        return GetGradeStr(grade) + GetGradeLevelStr(grade);
    }

    /// <summary>
    /// Returns an IEnumerator without starting it; the caller must run it with StartCoroutine.
    /// </summary>
    public IEnumerator getMyTheDanceRankInfo(System.Action<RALSAVO.FetePlayerInfo> backHandler)
    {
        RALSAVO.SGSGetMyFeteRankReq req = new RALSAVO.SGSGetMyFeteRankReq();
        var net = new WaitForResp<RALSAVO.SGSGetMyFeteRankReq, RALSAVO.SGSGetMyFeteRankResp>(req);
        yield return StartCoroutine(net);

        // On a network error, or with no handler, the callback is never called, so callers get no
        // failure signal.
        if ((null == net.error) && (backHandler != null))
        {
            backHandler(net.resp.info);
        }
    }

    /// <summary>
    /// Starts the request coroutine on this component and returns at once. The result arrives later
    /// through backHandler.
    /// </summary>
    public void getTheDanceRankInfo(uint startIndex, uint endIndex, System.Action<RALSAVO.SGSGetRankListResp> backHandler)
    {
        StartCoroutine(sendTheDanceRankHandler(startIndex, endIndex, backHandler));
    }

    /// <summary>
    /// Requests the rank list from fromRank to toRank, passing startIndex and endIndex through
    /// unchanged.
    /// </summary>
    private IEnumerator sendTheDanceRankHandler(uint startIndex, uint endIndex, System.Action<RALSAVO.SGSGetRankListResp> backHandler)
    {
        var net = new WaitForResp<RALSAVO.SGSGetRankListReq, RALSAVO.SGSGetRankListResp>(new RALSAVO.SGSGetRankListReq()
        {
            fromRank = startIndex,
            toRank = endIndex,
        });
        yield return StartCoroutine(net);

        if ((null == net.error) && (backHandler != null))
        {
            backHandler(net.resp);
        }
    }
	#endregion private method
}

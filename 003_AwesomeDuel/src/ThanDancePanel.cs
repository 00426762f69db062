/*
 * Runs the dance-duel lobby. On Start it fetches the event period and drives a countdown that
 * greys or enables the start button, then fetches the player's grade, stars, statistics, last
 * match and season dates, and finally the recent report list. The countdown coroutines chain
 * together: the one before the start hands off to the one before the end, and that one reruns
 * Start when the event ends. Reports are kept in mReports, capped at 20 by the push notification
 * handler, and rendered into one multi-line label by UpdateReportsList. The record, rank, rule and
 * start buttons open panels or send requests.
 */
using UnityEngine;
using RALSAVO;
using System;
using System.Collections;
using alvatro;
using System.Collections.Generic;
using System.Text;

public class ThanDancePanel : BaseDialogPanel
{
    public UILabel GameInfoLabel;
    public UIButton StartBtn;
    public UILabel rankLabel;
    public UILabel SeasonTimeLabel;
    public UIButton RuleBtn;
    public UIButton RankBtn;
    public UIButton BattleRecordBtn;
    public UIButton ScoreBtn;
    public UILabel WinCountLabel;
    public UILabel PKCountLabel;
    public UILabel WinStreakCountLabel;
    public UILabel DanceScoreLabel;
    public UILabel reportLabel;
    public UITexture GradeIcon;
    public UILabel GradeLabel;
    public UILabel GradeLevelLabel;
    public GameObject star;

    /// <summary>
    /// Newest report first. The notification handler keeps at most 20 entries.
    /// </summary>
    List<FeteReportInfo> mReports = new List<FeteReportInfo>();

    protected override void Awake()
    {
        base.Awake();
        // Net registration happens before the first network request in Start, and the report label
        // is rendered empty until data arrives.
        RegisterNet();
        UpdateReportsList();

        EventDelegate.Add(BattleRecordBtn.onClick, OpenBattleRecordPanel);
        EventDelegate.Add(ScoreBtn.onClick, OpenBattleRankPanel);
        EventDelegate.Add(RuleBtn.onClick, delegate
        {
            Singleton<SystemProxy>.instance.ShowPkRule();
        });

        EventDelegate.Add(StartBtn.onClick, delegate
        {
            // Each click starts a new start-game request coroutine.
            StartCoroutine(StartGame());
        });
    }

    public void OpenBattleRecordPanel()
    {
        SingletonBehaviour<UIManager>.instance.AddPanelAsync(UIPath.ThanDanceBattleRecordPanel);
    }

    public void OpenBattleRankPanel()
    {
        SingletonBehaviour<UIManager>.instance.AddPanelAsync(UIPath.ThanDanceBattleRankPanel);
    }


    /// <summary>
    /// Row renderer for a wrapped report list. Unlike UpdateReportsList, a score difference of 10
    /// or less, including zero or negative, uses ThanDanceReport1. For example, 85 minus 60 gives
    /// 25, which picks ThanDanceReport3.
    /// </summary>
    void ReportRenderHandler(GameObject go, int realIndex, int rowIndex)
    {
        // Rows past the end of mReports are hidden, so the wrap can have more rows than reports.
        if (realIndex < 0 || realIndex >= mReports.Count)
        {
            Utility.Hide(go);
        }
        else
        {
            FeteReportInfo info = mReports[realIndex];
            UILabel label = GameUtils.GetComponentInChildrenByName<UILabel>(go, "label");
            string strId = "ThanDanceReport1";
            int scoreDetal = (int)(info.winerGameScore - info.loserGameScore);
            if (scoreDetal > 30)
                strId = "ThanDanceReport4";
            else if (scoreDetal > 20)
                strId = "ThanDanceReport3";
            else if (scoreDetal > 10)
                strId = "ThanDanceReport2";
            else
                strId = "ThanDanceReport1";

            label.text = Singleton<StringTableReader>.instance.GetItem(strId, info.winerName, info.loserName, info.winerGameScore, info.loserGameScore);
        }
    }

    public void OpenRank()
    {
        SingletonBehaviour<UIManager>.instance.AddPanelAsync(UIPath.RankTheDancePanel);
    }

    /// <summary>
    /// Resets the view to the not-started state first, so a rerun from StartEndGameCountDown begins
    /// from a clean label and a greyed button.
    /// </summary>
    IEnumerator Start()
    {
        Utility.Hide(star);
        UIGrayWidget.Get(StartBtn.gameObject).Gray = true;
        GameInfoLabel.text = Singleton<StringTableReader>.instance.GetItem("ThanDanceNotBegan");
        rankLabel.text = string.Empty;


        SGSGameInfoReq req = new SGSGameInfoReq();
        WaitForResp<SGSGameInfoReq, SGSGameInfoResp> net = new WaitForResp<SGSGameInfoReq, SGSGameInfoResp>(req);
        yield return StartCoroutine(net);
        // If the request fails or any period data is missing, no countdown starts and the
        // not-started text stays.
        if (net.error == null && net.resp.feteInfo != null && net.resp.feteInfo.period != null)
        {
            DebugerLog.Log("ServerTime:" + Singleton<TimeManager>.instance.GetServerTime().ToString());
            DebugerLog.Log("StartTime:" + DateTimeUtils.UnixTimestampToDateTime(net.resp.feteInfo.period.startTime));
            DebugerLog.Log("EndTime:" + DateTimeUtils.UnixTimestampToDateTime(net.resp.feteInfo.period.endTime));
            // Three cases by server time. Before startTime, count down to the start, where type 2
            // selects the season wording. Before endTime, count down to the end. Otherwise, show
            // that the event is over.
            if (net.resp.feteInfo.period.startTime > Singleton<TimeManager>.instance.GetServerSeconds())
            {
                StartCoroutine(StartBeginGameCountDown(net.resp.feteInfo.period.startTime, net.resp.feteInfo.period.endTime, net.resp.feteInfo.type == 2));
            }
            else if (net.resp.feteInfo.period.endTime > Singleton<TimeManager>.instance.GetServerSeconds())
            {
                StartCoroutine(StartEndGameCountDown(net.resp.feteInfo.period.endTime));
            }
            else
            {
                UIGrayWidget.Get(StartBtn.gameObject).Gray = true;
                GameInfoLabel.text = Singleton<StringTableReader>.instance.GetItem("ThanDanceIsOver");

            }
        }

        WaitForResp<SGSGetFetePlayerInfoReq, SGSGetFetePlayerInfoResp> getFeteInfoNet = new WaitForResp<SGSGetFetePlayerInfoReq, SGSGetFetePlayerInfoResp>(new SGSGetFetePlayerInfoReq() { roleid = SingletonMonoBehaviour<RoleManager>.instance.RoleId });
        yield return StartCoroutine(getFeteInfoNet);
        if (getFeteInfoNet.error == null)
        {
            GradeLabel.text = AmusementCenterManager.GetGradeStr(getFeteInfoNet.resp.playerInfo.grade);
            UISetUITexturePath.Get(GradeIcon.gameObject).SetPath(AmusementCenterManager.GetGradeTexture(getFeteInfoNet.resp.playerInfo.grade));

            // Zero stars hides the star row, and the grade level label is then left unchanged.
            int starCount = AmusementCenterManager.GetGradeStar(getFeteInfoNet.resp.playerInfo.grade);
            if (starCount == 0)
            {
                Utility.Hide(star);
            }
            else
            {
                Utility.Show(star, true);
                GameObject star1 = GameUtils.FindGameObjectInChildrenByName(star, "star1");
                GameObject star2 = GameUtils.FindGameObjectInChildrenByName(star, "star2");
                GameObject star3 = GameUtils.FindGameObjectInChildrenByName(star, "star3");
                // All three stars are greyed first and then the first starCount are lit. For
                // example, 2 lights star1 and star2, and any count of 3 or more lights all three.
                UIGrayWidget.Get(star1).Gray = true;
                UIGrayWidget.Get(star2).Gray = true;
                UIGrayWidget.Get(star3).Gray = true;

                if (starCount >= 1)
                    UIGrayWidget.Get(star1).Gray = false;
                if (starCount >= 2)
                    UIGrayWidget.Get(star2).Gray = false;
                if (starCount >= 3)
                    UIGrayWidget.Get(star3).Gray = false;

                GradeLevelLabel.text = AmusementCenterManager.GetGradeLevelStr(getFeteInfoNet.resp.playerInfo.grade);
            }

            WinCountLabel.text = getFeteInfoNet.resp.playerInfo.winCount.ToString();
            PKCountLabel.text = getFeteInfoNet.resp.playerInfo.gameCount.ToString();
            WinStreakCountLabel.text = getFeteInfoNet.resp.playerInfo.continueWin.ToString();
            SetLastRecord(getFeteInfoNet.resp.lastRecord);
            // Shows the season's open and close times as year-month-day dates on two lines.
            SeasonTimeLabel.text = string.Format("{0}-\n{1}", DateTimeUtils.TimeFormat((int)getFeteInfoNet.resp.seasonOpenTime, "yyyy年MM月dd日"), DateTimeUtils.TimeFormat((int)getFeteInfoNet.resp.seasonEndTime, "yyyy年MM月dd日"));
            DanceScoreLabel.text = getFeteInfoNet.resp.playerInfo.score.ToString();


        }




        // Reports are fetched last, after the period and player requests finish.
        yield return StartCoroutine(GetThanDanceReports());
    }

    /// <summary>
    /// Replaces mReports with the fetched reports, so rerunning Start does not add duplicates.
    /// </summary>
    IEnumerator GetThanDanceReports()
    {
        SGSGetFeteReportReq req = new SGSGetFeteReportReq();
        WaitForResp<SGSGetFeteReportReq, SGSGetFeteReportResp> net = new WaitForResp<SGSGetFeteReportReq, SGSGetFeteReportResp>(req);
        yield return StartCoroutine(net);
        if (net.error == null)
        {
            // Only a successful response replaces the list. On error the old reports are kept but
            // still re-rendered.
            mReports.Clear();
            mReports.AddRange(net.resp.reports);
        }
        UpdateReportsList();
    }

    /// <summary>
    /// Builds one line per report, newest first. The score difference picks the template: over 30 →
    /// Report4, over 20 → Report3, over 10 → Report2, over 0 → Report1, otherwise Report0. For
    /// example, 40 minus 40 gives Report0.
    /// </summary>
    private void UpdateReportsList()
    {
        StringBuilder sb = new StringBuilder();
        foreach (FeteReportInfo info in mReports)
        {
            string strId = "ThanDanceReport1";
            int scoreDetal = (int)(info.winerGameScore - info.loserGameScore);
            if (scoreDetal > 30)
                strId = "ThanDanceReport4";
            else if (scoreDetal > 20)
                strId = "ThanDanceReport3";
            else if (scoreDetal > 10)
                strId = "ThanDanceReport2";
            else if (scoreDetal > 0)
                strId = "ThanDanceReport1";
            else
                strId = "ThanDanceReport0";

            string value = Singleton<StringTableReader>.instance.GetItem(strId, info.winerName, info.loserName, info.winerGameScore, info.loserGameScore);
            sb.Append(value + "\n");
        }

        reportLabel.text = sb.ToString();
    }

    /// <summary>
    /// A pushed report goes to the front. With 20 already stored, the insert makes 21 and the
    /// oldest is removed to get back to 20.
    /// </summary>
    void SGSUpdateFeteReportNoti(SGSUpdateFeteReportNoti noti)
    {
        mReports.Insert(0, noti.report);
        while (mReports.Count > 20)
        {
            mReports.RemoveAt(mReports.Count - 1);
        }
        UpdateReportsList();
    }

    /// <summary>
    /// With no record, the Info block is hidden. With a record, it stays hidden until
    /// SetRecordRoleInfo loads the opponent and shows it.
    /// </summary>
    void SetLastRecord(FeteRecordInfo record)
    {
        GameObject LastRecord = GameUtils.FindGameObjectInChildrenByName(gameObject, "LastRecord");
        GameObject Info = GameUtils.FindGameObjectInChildrenByName(LastRecord, "Info");
        if (record == null)
        {
            Utility.Hide(Info);
        }
        else
        {
            Utility.Hide(Info);
            UILabel LastPKTimeLabel = GameUtils.GetComponentInChildrenByName<UILabel>(LastRecord, "LastPKTimeLabel");
            LastPKTimeLabel.text = DateTimeUtils.TimeFormat((int)record.recordTime, "yyyy-MM-dd HH:mm:ss");
            UILabel LastResultLabel = GameUtils.GetComponentInChildrenByName<UILabel>(LastRecord, "LastResultLabel");
            // gameRet 1 means a win and -1 a defeat. Any other value is shown as a draw.
            if (record.gameRet == 1)
                LastResultLabel.text = Singleton<StringTableReader>.instance.GetItem("Win");
            else if (record.gameRet == -1)
                LastResultLabel.text = Singleton<StringTableReader>.instance.GetItem("Defeat");
            else
                LastResultLabel.text = Singleton<StringTableReader>.instance.GetItem("Draw");

            StartCoroutine(SetRecordRoleInfo(record.enemyid));
        }
    }

    IEnumerator SetRecordRoleInfo(long roleId)
    {
        RefData<List<RoleGeneralInfo>> refData = new RefData<List<RoleGeneralInfo>>();
        // Asks for one role id, so the first result entry is the opponent.
        yield return StartCoroutine(SingletonMonoBehaviour<RoleManager>.instance.GetRoleRoleGeneralInfo(new long[] { roleId }, refData));
        // If no data returns, the Info block stays hidden.
        if (refData.data != null)
        {
            RoleGeneralInfo generalInfo = refData.data[0];
            GameObject LastRecord = GameUtils.FindGameObjectInChildrenByName(gameObject, "LastRecord");
            GameObject Info = GameUtils.FindGameObjectInChildrenByName(LastRecord, "Info");
            Utility.Show(Info, true);
            UITexture PhotoIcon = GameUtils.GetComponentInChildrenByName<UITexture>(LastRecord, "PhotoIcon");
            NGUIUtil.SetRolePhotoIcon(PhotoIcon, generalInfo.stRolePublicInfo);
            UILabel LastRecordRoleNaleLabel = GameUtils.GetComponentInChildrenByName<UILabel>(LastRecord, "LastRecordRoleNaleLabel");
            LastRecordRoleNaleLabel.text = generalInfo.stRolePublicInfo.szRoleName;
        }
    }

    /// <summary>
    /// About once a second, it shows the time left until startTime. For example, a startTime 90
    /// seconds after server time shows 90 seconds, formatted by TimeFormat3. Once server time
    /// reaches startTime, it hands off to the end countdown and exits.
    /// </summary>
    IEnumerator StartBeginGameCountDown(int startTime, int endTime, bool season)
    {
        UIGrayWidget.Get(StartBtn.gameObject).Gray = true;
        while (true)
        {

            if (Singleton<TimeManager>.instance.GetServerSeconds() >= startTime)
            {
                StartCoroutine(StartEndGameCountDown(endTime));
                break;
            }
            else
            {
                int time = startTime - Singleton<TimeManager>.instance.GetServerSeconds();
                string timeStr = DateTimeUtils.TimeFormat3(time);
                if (season)
                    GameInfoLabel.text = Singleton<StringTableReader>.instance.GetItem("ThanDanceNextSeason", timeStr);
                else
                    GameInfoLabel.text = Singleton<StringTableReader>.instance.GetItem("ThanDanceNextLeg", timeStr);
            }
            yield return StartCoroutine(new WaitForRealSecends(1.0f));

        }
    }

    /// <summary>
    /// Enables the start button and updates the remaining time about every second until endTime.
    /// </summary>
    IEnumerator StartEndGameCountDown(int endTime)
    {

        UIGrayWidget.Get(StartBtn.gameObject).Gray = false;
        while (true)
        {

            if (Singleton<TimeManager>.instance.GetServerSeconds() >= endTime)
            {
                UIGrayWidget.Get(StartBtn.gameObject).Gray = false;
                GameInfoLabel.text = Singleton<StringTableReader>.instance.GetItem("ThanDanceIsOver");
                // After a two-second pause, Start reruns to fetch the next period and refresh all
                // data. This coroutine then exits.
                yield return StartCoroutine(new WaitForRealSecends(2.0f));
                StartCoroutine(Start());
                break;
            }
            else
            {
                int time = endTime - Singleton<TimeManager>.instance.GetServerSeconds();
                string timeStr = DateTimeUtils.TimeFormat3(time);
                GameInfoLabel.text = GameInfoLabel.text = Singleton<StringTableReader>.instance.GetItem("ThanDanceGameTime", timeStr);
            }
            yield return StartCoroutine(new WaitForRealSecends(1.0f));

        }
    }

    IEnumerator StartGame()
    {
        SGSGameStartReq req = new SGSGameStartReq();
        // On success the matching panel opens. On error nothing else happens here.
        WaitForResp<SGSGameStartReq, SGSGameStartResp> net = new WaitForResp<SGSGameStartReq, SGSGameStartResp>(req, true );
        yield return StartCoroutine(net);
        if (net.error == null)
        {
            SingletonBehaviour<UIManager>.instance.AddPanelAsync(UIPath.ThanDanceMatchingPanel);
        }

    }


    void Update()
    {
    }
}

/*
 * Menu that opens one of four fate-slip panels: friend, lover, wish and new-year blessing. Start
 * reads FateManager.lotTimes and starts a countdown coroutine for each entry's type. Each
 * countdown shows that button's timeSp with the time left, updated every second, and hides it once
 * server time reaches the entry's deadline. An active timeSp is what the open handlers check. When
 * it is active and FateManager.infos holds a slip of the matching TLType, the target panel opens
 * with that slip for editing; otherwise it opens empty. Each handler then closes this menu. The
 * lover button is grayed while FriendManager.lover is set.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;


public class RequestLabelPanel : BaseDialogPanel
{

    UILabel friendLabel,marriageLabel, wishLabel, blessingLabel;
    /// <summary>
    /// Each timeSp doubles as state: active means that type's countdown is still running.
    /// </summary>
    GameObject friendTimeSp, marriageTimeSp, wishTimeSp, blessingTimeSp;
    GameObject friendBtn, marriageBtn, wishBtn, bleesingBtn;

    FateProxy fateProxy;
    // [预制函数] 初始化
    void Start()
    {
        // Paths follow the prefab hierarchy, including the "bleesingBtn" spelling.
        friendTimeSp = transform.Find("root/friendBtn/timeSp").gameObject;
        marriageTimeSp = transform.Find("root/marriageBtn/timeSp").gameObject;
        wishTimeSp = transform.Find("root/wishBtn/timeSp").gameObject;
        blessingTimeSp = transform.Find("root/bleesingBtn/timeSp").gameObject;

        friendBtn = transform.Find("root/friendBtn").gameObject;
        marriageBtn = transform.Find("root/marriageBtn").gameObject;
        wishBtn = transform.Find("root/wishBtn").gameObject;
        bleesingBtn = transform.Find("root/bleesingBtn").gameObject;

        friendLabel = friendTimeSp.transform.Find("Label").GetComponent<UILabel>();
        marriageLabel = marriageTimeSp.transform.Find("Label").GetComponent<UILabel>();
        wishLabel = wishTimeSp.transform.Find("Label").GetComponent<UILabel>();
        blessingLabel = blessingTimeSp.transform.Find("Label").GetComponent<UILabel>();
        if (fateProxy == null)
        {
            fateProxy = gameObject.AddComponent<FateProxy>();
        }

        var str = string.Empty;
        // Null entries are skipped; each entry's time is cast to int and used as a deadline in
        // server seconds.
        for (int i = 0; i < SingletonMonoBehaviour<FateManager>.instance.lotTimes.Count; i++)
        {
            var ss = SingletonMonoBehaviour<FateManager>.instance.lotTimes[i];
            if (ss == null)
                continue;
            setLabelButton(ss.type, (int)ss.time);
            str += "type=" + ss.type + "time=" + ss.time + "     ";
        }
        str += " serverTime =" + Singleton<TimeManager>.instance.GetServerSeconds();


        // Grays the lover button while the player already has a lover.
        UIGrayWidget.Get(marriageBtn).Gray = SingletonMonoBehaviour<FriendManager>.instance.lover != null ? true : false;

    }
    /// <summary>
    /// Maps an MLotType value to its countdown; any other type starts nothing.
    /// </summary>
    void setLabelButton(uint type, int timeNum)
    {
        switch (type)
        {
            case (uint)RALSAVO.MLotType.NEW_YEAR_LOT:
                StartCoroutine(StartShowBlessingTime(timeNum));
                break;
            case (uint)RALSAVO.MLotType.FRIEND_LOT:
                StartCoroutine(StartShowFriendTime(timeNum));
                break;
            case (uint)RALSAVO.MLotType.LOVER_LOT:
                StartCoroutine(StartShowMarriageTime(timeNum));
                break;
            case (uint)RALSAVO.MLotType.WISH_LOT:
                StartCoroutine(StartShowWishTime(timeNum));
                break;
        }
    }

    void Update()
    {

    }

    //打开友情签
    public void openFriendHandler()
    {


        // The loop opens the panel for the first slip of the matching type only. If no slip
        // matches, no panel opens, but the menu still closes below.
        if (friendTimeSp.activeSelf && SingletonMonoBehaviour<FateManager>.instance.infos != null && SingletonMonoBehaviour<FateManager>.instance.infos.Count > 0)
        {
            foreach (var item in SingletonMonoBehaviour<FateManager>.instance.infos)
            {
                if (item.type == (uint)RALSAVO.TLType.FriendLot)
                {
                    // The slip travels in a UIData<TLInfo>, the same type that the label panels'
                    // InitData takes.
                    SingletonBehaviour<UIManager>.instance.AddPanelAsync<RALSAVO.TLInfo>(UIPath.FriendLabelPanel, new UIData<RALSAVO.TLInfo>(item));
                    break;
                }

            }
        }
        else
        {
            SingletonBehaviour<UIManager>.instance.AddPanelAsync(UIPath.FriendLabelPanel);
        }

        // The panel is requested asynchronously, so the menu closes without waiting for it to
        // load.
        Close();

    }

    //打开爱情签
    public void openMarriageHandler()
    {

        // Slips are matched here by TLType.LoverLot, while the countdowns are keyed by
        // MLotType.LOVER_LOT; these are two separate enums.
        if (marriageTimeSp.activeSelf && SingletonMonoBehaviour<FateManager>.instance.infos != null && SingletonMonoBehaviour<FateManager>.instance.infos.Count > 0)
        {
            foreach (var item in SingletonMonoBehaviour<FateManager>.instance.infos)
            {
                if (item.type == (uint)RALSAVO.TLType.LoverLot)
                {
                    SingletonBehaviour<UIManager>.instance.AddPanelAsync<RALSAVO.TLInfo>(UIPath.MarriageLabelPanel, new UIData<RALSAVO.TLInfo>(item));
                    break;
                }

            }
        }
        else
        {
            SingletonBehaviour<UIManager>.instance.AddPanelAsync(UIPath.MarriageLabelPanel);
        }


        Close();
    }

    public override void Close()
    {
        base.Close();
    }

    public void openWishHandler()
    {

        // Same flow as the friend handler, matching TLType.WishLot and opening WishLabelPanel.
        if (wishTimeSp.activeSelf && SingletonMonoBehaviour<FateManager>.instance.infos != null && SingletonMonoBehaviour<FateManager>.instance.infos.Count > 0)
        {
            foreach (var item in SingletonMonoBehaviour<FateManager>.instance.infos)
            {
                if (item.type == (uint)RALSAVO.TLType.WishLot)
                {
                    SingletonBehaviour<UIManager>.instance.AddPanelAsync<RALSAVO.TLInfo>(UIPath.WishLabelPanel, new UIData<RALSAVO.TLInfo>(item));
                    break;
                }

            }
        }
        else
        {
            SingletonBehaviour<UIManager>.instance.AddPanelAsync(UIPath.WishLabelPanel);
        }


        Close();
    }

    public void openBlessingHandler()
    {


        // Same flow, matching TLType.NewYearLot and opening BlessingLabelPanel.
        if (blessingTimeSp.activeSelf && SingletonMonoBehaviour<FateManager>.instance.infos != null && SingletonMonoBehaviour<FateManager>.instance.infos.Count > 0)
        {
            foreach (var item in SingletonMonoBehaviour<FateManager>.instance.infos)
            {
                if (item.type == (uint)RALSAVO.TLType.NewYearLot)
                {
                    SingletonBehaviour<UIManager>.instance.AddPanelAsync<RALSAVO.TLInfo>(UIPath.BlessingLabelPanel, new UIData<RALSAVO.TLInfo>(item));
                    break;
                }

            }
        }
        else
        {

            SingletonBehaviour<UIManager>.instance.AddPanelAsync(UIPath.BlessingLabelPanel);
        }


        Close();
    }

    public void clickCloseHandler()
    {
        Close();
    }

    /// <summary>
    /// Example: deadline 1000 and server time 940 shows 60 seconds formatted by TimeFormat4; the
    /// check runs again after each one-second wait. A deadline already reached hides timeSp at once
    /// and ends the coroutine.
    /// </summary>
    IEnumerator StartShowFriendTime(int showTimeNum)
    {
        while (true)
        {
            if (Singleton<TimeManager>.instance.GetServerSeconds() >= showTimeNum)
            {
                Utility.Hide(friendTimeSp);
                break;
            }
            Utility.Show(friendTimeSp);
            int time = showTimeNum - Singleton<TimeManager>.instance.GetServerSeconds();
            string timeStr = DateTimeUtils.TimeFormat4(time);
            friendLabel.text = string.Format("{0}", timeStr);
            yield return new UnityEngine.WaitForSeconds(1);
        }
    }

    /// <summary>
    /// Same countdown for the lover button's timeSp.
    /// </summary>
    IEnumerator StartShowMarriageTime(int showTimeNum)
    {
        while (true)
        {
            if (Singleton<TimeManager>.instance.GetServerSeconds() >= showTimeNum)
            {
                Utility.Hide(marriageTimeSp);
                break;
            }
            Utility.Show(marriageTimeSp);
            int time = showTimeNum - Singleton<TimeManager>.instance.GetServerSeconds();
            string timeStr = DateTimeUtils.TimeFormat4(time);
            marriageLabel.text = string.Format("{0}", timeStr);
            yield return new UnityEngine.WaitForSeconds(1);
        }
    }

    /// <summary>
    /// Same countdown for the wish button's timeSp.
    /// </summary>
    IEnumerator StartShowWishTime(int showTimeNum)
    {
        while (true)
        {
            if (Singleton<TimeManager>.instance.GetServerSeconds() >= showTimeNum)
            {
                Utility.Hide(wishTimeSp);
                break;
            }
            Utility.Show(wishTimeSp);
            int time = showTimeNum - Singleton<TimeManager>.instance.GetServerSeconds();
            string timeStr = DateTimeUtils.TimeFormat4(time);
            wishLabel.text = string.Format("{0}", timeStr);
            yield return new UnityEngine.WaitForSeconds(1);
        }
    }

    /// <summary>
    /// Same countdown for the blessing button's timeSp.
    /// </summary>
    IEnumerator StartShowBlessingTime(int showTimeNum)
    {
        while (true)
        {
            if (Singleton<TimeManager>.instance.GetServerSeconds() >= showTimeNum)
            {
                Utility.Hide(blessingTimeSp);
                break;
            }
            Utility.Show(blessingTimeSp);
            int time = showTimeNum - Singleton<TimeManager>.instance.GetServerSeconds();
            string timeStr = DateTimeUtils.TimeFormat4(time);
            blessingLabel.text = string.Format("{0}", timeStr);
            yield return new UnityEngine.WaitForSeconds(1);
        }
    }

}

/*
 * Runs the card-gift activity page: it registers the page with ActProxy, keeps the red point in
 * step with the activity list, and turns each entry's state into the labels, button states and day
 * counts the CardGift panel shows. ActProxy calls ShowPanel to open the page and UpdatePanel when
 * data changes. UpdatePanel redraws only when the key matches the one ShowPanel stored in curkey.
 * The list is fetched again from ActProxy on each call, and entry 0 feeds the monthly view while
 * entry 1 feeds the super view.
 */
using System.Collections.Generic;
using RALSAVO;

public class CardGiftProxy : Singleton<CardGiftProxy>
{
    public ActivityVo m_activty;
    public List<ItemBase> m_prizeList;
    List<ActivityAllInfo> info;
    ActivityAllInfokey curkey;
    public CardGiftProxy()
    {
    }

    public void RegisterEvent()
    {
        // Panel button events: recharge opens the pay panel, and receive requests the prize for
        // the entry's id in a coroutine.
        CardGift.Action_cCardRechange += OpenReChange;
        CardGift.Action_cCardReceive += ReceiveChange;
        ActivityAllInfokey key = new ActivityAllInfokey();
        key.type = 1;
        key.bigtype = ActBigtype.EActivity;
        info = Singleton<ActProxy>.instance.GetListActivityAllInfo(key);
        // With no activity list the page is not registered and the red point is left untouched.
        if (null == info)
            return;

        ActPageInfo info1 = new ActPageInfo();
        info1.eType = key;
        info1.path = UIPath.CardGift_prefabName;
        info1.ShowPanel = ShowPanel;
        info1.UpdateInfo = UpdatePanel;
        Singleton<ActProxy>.instance.RegisterPage(info1);
        SetPoint();
    }

    /// <summary>
    /// Red point 301 becomes 1 if any entry is unclaimed (Not_Receive) while its frame is open,
    /// else 0; a null list also gives 0.
    /// </summary>
    void SetPoint()
    {
        if (null == info)
        {
            Singleton<RedpointProxy>.instance.SetPointInfo(301, 0);
            return;
        }

        foreach (var itemVo in info)
        {
            if (itemVo.ActInfo.State == ActivityState.Not_Receive && itemVo.Frameinfo.Open == 1)
            {
                Singleton<RedpointProxy>.instance.SetPointInfo(301, 1);
                return;
            }
        }
        Singleton<RedpointProxy>.instance.SetPointInfo(301, 0);
    }

    void ReceiveChange(int ID)
    {
        (SingletonMonoBehaviour<CoroutineProvider>.instance).StartCoroutine(Singleton<ActProxy>.instance.GetPrizeInfoReq(ID));
    }

    void OpenReChange(int ID)
    {
        Singleton<VipPayProxy>.instance.ShowPayPanel(true);
    }

    /// <summary>
    /// Entries that are Not_Receive or Finish map to Last_Day or Receive depending on the time
    /// left; every other state is returned as it is.
    /// </summary>
    public ActivityState GetCardState(int type)
    {ActivityAllInfokey key = new ActivityAllInfokey();
        key.type = 1;
        key.bigtype = ActBigtype.EActivity;
        info = Singleton<ActProxy>.instance.GetListActivityAllInfo(key);
        if (info[type].ActInfo.State == ActivityState.Not_Receive || info[type].ActInfo.State == ActivityState.Finish)
        {
            // Fewer than 259200 seconds (three days of 86400 seconds) between option_5 and server
            // time reports Last_Day.
            if (info[type].ActInfo.option_5 - Singleton<TimeManager>.instance.GetServerSeconds() < 259200)
            {
                return ActivityState.Last_Day;
            }
            else
            {
                return ActivityState.Receive;
            }
        }
        return info[type].ActInfo.State;
    }

    public string GetCardDay(int type)
    {
        ActivityAllInfokey key = new ActivityAllInfokey();
        key.type = 1;
        key.bigtype = ActBigtype.EActivity;
        int day = 30;
        if (type == 1)
        {
            day = 365;
        }
        info = Singleton<ActProxy>.instance.GetListActivityAllInfo(key);
        if (info[type].ActInfo.State == ActivityState.Not_Receive || info[type].ActInfo.State == ActivityState.Finish)
        {
            // Shows days used over the total. With 30 days total and option_5 exactly 864000
            // seconds ahead of server time, 864000/86400 is 10, giving "20/30". Any other state
            // gives an empty string.
            return day - (info[type].ActInfo.option_5 - Singleton<TimeManager>.instance.GetServerSeconds())/86400 + "/" + day;
        }
        return string.Empty;
    }

    void CallBackReawd(ACSRecvPrizeResp _resp)
    {
        (SingletonMonoBehaviour<CoroutineProvider>.instance).StartCoroutine(Singleton<LuckyDrawMngProxy>.instance.ShowRewardView(_resp.prizeList, 1));
    }

    void ShowPanel(ActivityAllInfokey key)
    {
        // Stored so UpdatePanel can tell whether a later update concerns this page.
        curkey = key;
        info = Singleton<ActProxy>.instance.GetListActivityAllInfo(key);
        if (null == info)
            return;
        SetPoint();
        CardGift ga = SingletonBehaviour<UIManager>.instance.GetPanelComp<CardGift>(UIPath.CardGift_prefabName);
        if (null != ga)
        {
            ga.initview(info);
            string tmpStr;
            if (info[0].ActInfo.State == ActivityState.Finish)
            {
                tmpStr = Singleton<StringTableReader>.instance.GetItem("HasGetPrize");
                ga.MonthView(tmpStr, false);
            }
            else if (info[0].ActInfo.State == ActivityState.Not_Buy)
            {
                // For a card not yet bought, the buy text is filled with the entry's Option_4.
                tmpStr = string.Format(Singleton<StringTableReader>.instance.GetItem("CardMonthBuy"), info[0].act.Option_4);
                ga.MonthView(tmpStr, true);
            }
            else
            {
                tmpStr = Singleton<StringTableReader>.instance.GetItem("GetPrize");
                ga.MonthView(tmpStr, true);
            }

            if (info[1].ActInfo.State == ActivityState.Finish)
            {
                tmpStr = Singleton<StringTableReader>.instance.GetItem("HasGetPrize");
                ga.SuperView(tmpStr, false);
            }
            else if (info[1].ActInfo.State == ActivityState.Not_Buy)
            {
                tmpStr = string.Format(Singleton<StringTableReader>.instance.GetItem("CardSuperBuy"), info[1].act.Option_4);
                ga.SuperView(tmpStr, true);
            }
            else
            {
                tmpStr = Singleton<StringTableReader>.instance.GetItem("GetPrize");
                ga.SuperView(tmpStr, true);
            }
        }
    }

    void UpdatePanel(ActivityAllInfokey key)
    {
        if (curkey.bigtype == key.bigtype && curkey.type == key.type)
        {
            ShowPanel(key);
        }
    }

    void RefreshPage(Dictionary<ActivityType, RoleActInfo> info, bool isShow)
    {
    }
}

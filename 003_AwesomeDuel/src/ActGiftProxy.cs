/*
 * Registers reward-activity pages with the activity proxies and keeps their red points, panel
 * contents and online-time countdown in step with activity data. RegisterEvent scans every
 * activity three times, once per big type. For each match it registers a page whose ShowPanel and
 * UpdateInfo point back here and sets an initial red point. ShowPanel records the shown key, and
 * UpdatePanel refreshes only that key's panel, though it refreshes online time for any open
 * general activity. The shared info field carries the current list into getPoint, so it is
 * assigned before each getPoint call.
 */
using UnityEngine;
using System.Collections.Generic;
using RALSAVO;

//实现活动领奖模块
public class ActGiftProxy : Singleton<ActGiftProxy> {
    /// <summary>
    /// Activity list last loaded by RegisterEvent or UpdatePanel; getPoint reads it.
    /// </summary>
    List<ActivityAllInfo> info;
    /// <summary>
    /// Key of the page last opened by ShowPanel; UpdatePanel returns early for any other key.
    /// </summary>
    ActivityAllInfokey curKey;

    /// <summary>
    /// Type of the activity entry that SetOnLinrTime picked.
    /// </summary>
    public uint ActIndex;
    /// <summary>
    /// -1 when an award is waiting, the remaining amount when a claimed entry is still below its
    /// target, otherwise 0.
    /// </summary>
    int OnLineTime = 0;//在线奖励时常
    //添加开场活动和充值送大礼界面
    public void RegisterEvent()
    {        
        var infolist = Singleton<ActProxy>.instance.GetActivityAllInfo();
        foreach (KeyValuePair<ActivityAllInfokey, List<ActivityAllInfo>> pair in infolist)
        {
            // Opening activities in mode 3 get a page on ActOpenProxy and the red point id type +
            // 600.
            if (pair.Key.bigtype != ActBigtype.EActivityOpen)
                continue;
            // Empty lists and first entries without act data are skipped, because the mode is read
            // from the first entry.
            if (pair.Value.Count <= 0)
                continue;
            if (pair.Value[0].act == null)
                continue;
            if(pair.Value[0].act.Mode == 3)
            {
                ActPageInfo pageInfo = new ActPageInfo();
                pageInfo.eType = pair.Key;
                pageInfo.path = UIPath.ActGiftPanelOpen;
                pageInfo.ShowPanel = this.ShowPanel;
                pageInfo.UpdateInfo = this.UpdatePanel;
                Singleton<ActOpenProxy>.instance.RegisterPage(pageInfo);
                info = Singleton<ActProxy>.instance.GetListActivityAllInfo(pair.Key);
                if (null != info)
                {
                    if (getPoint())
                    {
                        Singleton<RedpointProxy>.instance.SetPointInfo(pair.Key.type + 600, 1);
                    }
                    else
                    {
                        Singleton<RedpointProxy>.instance.SetPointInfo(pair.Key.type + 600, 0);
                    }
                }         
            }          
        }
        var infolist_1 = Singleton<ActProxy>.instance.GetActivityAllInfo();
        foreach (KeyValuePair<ActivityAllInfokey, List<ActivityAllInfo>> pair in infolist_1)
        {
            // Recharge activities in mode 3 get a page on ActRechangeProxy and the red point id
            // type + 400.
            if (pair.Key.bigtype != ActBigtype.EActivityRechangeAct)
                continue;
            if (pair.Value.Count <= 0)
                continue;
            if (pair.Value[0].act == null)
                continue;
            if (pair.Value[0].act.Mode == 3)
            {
                ActPageInfo pageInfo_1 = new ActPageInfo();
                pageInfo_1.eType = pair.Key;
                pageInfo_1.path = UIPath.ActGiftPanelRechange;
                pageInfo_1.ShowPanel = this.ShowPanel;
                pageInfo_1.UpdateInfo = this.UpdatePanel;
                Singleton<ActRechangeProxy>.instance.RegisterPage(pageInfo_1);
                info = Singleton<ActProxy>.instance.GetListActivityAllInfo(pair.Key);
                if (null != info)
                {
                    if (getPoint())
                    {
                        Singleton<RedpointProxy>.instance.SetPointInfo(pair.Key.type + 400, 1);
                    }
                    else
                    {
                        Singleton<RedpointProxy>.instance.SetPointInfo(pair.Key.type + 400, 0);
                    }
                }
            }
        }
        var infolist_2 = Singleton<ActProxy>.instance.GetActivityAllInfo();
        foreach (KeyValuePair<ActivityAllInfokey, List<ActivityAllInfo>> pair in infolist_2)
        {
            // General activities in mode 4 get a page on ActProxy. They get red point type + 300,
            // the cumulative-online world map menu and the countdown only while the first entry's
            // frame is open.
            if (pair.Key.bigtype != ActBigtype.EActivity)
                continue;
            if (pair.Value.Count <= 0)
                continue;
            if (pair.Value[0].act == null)
                continue;
            if (pair.Value[0].act.Mode == 4)
            {
                ActPageInfo pageInfo_2 = new ActPageInfo();
                pageInfo_2.eType = pair.Key;
                pageInfo_2.path = UIPath.ActGiftPanelActive;
                pageInfo_2.ShowPanel = this.ShowPanel;
                pageInfo_2.UpdateInfo = this.UpdatePanel;
                Singleton<ActProxy>.instance.RegisterPage(pageInfo_2);
                info = Singleton<ActProxy>.instance.GetListActivityAllInfo(pair.Key);
                if (null != info)
                {
                    if (info[0].Frameinfo.Open == 1) //活动开启设置活动时间
                    {
                        SingletonMonoBehaviour<WorldMapManager>.instance.AddMenu(WorldMapManager.MenuType.CumulativeOnline);
                        SetOnLinrTime(info);
                        if (getPoint())
                        {
                            Singleton<RedpointProxy>.instance.SetPointInfo(pair.Key.type + 300, 1);
                        }
                        else
                        {
                            Singleton<RedpointProxy>.instance.SetPointInfo(pair.Key.type + 300, 0);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// True when any entry in info is waiting for its award while its frame is open; false for an
    /// empty list.
    /// </summary>
    bool getPoint()
    {
        foreach (ActivityAllInfo item in info)
        {
            if (item.ActInfo.State == ActivityState.STATE_WAITING_AWARD && item.Frameinfo.Open == 1)
            {
                return true;
            }
        }
        return false;
    }
    //显示开场活动或者充值送大礼界面
    private void ShowPanel(ActivityAllInfokey key)
    {        
        // The key is stored before the null checks, so UpdatePanel tracks it even when the panel
        // was not filled.
        curKey = key;
        List<ActVo> items = Singleton<ActConfigTable>.instance.GetItemList((uint)key.bigtype, (uint)key.type);
        List<ActivityInfo> listItems = Singleton<ActProxy>.instance.GetItemList(key.bigtype, key.type);
        ActivityFrameInfo framIfo = Singleton<ActProxy>.instance.GetActivityFrameInfo(key);
        if (null == listItems || null == framIfo)
        {
            return;
        }
        
        ActGiftPanel activepanel = SingletonBehaviour<UIManager>.instance.GetPanelComp<ActGiftPanel>(UIPath.ActGiftPanelActive, false);
        if (activepanel != null)
        {
            activepanel.initview(listItems,framIfo,items, true);
            // Texts come from the first config row, so the config list needs at least one item.
            activepanel.SetActInfo(framIfo.EndTime, framIfo.StartTime, items[0].Mainttl, items[0].Subttl, items[0].Title);
            activepanel.SetRechange(key.bigtype == ActBigtype.EActivityRechangeAct);
        }
        
    }



    void UpdatePanel(ActivityAllInfokey key)
    {
        if (key.bigtype == ActBigtype.EActivity)
        {
            List<ActivityAllInfo> nfo = Singleton<ActProxy>.instance.GetListActivityAllInfo(key);
            if (null != nfo)
            {
                if (nfo[0].act.Mode == 4 && nfo[0].Frameinfo.Open == 1) //活动开启设置活动时间
                {
                    SetOnLinrTime(nfo);
                }
            }
        }
        if (curKey.type != key.type || curKey.bigtype != key.bigtype)
        {
            return;
        }
        info = Singleton<ActProxy>.instance.GetListActivityAllInfo(key);
        if (null != info)
        {
            if (getPoint())
            {
                // Here the red point id is the big type's integer value times 100 plus the type.
                Singleton<RedpointProxy>.instance.SetPointInfo(key.type + ((int)key.bigtype) * 100, 1);
            }
            else
            {
                Singleton<RedpointProxy>.instance.SetPointInfo(key.type + ((int)key.bigtype) * 100, 0);
            }
        }
        List<ActVo> items = Singleton<ActConfigTable>.instance.GetItemList((uint)key.bigtype, (uint)key.type);
        List<ActivityInfo> listItems = Singleton<ActProxy>.instance.GetItemList(key.bigtype, key.type);
        ActivityFrameInfo framIfo = Singleton<ActProxy>.instance.GetActivityFrameInfo(key);
        // Unlike ShowPanel, a null item list does not stop the refresh; only missing frame info
        // does.
        if (null == framIfo)
        {
            return;
        }
        ActGiftPanel activepanel = SingletonBehaviour<UIManager>.instance.GetPanelComp<ActGiftPanel>(UIPath.ActGiftPanelActive, false);
        if (activepanel != null)
        {
            activepanel.initview(listItems, framIfo, items,false);
            // The title comes from the live activity data when available, otherwise from the
            // config row as in ShowPanel.
            activepanel.SetActInfo(framIfo.EndTime, framIfo.StartTime, items[0].Mainttl, items[0].Subttl, null != info ? info[0].act.Title : items[0].Title);
            activepanel.SetRechange(key.bigtype == ActBigtype.EActivityRechangeAct);
        }
    }

    //活动信息中设置活动开启时间
    void SetOnLinrTime(List<ActivityAllInfo> info)
    {
        // The parameter hides the info field. Entries are walked in order, stopping at the first
        // waiting award (-1) or the first claimed entry still below its target (the remaining
        // amount).
        if (info[0].act.Mode == 4 && info[0].Frameinfo.Open == 1) //活动开启设置活动时间
        {
            for (int i = 0; i < info.Count; i++)
            {
                if (info[i].ActInfo.State == ActivityState.STATE_WAITING_AWARD)
                {
                    OnLineTime = -1;
                    ActIndex = info[i].act.Type;
                    break;
                }
                else
                {
                    if (info[i].ActInfo.Progress_1 < info[i].ActInfo.StdValue_1
                        && info[i].ActInfo.State == ActivityState.STATE_HAS_GOT_AWARD)
                    {
                        // For example, StdValue_1 60 and Progress_1 45 give 15.
                        OnLineTime = info[i].ActInfo.StdValue_1 - info[i].ActInfo.Progress_1;
                        ActIndex = info[i].act.Type;
                        break;
                    }
                    else
                    {
                        // Reset for each entry that fits neither case, so if none fits the time
                        // ends at 0 and ActIndex keeps its previous value.
                        OnLineTime = 0;
                    }
                }

            }
            UpdateTime();
        }
    }
    /// <summary>
    /// Pushes OnLineTime to LuckyDrawGiftProxy.SetActTime.
    /// </summary>
    void UpdateTime()
    {
        SingletonMonoBehaviour<LuckyDrawGiftProxy>.instance.SetActTime(OnLineTime);
    }
}

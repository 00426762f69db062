/*
 * A singleton proxy that drives the recharge, first-recharge and VIP panels. It caches three
 * activity lists from ActProxy: the recharge-money type 4 list in info (VIP purchase data per
 * level), type 3 in info_Rechange (pay items) and type 1 in firstInfo (first recharge), and keeps
 * IsFirstShow in step with the first-recharge state. The constructor subscribes handlers to role
 * VIP updates, activity updates and the panels' static actions, so panel clicks and server updates
 * arrive here and are routed to the show or refresh methods. The VIP progress text compares the
 * player's nVIPCost with per-level thresholds read from VIPReader rows of type 0. m_iShowVipLevel
 * is the level currently paged to in the VIP panel and indexes both info and the VIPReader
 * privilege rows. RegisterGiftInfo and RegisterGiftInfoRechange must run before the show methods,
 * or those methods return early or fill nothing.
 */
using System.Collections.Generic;
using UnityEngine;

public class VipPayProxy : Singleton<VipPayProxy>
{
    /// <summary>
    /// Highest VIP level. It clamps nextLevel and the page range, and a level equal to it takes the
    /// max-level branch, which uses the "Max" label and the fixed 999999 span.
    /// </summary>
    public static int ms_MaxVipLevel = 16;

    /// <summary>
    /// 从Req获取需要的数据
    /// </summary>
    List<ActivityAllInfo> info;   //VIP的数据源
    /// <summary>
    /// Pay items by slot: slot i of the pay panel shows entry i. Slots 0 and 1 take their state and
    /// day text from CardGiftProxy, not from the activity.
    /// </summary>
    List<ActivityAllInfo> info_Rechange;   //充值的数据源

    /// <summary>
    /// 首次充值的数据源
    /// </summary>
    List<ActivityAllInfo> firstInfo;

    /// <summary>
    /// Filled in the constructor with six item ids chosen by the player's gender. Both sets share
    /// their first entry and their last two entries.
    /// </summary>
    List<uint> m_FirstItem = new List<uint>();


    RALSAVO.RoleActInfo m_Info;

    /// <summary>
    /// The VIP level the VIP panel is showing, which can differ from the player's real level. It
    /// starts at 0 and is set to the player's level by ShowVipPanel only while it is still 0.
    /// Paging moves it within [0, ms_MaxVipLevel], and it is used as both the index into info and
    /// the level in VIPReader keys.
    /// </summary>
    int m_iShowVipLevel;

    /// <summary>
    /// Count of first-recharge prize items left after the role-gender filter. ShowFirstPayPanel
    /// sets it before the panel finishes loading.
    /// </summary>
    public int ms_PoolsCount;

    /// <summary>
    /// 首次充值的显示
    /// </summary>
    public RALSAVO.ActivityState IsFirstShow = RALSAVO.ActivityState.created;
    /// <summary>
    /// Handlers are registered before anything else. The constructor reads
    /// RoleManager.instance.myPlayerData, so player data must already exist when the singleton is
    /// first created.
    /// </summary>
    public VipPayProxy()
    {
        RegisterEvent();

        PlayerData data = RoleManager.instance.myPlayerData;
        uint gender = data.publicInfo.Gender;
        // Any gender value other than FEMALE gets the first id set.
        if (gender != GenderPolicy.FEMALE)
        {
            m_FirstItem.Add(162);
            m_FirstItem.Add(1442);
            m_FirstItem.Add(1560);
            m_FirstItem.Add(1525);
            m_FirstItem.Add(188);
            m_FirstItem.Add(189);           
        }
        else
        {
            m_FirstItem.Add(162);
            m_FirstItem.Add(1449);
            m_FirstItem.Add(1570);
            m_FirstItem.Add(1547);
            m_FirstItem.Add(188);
            m_FirstItem.Add(189);          
        }
    }


    /// <summary>
    /// Runs only when the object is collected, and removes the RefreshVipPanel subscription from
    /// the role VIP update.
    /// </summary>
    ~VipPayProxy()
    {
        WeakAction.Remove(RoleManager.instance.OnRoleVipUpdate, RefreshVipPanel);
    }

    #region 充值奖励方法
    /// <summary>
    /// Fills info from the recharge-money type 4 list. UpdatePrivilegeInfos and ClickedBuyVipItem
    /// index this list by m_iShowVipLevel, so entry n belongs to VIP level n.
    /// </summary>
    public void RegisterGiftInfo()
    {
        ActivityAllInfokey key = new ActivityAllInfokey();
        key.bigtype = ActBigtype.EActivityRechangeMoney;
        key.type = 4;
        info = ActProxy.instance.GetListActivityAllInfo(key,false);
    }

    /// <summary>
    /// Loads the recharge list (type 3) and the first-recharge list (type 1) together, then takes
    /// IsFirstShow from the first entry of the type 1 list.
    /// </summary>
    public void RegisterGiftInfoRechange()
    {
        ActivityAllInfokey key = new ActivityAllInfokey();
        key.bigtype = ActBigtype.EActivityRechangeMoney;
        key.type = 3;
        info_Rechange = ActProxy.instance.GetListActivityAllInfo(key, false);

        ActivityAllInfokey key2 = new ActivityAllInfokey();
        key2.bigtype = ActBigtype.EActivityRechangeMoney;
        key2.type = 1;
        firstInfo = ActProxy.instance.GetListActivityAllInfo(key2, false);
        // Only null is checked here. The state of the first entry stands for the whole
        // first-recharge activity.
        if (firstInfo != null)
        {
            IsFirstShow = firstInfo[0].ActInfo.State;
        }
    }
    #endregion

    /// <summary>
    /// Called once from the constructor. Because it uses +=, calling it again would subscribe each
    /// handler a second time, and each event would then run that handler twice.
    /// </summary>
    public void RegisterEvent()
    {
        WeakAction.Add(RoleManager.instance.OnRoleVipUpdate, RefreshVipPanel);
        WeakAction.Add(RoleManager.instance.OnRoleVipUpdate, RefreshActivity);
        // Every activity update goes through upDateActInfo, which refreshes the cached lists by
        // key type.
        ActProxy.instance.activeUpdate += upDateActInfo;

        PayPanel.Action_Exit += ExitPayPanel;
        PayPanel.Action_Vip += ShowVipPanel;
        PayPanel.Action_FirstPay += ShowFirstPayPanel;
   
        OnePayPanel.Action_Pay += OnePay;
        FirstPayPanel.Action_Exit += ExitFirstPayPanel;
        FirstPayPanel.Action_Pay += ShowPayPanel2;


        VipPanel.Action_Pay += ShowPayPanel;
        VipPanel.Action_Buy += ClickedBuyVipItem;
        VipPanel.Action_PrivilegePage += VipPrivilegePage;
        VipPanel.Action_PrivilegePageMoveOutOver += PrivilegePageMoveOutOver;
    }

    /// <summary>
    /// Handles only recharge-money updates, and the key type picks the work. Type 4 reloads info
    /// and rebuilds the VIP privilege page. Type 3 reloads the pay items and re-runs ShowPayPanel.
    /// Type 1 swaps the world-map menu entry, reloads firstInfo and IsFirstShow, and relabels the
    /// first-pay panel if it is open. One key matches at most one branch.
    /// </summary>
    void upDateActInfo(ActivityAllInfokey key)
    {

        if (key.bigtype == ActBigtype.EActivityRechangeMoney && key.type == 4)
        {
            info = ActProxy.instance.GetListActivityAllInfo(key,false);
            UpdatePrivilegeInfos();
        }
        if (key.bigtype == ActBigtype.EActivityRechangeMoney && key.type == 3)
        {
            //更新数据
            info_Rechange = ActProxy.instance.GetListActivityAllInfo(key, false);

            // Re-enters the same routing as a user click, so while the first recharge is not in
            // the end state this opens the first-pay panel instead of the pay panel.
            ShowPayPanel(false);
        }
        if (key.bigtype == ActBigtype.EActivityRechangeMoney && key.type == 1)
        {
            // Leaves exactly one of the FirstPay and Recharge menu entries, chosen by GetIsFirst.
            if (ActProxy.instance.GetIsFirst())
            {
                WorldMapManager.instance.AddMenu(WorldMapManager.MenuType.FirstPay);
                WorldMapManager.instance.RemoveMenu(WorldMapManager.MenuType.Recharge);
            }
            else
            {
                WorldMapManager.instance.AddMenu(WorldMapManager.MenuType.Recharge);
                WorldMapManager.instance.RemoveMenu(WorldMapManager.MenuType.FirstPay);
            }
            //更新数据
            firstInfo = ActProxy.instance.GetListActivityAllInfo(key, false);
            if (firstInfo != null)
            {
                IsFirstShow = firstInfo[0].ActInfo.State;
            }
            //判断此时是否是在支付界面，若在支付界面，立刻初始化一次
            FirstPayPanel comp = SingletonBehaviour<UIManager>.instance.GetPanelComp<FirstPayPanel>(UIPath.FirstPayPanel);
            // The label is keyed by state: completed uses "GetPrize", end uses "HasGetPrize", and
            // any other state uses "RandomRush". ShowFirstPayPanel uses the same mapping, so the
            // two should be changed together.
            if (comp != null)
            {
                if (IsFirstShow == RALSAVO.ActivityState.completed)
                {
                    comp.SetReceive(StringTableReader.instance.GetItem("GetPrize"));
                }
                else if (IsFirstShow == RALSAVO.ActivityState.end)
                {
                    comp.SetReceive(StringTableReader.instance.GetItem("HasGetPrize"));
                }
                else
                {
                    comp.SetReceive(StringTableReader.instance.GetItem("RandomRush"));
                }
            }
            
        }
        
    }
    //新的充值界面,先判断首充，首充点击就直接返回领奖
    public void ShowPayPanel2(bool isShow = true)
    {
        // In the completed state, a click starts the prize request coroutine for the
        // first-recharge activity and opens no panel. Any other state, created included, goes to
        // the pay panel, which differs from ShowPayPanel.
        if (IsFirstShow == RALSAVO.ActivityState.completed)
        {
            CoroutineProvider.instance.StartCoroutine(ActProxy.instance.GetPrizeInfoReq(firstInfo[0].ActInfo.ID));
        }
        else
        {
            // When the SDK supplies its own pay panel, that panel is shown and the in-game panel
            // is never built.
            if (SDKManager.HasPayPanel())
            {
                SDKManager.instance.ShowPlatformPayPanel();
                return;
            }
            // The callback runs after the panel has loaded, so it reads info_Rechange and the
            // player data as they are at that moment, not at the time of the click.
            SingletonBehaviour<UIManager>.instance.AddPanelStartAsync(UIPath.PayPanel, (go) =>
            {
                PayPanel comp = SingletonBehaviour<UIManager>.instance.GetPanelComp<PayPanel>(UIPath.PayPanel);
                // Without a recharge list the callback stops here, and the VIP progress below is
                // also left unset.
                if (info_Rechange == null)
                {
                    return;
                }
                // Every branch of the loop assigns desc, so no text carries over from the previous
                // slot even though desc is declared outside the loop.
                string desc = string.Empty;
                for (int i = 0; i < info_Rechange.Count; i++)
                {
                    RALSAVO.ActivityState ss = RALSAVO.ActivityState.created;
                    // Slots 0 and 1 are cards: the state comes from CardGiftProxy by card index,
                    // and the day text is appended on a new line. Later slots use the activity
                    // state, showing SubTypeDesc while it is created and Subttl otherwise.
                    if (i == 0)
                    {
                        ss = CardGiftProxy.instance.GetCardState(0);
                        desc = info_Rechange[i].act.SubTypeDesc + "\n" + CardGiftProxy.instance.GetCardDay(0);
                    }
                    else if (i == 1)
                    {
                        ss = CardGiftProxy.instance.GetCardState(1);
                        desc = info_Rechange[i].act.SubTypeDesc + "\n" + CardGiftProxy.instance.GetCardDay(1);
                    }
                    else
                    {
                        ss = info_Rechange[i].ActInfo.State;
                        if (ss == RALSAVO.ActivityState.created)
                        {
                            desc = info_Rechange[i].act.SubTypeDesc;
                        }
                        else
                        {
                            desc = info_Rechange[i].act.Subttl;
                        }
                    }
                    // The sprite name is built from the slot, so slot 0 gets "zs1". The last
                    // argument is Option_3 as text, the same field ClickedPay sends as the price.
                    comp.SetPayItem(i, info_Rechange[i].act.Mainttl, info_Rechange[i].act.Subttl, desc, ss, "zs" + (i + 1), 1, info_Rechange[i].act.Option_3.ToString());
                }

                // Cost stays 0 when private info has not arrived, which shows empty progress.
                int curCost = 0;
                if (RoleManager.instance.myPlayerData.privateInfo.privateInfo != null)
                {
                    curCost = (int)RoleManager.instance.myPlayerData.privateInfo.privateInfo.nVIPCost;
                }
                // Standalone mode always counts as VIP 0.
                int curLevel = (Const.standAlone) ? 0 : (int)RoleManager.instance.myPlayerData.publicInfo.publicInfo.vipLevel;
                // Worked values: level 0 gives 1, level 5 gives 6, and level 16 clamps to 16.
                int nextLevel = Mathf.Clamp(curLevel + 1, 1, ms_MaxVipLevel);
                string curDesc = "VIP" + curLevel.ToString();
                string nextDesc = "VIP" + nextLevel.ToString();
                string desc1 = string.Empty;
                // At VIP 0 progress is cost against the whole level-1 threshold, read from row (1,
                // 0). For example, cost 30 with a threshold of 60 gives 0.5 and the text "30/60".
                if (curLevel == 0)		//VIP0
                {
                    VIPReader.TInfo next = (VIPReader.TInfo)VIPReader.instance.GetItem(new VIPReader.TKey(nextLevel, 0));
                    if (next == null)
                        return;
                    // The text is filled with the full level-1 threshold, not with the amount
                    // still missing as in the middle-level branch.
                    desc1 = string.Format(StringTableReader.instance.GetItem("VipPayProxy3"), next.ConfigValue);

                    comp.SetVipProgress((float)curCost / System.Convert.ToInt32(next.ConfigValue), string.Format("{0}/{1}", curCost, System.Convert.ToInt32(next.ConfigValue)));
                }
                else if (curLevel == ms_MaxVipLevel)	//VIP16
                {
                    // At the max level, progress counts cost above this level's threshold against
                    // a fixed span of 999999. For example, a threshold of 1000000 and a cost of
                    // 1050000 give temp 50000 and a ratio of about 0.05.
                    VIPReader.TInfo cur = (VIPReader.TInfo)VIPReader.instance.GetItem(new VIPReader.TKey(curLevel, 0));
                    if (cur == null)
                        return;
                    int temp = curCost;
                    temp -= System.Convert.ToInt32(cur.ConfigValue);
                    float needCost = (float)(temp) / 999999;
                    desc1 = StringTableReader.instance.GetItem("VipPayProxy2");
                    string desc2 = string.Format("{0}/{1}", temp, 999999);
                    comp.SetVipProgress(needCost, desc2);
                }
                else
                {
                    // Between levels, progress is measured inside the band between the current and
                    // next thresholds. For example, thresholds of 100 and 300 with a cost of 150
                    // give temp 50, max 200, f 0.25, the label "50/200", and 150 as the amount
                    // still needed.
                    int temp = curCost;
                    VIPReader.TInfo cur = (VIPReader.TInfo)VIPReader.instance.GetItem(new VIPReader.TKey(curLevel, 0));
                    if (cur == null)
                        return;
                    temp -= System.Convert.ToInt32(cur.ConfigValue);
                    VIPReader.TInfo next = (VIPReader.TInfo)VIPReader.instance.GetItem(new VIPReader.TKey(nextLevel, 0));
                    if (next == null)
                        return;
                    int max = System.Convert.ToInt32(next.ConfigValue) - System.Convert.ToInt32(cur.ConfigValue);
                    float f = (float)temp / max;
                    desc1 = string.Format(StringTableReader.instance.GetItem("VipPayProxy3"), max - temp);
                    string desc2 = string.Format("{0}/{1}", temp, max);
                    comp.SetVipProgress(f, desc2);
                }
                // A missing VIPReader row has already returned above, and that skips SetVipInfo as
                // well.
                if (curLevel == ms_MaxVipLevel)
                {
                    nextDesc = "Max";
                }
                comp.SetVipInfo(curDesc, nextDesc, desc1);
            });
        }

        

    }

    /// <summary>
    /// Any first-recharge state other than end opens the first-pay panel, so the pay panel appears
    /// only once that state has reached end.
    /// </summary>
    public void ShowPayPanel(bool isShow = true)
    {
        if (IsFirstShow != RALSAVO.ActivityState.end)
        {
            VipPayProxy.instance.ShowFirstPayPanel();
        }
        else
        {
            if (SDKManager.HasPayPanel())
            {
                SDKManager.instance.ShowPlatformPayPanel();
                return;
            }
            // The fill steps here match ShowPayPanel2, and the progress part also matches
            // RefreshVipPanel, so a change to one must be copied to the others.
            SingletonBehaviour<UIManager>.instance.AddPanelStartAsync(UIPath.PayPanel, (go) =>
            {
                PayPanel comp = SingletonBehaviour<UIManager>.instance.GetPanelComp<PayPanel>(UIPath.PayPanel);
                if (info_Rechange == null)
                {
                    return;
                }
                for (int i = 0; i < info_Rechange.Count; i++)
                {
                    // desc is scoped to each slot here; the result is the same as in
                    // ShowPayPanel2.
                    string desc = string.Empty;
                    RALSAVO.ActivityState ss = RALSAVO.ActivityState.created;
                    if (i == 0)
                    {
                        ss = CardGiftProxy.instance.GetCardState(0);
                        desc = info_Rechange[i].act.SubTypeDesc + "\n" + CardGiftProxy.instance.GetCardDay(0);
                    }
                    else if (i == 1)
                    {
                        ss = CardGiftProxy.instance.GetCardState(1);
                        desc = info_Rechange[i].act.SubTypeDesc + "\n" + CardGiftProxy.instance.GetCardDay(1);
                    }
                    else
                    {
                        ss = info_Rechange[i].ActInfo.State;
                        if (ss == RALSAVO.ActivityState.created)
                        {
                            desc = info_Rechange[i].act.SubTypeDesc;
                        }
                        else
                        {
                            desc = info_Rechange[i].act.Subttl;
                        }
                    }

                    comp.SetPayItem(i, info_Rechange[i].act.Mainttl, info_Rechange[i].act.Subttl, desc, ss, "zs" + (i + 1), 1, info_Rechange[i].act.Option_3.ToString());
                }

                // The same three-branch VIP progress as in ShowPayPanel2 and RefreshVipPanel.
                int curCost = 0;
                if (RoleManager.instance.myPlayerData.privateInfo.privateInfo != null)
                {
                    curCost = (int)RoleManager.instance.myPlayerData.privateInfo.privateInfo.nVIPCost;
                }
                int curLevel = (Const.standAlone) ? 0 : (int)RoleManager.instance.myPlayerData.publicInfo.publicInfo.vipLevel;
                int nextLevel = Mathf.Clamp(curLevel + 1, 1, ms_MaxVipLevel);
                string curDesc = "VIP" + curLevel.ToString();
                string nextDesc = "VIP" + nextLevel.ToString();
                string desc1 = string.Empty;
                if (curLevel == 0)		//VIP0
                {
                    VIPReader.TInfo next = (VIPReader.TInfo)VIPReader.instance.GetItem(new VIPReader.TKey(nextLevel, 0));
                    if (next == null)
                        return;
                    desc1 = string.Format(StringTableReader.instance.GetItem("VipPayProxy3"), next.ConfigValue);

                    comp.SetVipProgress((float)curCost / System.Convert.ToInt32(next.ConfigValue), string.Format("{0}/{1}", curCost, System.Convert.ToInt32(next.ConfigValue)));
                }
                else if (curLevel == ms_MaxVipLevel)	//VIP16
                {
                    VIPReader.TInfo cur = (VIPReader.TInfo)VIPReader.instance.GetItem(new VIPReader.TKey(curLevel, 0));
                    if (cur == null)
                        return;
                    int temp = curCost;
                    temp -= System.Convert.ToInt32(cur.ConfigValue);
                    float needCost = (float)(temp) / 999999;
                    desc1 = StringTableReader.instance.GetItem("VipPayProxy2");
                    string desc2 = string.Format("{0}/{1}", temp, 999999);
                    comp.SetVipProgress(needCost, desc2);
                }
                else
                {
                    int temp = curCost;
                    VIPReader.TInfo cur = (VIPReader.TInfo)VIPReader.instance.GetItem(new VIPReader.TKey(curLevel, 0));
                    if (cur == null)
                        return;
                    temp -= System.Convert.ToInt32(cur.ConfigValue);
                    VIPReader.TInfo next = (VIPReader.TInfo)VIPReader.instance.GetItem(new VIPReader.TKey(nextLevel, 0));
                    if (next == null)
                        return;
                    int max = System.Convert.ToInt32(next.ConfigValue) - System.Convert.ToInt32(cur.ConfigValue);
                    float f = (float)temp / max;
                    desc1 = string.Format(StringTableReader.instance.GetItem("VipPayProxy3"), max - temp);
                    string desc2 = string.Format("{0}/{1}", temp, max);
                    comp.SetVipProgress(f, desc2);
                }
                if (curLevel == ms_MaxVipLevel)
                {
                    nextDesc = "Max";
                }
                comp.SetVipInfo(curDesc, nextDesc, desc1);
            });
        }    
        
    }

    /// <summary>
    /// 与商店购买界面匹配，保证图片能显示出来
    /// </summary>
    /// <param name="gender"></param>
    /// <returns></returns>
    public List<uint> GetPrizeCount(uint gender)
    {
        // Returns null when the first-recharge list is missing or empty. Otherwise the prizes pass
        // the role-gender filter of the private overload first, and then a second filter by the
        // gender argument.
        if (firstInfo == null || firstInfo.Count == 0)
        {
            return null;
        }
        List<RALSAVO.ItemBase> ss = GetPrizeCount(firstInfo[0].act.PrizeList);
        List<uint> lis = new List<uint>();
        for (int i = 0; i < ss.Count; i++)
        {
            RALSAVO.ItemBase itemBase = ss[i];
            ItemData itemdata = ItemReader.instance.GetItem((uint)itemBase.nItemID);
            if (itemdata == null)
            {
                continue;
            }
            // Only beauty or clothing items remain; every other item type is dropped from the
            // result.
            if (!itemdata.isBeauty && !itemdata.isCloth)
            {
                continue;
            }
            if (itemdata.Gender == GenderPolicy.COMMON || itemdata.Gender == gender)
            {
                lis.Add((uint)itemBase.nItemID);
            }
        }
        return lis;
    }

    /// <summary>
    /// Filters by RoleManager.RoleGender. Role gender 1 drops items marked 2, and any other role
    /// gender drops items marked 1. Items with any other gender value always pass, and items
    /// missing from ItemReader are skipped.
    /// </summary>
    private List<RALSAVO.ItemBase> GetPrizeCount(List<RALSAVO.ItemBase> PrizeList)
    {
        List<RALSAVO.ItemBase> viplist = new List<RALSAVO.ItemBase>();
        for (int i = 0; i < PrizeList.Count; i++)
        {
            RALSAVO.ItemBase itemBase = PrizeList[i];
            ItemData itemdata = ItemReader.instance.GetItem((uint)itemBase.nItemID);
            if (itemdata == null)
            {
                continue;
            }
            // A chip is judged by the gender of the item that GetChipToItem maps it to, not by its
            // own gender.
            if (itemdata.isChip)
            {
                if (RoleManager.instance.RoleGender == 1)
                {
                    if (ItemReader.instance.GetItem(ItemReader.instance.GetChipToItem(itemdata.Id)).Gender != 2)
                    {
                        viplist.Add(itemBase);
                    }
                }
                else
                {
                    if (ItemReader.instance.GetItem(ItemReader.instance.GetChipToItem(itemdata.Id)).Gender != 1)
                    {
                        viplist.Add(itemBase);
                    }
                }
            }
            else
            {
                // For non-chip items the same rule is applied to the item's own gender.
                if (RoleManager.instance.RoleGender == 1)
                {
                    if(itemdata.Gender != 2)
                    {
                        viplist.Add(itemBase);
                    }                    
                }
                else
                {
                    if (itemdata.Gender != 1)
                    {
                        viplist.Add(itemBase);
                    }
                }
            }
        }
        return viplist;
    }

    /// <summary>
    /// Returns quietly when the first-recharge list has not been loaded.
    /// </summary>
    public void ShowFirstPayPanel()
    {
        if (firstInfo == null)
        {
            return;
        }

        // The list is filtered before the async load, so ms_PoolsCount is already set when the
        // panel's own code runs.
        List<RALSAVO.ItemBase> list = GetPrizeCount(firstInfo[0].act.PrizeList);
        ms_PoolsCount = list.Count;
        SingletonBehaviour<UIManager>.instance.AddPanelStartAsync(UIPath.FirstPayPanel, (go) =>
        {
            // The component is taken from the loaded object here, while the other methods look it
            // up through GetPanelComp.
            FirstPayPanel comp = go.GetComponent<FirstPayPanel>();
            if (comp == null)
            {
                return;
            }
            
            if (IsFirstShow == RALSAVO.ActivityState.completed)
            {
                comp.SetReceive(StringTableReader.instance.GetItem("GetPrize"));
            }
            else if(IsFirstShow == RALSAVO.ActivityState.end)
            {
                comp.SetReceive(StringTableReader.instance.GetItem("HasGetPrize"));
            }
            else
            {
                comp.SetReceive(StringTableReader.instance.GetItem("RandomRush"));
            }
            if (list != null)
            {
                for (int i = 0; i < list.Count; i++)
                {
                    ItemData itemdata = ItemReader.instance.GetItem((uint)list[i].nItemID);
                    if (itemdata == null)
                    {
                        continue;
                    }
                    string icoPath = StoreProxy.GetItemIconPath(itemdata);
                    string commString = string.Empty;
                    // Items used by count, by trigger, or timed by day, week or month get an "x"
                    // before their quantity text; every other item shows the quantity text alone.
                    if (itemdata.useMeans == GoodsUseMeans.EnmUseMeans_Count ||
                        itemdata.useMeans == GoodsUseMeans.EnmUseMeans_Trigger ||
                        itemdata.useMeans == GoodsUseMeans.EnmUseMeans_DayTimeProps ||
                        itemdata.useMeans == GoodsUseMeans.EnmUseMeans_WeekTimeProps ||
                        itemdata.useMeans == GoodsUseMeans.EnmUseMeans_MouthTimeProps)
                    {
                        commString = "x" + ItemProxy.GetItemQuantityDesc((uint)list[i].nItemID, (int)list[i].nQuantity);
                    }
                    else
                    {
                        commString = ItemProxy.GetItemQuantityDesc((uint)list[i].nItemID, (int)list[i].nQuantity);
                    }
                    // The slot index follows the filtered list, so an item without ItemData leaves
                    // its slot unset and the later items keep their own indexes.
                    comp.SetItem(i, commString, (uint)list[i].nItemID, string.Empty, icoPath);
                }
            }
        });
    }

    void ExitPayPanel()
    {

    }

    void ExitFirstPayPanel()
    {

    }

    #region VIP界面

    /// <summary>
    /// Uses AddPanelAsync, not the Start variant used for the pay panels.
    /// </summary>
    public void ShowVipPanel()
    {
        SingletonBehaviour<UIManager>.instance.AddPanelAsync(UIPath.VipPanel, (go) =>
        {
            // After paging, reopening keeps the last page. For example, a VIP 5 player sees 5 on
            // the first open, pages to 7, and sees 7 again on reopening. A page of 0 is reset to
            // the real level each time.
            if (m_iShowVipLevel == 0)
            {
                m_iShowVipLevel = (Const.standAlone) ? 0 : (int)RoleManager.instance.myPlayerData.publicInfo.publicInfo.vipLevel;
            }
            RefreshVipPanel();
        });
    }

    void RefreshActivity()
    {
    }

    /// <summary>
    /// Does nothing while the VIP panel is closed. It also runs on every role VIP update,
    /// rebuilding the privilege page for m_iShowVipLevel and then computing progress from the
    /// player's real level.
    /// </summary>
    void RefreshVipPanel()
    {
        VipPanel comp = SingletonBehaviour<UIManager>.instance.GetPanelComp<VipPanel>(UIPath.VipPanel);
        if (comp == null)
        {
            return;
        }
        // The page content follows the paged level, while the progress bar below follows the
        // player's own level.
        UpdatePrivilegeInfos();
        int curCost = 0;
        if (RoleManager.instance.myPlayerData.privateInfo.privateInfo != null)
        {
            curCost = (int)RoleManager.instance.myPlayerData.privateInfo.privateInfo.nVIPCost;
        }
        // The level logic below matches the copies in the two pay-panel methods.
        int curLevel = (Const.standAlone) ? 0 : (int)RoleManager.instance.myPlayerData.publicInfo.publicInfo.vipLevel;
        int nextLevel = Mathf.Clamp(curLevel + 1, 1, ms_MaxVipLevel);
        string curDesc = "VIP" + curLevel.ToString();
        string nextDesc = "VIP" + nextLevel.ToString();
        string desc1 = string.Empty;
        if (curLevel == 0)		//VIP0
        {
            VIPReader.TInfo next = (VIPReader.TInfo)VIPReader.instance.GetItem(new VIPReader.TKey(nextLevel, 0));
            if (next == null)
                return;
            desc1 = string.Format(StringTableReader.instance.GetItem("VipPayProxy3"), next.ConfigValue);

            comp.SetVipProgress((float)curCost / System.Convert.ToInt32(next.ConfigValue), string.Format("{0}/{1}", curCost, System.Convert.ToInt32(next.ConfigValue)));
        }
        else if (curLevel == ms_MaxVipLevel)	//VIP16
        {
            VIPReader.TInfo cur = (VIPReader.TInfo)VIPReader.instance.GetItem(new VIPReader.TKey(curLevel, 0));
            if (cur == null)
                return;
            int temp = curCost;
            temp -= System.Convert.ToInt32(cur.ConfigValue);
            float needCost = (float)(temp) / 999999;
            desc1 = StringTableReader.instance.GetItem("VipPayProxy2");
            string desc2 = string.Format("{0}/{1}", temp, 999999);
            comp.SetVipProgress(needCost, desc2);
        }
        else
        {

            int temp = curCost;
            VIPReader.TInfo cur = (VIPReader.TInfo)VIPReader.instance.GetItem(new VIPReader.TKey(curLevel, 0));
            if (cur == null)
                return;
            temp -= System.Convert.ToInt32(cur.ConfigValue);
            VIPReader.TInfo next = (VIPReader.TInfo)VIPReader.instance.GetItem(new VIPReader.TKey(nextLevel, 0));
            if (next == null)
                return;
            int max = System.Convert.ToInt32(next.ConfigValue) - System.Convert.ToInt32(cur.ConfigValue);
            
            // Both operands are cast to float, which gives the same ratio as the single cast used
            // in the other copies.
            float f =(float)temp/(float)max;
            desc1 = string.Format(StringTableReader.instance.GetItem("VipPayProxy3"), max - temp);
            string desc2 = string.Format("{0}/{1}", temp,max);
            comp.SetVipProgress(f, desc2);
        }
        if (curLevel == ms_MaxVipLevel)
        {
            nextDesc = "Max";
        }
        comp.SetVipInfo(curDesc, nextDesc, desc1);
    }

    #endregion

 
    #region 充值活动 领取

    /// <summary>
    /// 获取金钱相关信息
    /// </summary>
    public void ClickedPay(int index)
    {
        // Reads the payment fields of recharge entry index and hands them to SDKManager.pay. It
        // returns without paying when the list has not been loaded.
        if (info_Rechange == null)
        {
            return;
        }
        if (info_Rechange.Count < index)
        {
            return;
        }
        // The activity's option fields carry the payment parameters: Option_3 the price, Option_4
        // the pay type, Option_2 the product id, OptionDesc the product name, and Option_1 the
        // source (the SDK adds the role and zone).
        int payType = (int)info_Rechange[index].act.Option_4;
        int price = (int)info_Rechange[index].act.Option_3;
        string productId = info_Rechange[index].act.Option_2.ToString();
        string productName = info_Rechange[index].act.OptionDesc;
        string ExtraData = info_Rechange[index].act.Option_1.ToString();
        // ExtraData is the activity's Option_1 converted to text.
        SDKManager.instance.pay(price, payType, productId, productName, ExtraData);
    }

    /// <summary>
    /// Raised by OnePayPanel.Action_Pay. It queries the recharge-act bigtype, not recharge-money,
    /// and always pays with the first entry.
    /// </summary>
    void OnePay()
    {
        // This reads the recharge-act type 4 list into a local list, kept apart from the info
        // field that UpdatePrivilegeInfos and ClickedBuyVipItem index by VIP level.
        ActivityAllInfokey key = new ActivityAllInfokey();
        key.bigtype = ActBigtype.EActivityRechangeAct;
        key.type = 4;
        List<ActivityAllInfo> info = ActProxy.instance.GetListActivityAllInfo(key, false);
        if(info!=null)
        {
            int payType = (int)info[0].act.Option_4;
            int price = (int)info[0].act.Option_3;
            string productId = info[0].act.Option_2.ToString();
            string productName = info[0].act.OptionDesc;
            string ExtraData = info[0].act.Option_1.ToString();
            SDKManager.instance.pay(price, payType, productId, productName, ExtraData);
        }
        
    }

    /// <summary>
    /// 点击VIP升级界面购买按钮
    /// </summary>
    void ClickedBuyVipItem(int index)
    {
        // The click's index is not used for the lookup; the purchase targets the level being
        // shown, and the guard keeps that level inside info.
        if (info == null || m_iShowVipLevel < 0 || m_iShowVipLevel >= info.Count)
            return;
        Dictionary<RALSAVO.AssetType, int> item = new Dictionary<RALSAVO.AssetType, int>();
        // The coupon amount checked is the entry's Option_2, the same value UpdatePrivilegeInfos
        // shows as the second price string.
        item.Add(RALSAVO.AssetType.ASSET_COUPON, (int)info[m_iShowVipLevel].act.Option_2);

        if (!StoreProxy.CheckEnoughAsset_AndAction(item, ()=> 
        {
            // The lambda reads m_iShowVipLevel when it runs, so a page change before then would
            // send the request for the new level.
            CoroutineProvider.instance.StartCoroutine(ActProxy.instance.ActActionReq(info[m_iShowVipLevel].ActInfo.ID, true));
        }))
        {
            return;
        }
    }

    /// <summary>
    /// Sorts rows by key type in descending order. For example, with a.type 3 and b.type 5 the
    /// result is 2, so b sorts first.
    /// </summary>
    int Compare_MemberID(VIPReader.TInfo a, VIPReader.TInfo b)
    {
        return b.key.type - a.key.type;
    }

    /// <summary>
    /// Rebuilds the VIP page for m_iShowVipLevel: privilege labels, page arrows, gift items, buy
    /// items, buy button, price, title and threshold text. It returns at once if the panel is not
    /// open.
    /// </summary>
    void UpdatePrivilegeInfos()
    {
        VipPanel comp = SingletonBehaviour<UIManager>.instance.GetPanelComp<VipPanel>(UIPath.VipPanel);
        if (comp == null)
        {
            return;
        }
        comp.ClearScrollView();
        
        List<VIPReader.TInfo> lt = new List<VIPReader.TInfo>();
        // Probes row types 1 to 29 for the shown level and skips missing rows. Sorting after each
        // add gives the same order as one final sort; rows 2, 5 and 9 are shown in the order 9, 5,
        // 2.
        for (int i = 1; i < 30; i++)
        {
            VIPReader.TInfo pvp = (VIPReader.TInfo)VIPReader.instance.GetItem(new VIPReader.TKey(m_iShowVipLevel, i));
            if (pvp == null)
            {
                continue;
            }
            lt.Add(pvp);
            lt.Sort(Compare_MemberID);
        }
        foreach (VIPReader.TInfo info in lt)
        {
            if (info == null)
            {
                continue;
            }
            // Rows whose Desc is "0" or empty produce no label; this range includes row 9, whose
            // ConfigValue holds the gift list.
            if (info.Desc == "0" || info.Desc == string.Empty)
            {
                continue;
            }
            comp.SetScrollViewLabel(info.Desc, 0, Color.white, 20, UIWidget.Pivot.Left);
        }

        //设置左右方向的按键显示
        comp.SetLeftActive(m_iShowVipLevel > 0);
        // The right arrow uses the literal 16, not ms_MaxVipLevel.
        comp.SetRightActive(m_iShowVipLevel < 16);

        //设置Buy物品
        comp.ResetBuyItem();
        comp.ResetGiftItem();
        // The gift list for a level lives in the ConfigValue of row (level, 9) and is parsed by
        // GetGiftItemList.
        VIPReader.TInfo gift = (VIPReader.TInfo)VIPReader.instance.GetItem(new VIPReader.TKey(m_iShowVipLevel, 9));
        if (gift != null)
        {
            List<RALSAVO.ItemBase> ff = GetGiftItemList(gift.ConfigValue);
            for (int i = 0; i < ff.Count; i++)
            {
                RALSAVO.ItemBase iteminfo = ff[i];
                uint vipGiftId = (uint)iteminfo.nItemID;
                ItemData itemdata = ItemReader.instance.GetItem(vipGiftId);
                if (itemdata == null)
                {
                    // A gift item without ItemData returns from the whole method, so the buy
                    // items, button, price and title below are left in their reset state.
                    return;
                }
                string icoPath = StoreProxy.GetItemIconPath(itemdata);
                string quantity = ItemProxy.GetTimeDesc(vipGiftId, (int)iteminfo.nQuantity);
                comp.SetVipGiftItem(i, icoPath, quantity, vipGiftId, m_iShowVipLevel);
            }
        }
        // Without VIP activity data for this level, the page ends after the gifts and the buy area
        // stays reset.
        if (info == null)
        {
            return;
        }
        if (m_iShowVipLevel >= info.Count)
        {
            return;
        }
        // The buy items go through the same role-gender filter as the first-recharge prizes.
        List<RALSAVO.ItemBase> vipItemList = GetPrizeCount(info[m_iShowVipLevel].act.PrizeList);
        if (vipItemList != null)
        {
            for (int i = 0; i < vipItemList.Count; i++)
            {
                RALSAVO.ItemBase itemInfo = vipItemList[i];
                uint vipBuyId = (uint)itemInfo.nItemID;
                ItemData itemdata = ItemReader.instance.GetItem(vipBuyId);
          
                if (itemdata == null)
                {
                    return;
                }
                string icoPath = StoreProxy.GetItemIconPath(itemdata);
                string quantity = ItemProxy.GetTimeDesc(vipBuyId, (int)itemInfo.nQuantity);

                comp.SetVipBuyItem(i, icoPath, quantity, vipBuyId);
            }
        }

        // Buy Item & Btn
        bool canBuy = false;
        string buyDesc = string.Empty;
        // The end state shows "HasBuy" and disables the button. Completed is the only buyable
        // state. Created shows a text formatted with the level. Any other state leaves an empty
        // text and a disabled button.
        switch (info[m_iShowVipLevel].ActInfo.State)
        {
            case RALSAVO.ActivityState.end:
                buyDesc = StringTableReader.instance.GetItem("HasBuy");
                break;
            case RALSAVO.ActivityState.completed:
                canBuy = true;
                buyDesc = StringTableReader.instance.GetItem("VipPayProxy4");
                break;
            case RALSAVO.ActivityState.created:
                buyDesc = string.Format(StringTableReader.instance.GetItem("VipPayProxy5"), m_iShowVipLevel);
                break;
        }
        comp.SetBuyButton(canBuy, buyDesc, m_iShowVipLevel);

        //设置Buy按钮
        int realPrice = (int)info[m_iShowVipLevel].act.Option_1;
        int iconIndex = (int)info[m_iShowVipLevel].act.Option_2;
        uint goldType = info[m_iShowVipLevel].act.Option_3;
        ItemData item = ItemReader.instance.GetItem(goldType);
        if (item == null)
        {
            // A missing item here returns before the title and the threshold text are set.
            return;
        }
        string goldIcoPath = StoreProxy.GetItemIconPath(item);
        comp.SetPrice(realPrice.ToString(), iconIndex.ToString(), goldIcoPath, goldIcoPath);
        comp.SetVipTitle(info[m_iShowVipLevel].act.SubTypeDesc);
        // Row (level, 0) holds the level's threshold, the same value the progress code reads.
        VIPReader.TInfo price = (VIPReader.TInfo)VIPReader.instance.GetItem(new VIPReader.TKey(m_iShowVipLevel, 0));
        if (price != null)
        {
            comp.SetPrivileDesc(string.Format(StringTableReader.instance.GetItem("VipPayProxy6"), price.ConfigValue));
        }
    }

    /// <summary>
    /// Parses a ConfigValue of the form "id-qty|id-qty" into items. For example, "101-2|205-1|"
    /// yields (101, 2) and (205, 1), and the empty piece after the final '|' is skipped.
    /// </summary>
    public List<RALSAVO.ItemBase> GetGiftItemList(string key)
    {
        List<RALSAVO.ItemBase> lt = new List<RALSAVO.ItemBase>();
        string comstring = key;
        // A piece without '-' makes str2[1] throw, and a non-numeric part makes Convert throw.
        string[] str = comstring.Split('|');
        foreach (string str1 in str)
        {
            if (str1 == string.Empty)
            {
                continue;
            }
            string[] str2 = str1.Split('-');
            RALSAVO.ItemBase itemBase = new RALSAVO.ItemBase();
            itemBase.nItemID = System.Convert.ToInt32(str2[0]);
            itemBase.nQuantity = System.Convert.ToUInt32(str2[1]);
            lt.Add(itemBase);
        }

        return lt;
    }

    /// <summary>
    /// 监听VipPanel界面发出的请求
    /// </summary>
    /// <param name="iDirection"> < 0 向左    > 0 向右</param>
    void VipPrivilegePage(int iDirection)
    {
        // Starts only the slide-out animation. The level changes when the panel reports the end
        // through PrivilegePageMoveOutOver, which rebuilds the page and then slides it back in.
        VipPanel comp = SingletonBehaviour<UIManager>.instance.GetPanelComp<VipPanel>(UIPath.VipPanel);
        comp.MoveOut(iDirection);
    }

    void PrivilegePageMoveOutOver(int iDirection)
    {
        // The clamp holds the page in range: 16 + 1 stays at 16 and 0 - 1 stays at 0. The page is
        // rebuilt before MoveIn, so it slides in already showing the new content.
        m_iShowVipLevel = Mathf.Clamp(m_iShowVipLevel + iDirection, 0, ms_MaxVipLevel);
        UpdatePrivilegeInfos();
        VipPanel comp = SingletonBehaviour<UIManager>.instance.GetPanelComp<VipPanel>(UIPath.VipPanel);
        comp.MoveIn(iDirection);
    }

    /// <summary>
    /// 检查当前VIP等级是否有特权
    /// </summary>
    /// <param name="vipType"></param>
    /// <param name="vipLevel"></param>
    /// <returns></returns>
    public static bool CheckVip_Privilege(RALSAVO.VIPConfigType vipType, int vipLevel, bool ShowBox = true)
    {
        // Any non-zero value at the given level grants the privilege.
        int value = VIPReader.GetVipValue(vipType, vipLevel);

        if (value != 0)
            return true;

        // When no table row grants this privilege type at any level, the method also returns true.
        VIPReader.TInfo info = VIPReader.GetVipLowestTable(vipType);

        if (info == null)
            return true;

        // The box names the lowest level that has the privilege, and OK opens ShowPayPanel, which
        // may show the first-pay panel instead.
        if (ShowBox)
        {
            MessageBoxManager.instance.ShowMessageBox(StringTableReader.instance.GetItem("vip_privilege"), string.Format(StringTableReader.instance.GetItem("CheckVip_Privilege"), info.key.level), UIPath.MessageBox, (result) =>
            {
                if (result == MessageBoxManager.Result.OK)
                {
                    VipPayProxy.instance.ShowPayPanel();
                }
            });
        }

        // Returns false right away, before the player answers and whatever the choice.
        return false;
    }


    /// <summary>
    /// A confirm box whose OK opens ShowPayPanel, routed by IsFirstShow like every other call to
    /// it.
    /// </summary>
    public static void ShowRechangePanel()
    {
        MessageBoxManager.instance.ShowMessageBox(StringTableReader.instance.GetItem("ShowRechangePanel"), StringTableReader.instance.GetItem("ShowRechangePaneldesc"), UIPath.MessageBox, (result) =>
        {
            if (result == MessageBoxManager.Result.OK)
            {
                VipPayProxy.instance.ShowPayPanel();
            }
        });
    }

    #endregion
}

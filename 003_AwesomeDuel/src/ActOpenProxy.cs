/*
 * Builds and drives the tabs of the opening-server activity panel from the activity data held by
 * ActProxy. ResetActivity keeps only recharge-type activities that pass the switch, config and
 * time checks, sorts their subtypes into m_ShowingActivitys, and then selects the first tab. Panel
 * events arrive through the handlers subscribed in RegisterEvent. ShowActivityItem and
 * ActivitySelected map a tab index to a subtype, and ActivitySelected loads the first registered
 * page path for that subtype. After a page is shown, every ShowPanel callback registered for the
 * selected subtype is invoked.
 */
using UnityEngine;
using System.Collections.Generic;
using RALSAVO;
using System;
/// <summary>
/// 开服活动逻辑
/// </summary>
public class ActOpenProxy : Singleton<ActOpenProxy>
{
    /// <summary>
    /// uint.MaxValue means no tab is selected. DestroyActivityPanel restores this value.
    /// </summary>
    public uint m_iSelectBigType = uint.MaxValue;//当前选中的活动类型

    /// <summary>
    /// The outer key is the activity key's type cast to uint, not its bigtype. Each inner
    /// dictionary holds only the first ActivityAllInfo of each key that passed the filter.
    /// </summary>
    private Dictionary<uint, Dictionary<ActivityAllInfokey, ActivityAllInfo>> m_Activitys = new Dictionary<uint, Dictionary<ActivityAllInfokey, ActivityAllInfo>>();//Key为BigType
    public Dictionary<ActivityAllInfokey, List<ActivityAllInfo>> m_ActivityAllInfo;
    public Dictionary<ActivityAllInfokey, RALSAVO.ActivityFrameInfo> m_ActFrameInfo;

    /// <summary>
    /// Sorted subtypes, one per tab. A tab index from the panel is an index into this list.
    /// </summary>
    private List<uint> m_ShowingActivitys = new List<uint>();

    public Dictionary<uint, List<ActPageInfo>> m_RegisteredPages = new Dictionary<uint, List<ActPageInfo>>();//注册的界面,Key为BigType ,Value为界面队列 ，主要注册界面进入和界面活动信息更新回调

    public ActOpenProxy()
    {

    }

    /// <summary>
    /// The handlers are added to static events with +=, so each extra call adds them again and each
    /// panel event would run them more than once.
    /// </summary>
    public void RegisterEvent()
    {
        OpenActivityPanel.Action_Destroy += DestroyActivityPanel;
        OpenActivityPanel.Action_Exit += ExitActivityPanel;
        OpenActivityPanel.Action_ActivitySelected += this.ActivitySelected;
        OpenActivityPanel.Action_ShowActivityItem += this.ShowActivityItem;

        //进入开服活动首先判断是否无图标，将图标删除
        SingletonMonoBehaviour<WorldMapManager>.instance.RemoveMenu(WorldMapManager.MenuType.OpenActive);
    }

    ~ActOpenProxy()
    {
    }

    public void RegisterPage(ActPageInfo info)
    {
        Singleton<ActProxy>.instance.RegisterPage(info);
    }


    /// <summary>
    /// 直接弹出具体页标签
    /// </summary>
    /// <param name="index_select"></param>
    public void ShowActivityPanel(ActivityAllInfokey index_select)
    {
        Singleton<ActProxy>.instance.ShowActivityPanel(index_select);
    }

    #region  成员
    /// <summary>
    /// The range check runs before the panel lookup, so an index the panel asks for after a reset
    /// shrank the list is ignored.
    /// </summary>
    private void ShowActivityItem(int index, int deindex)
    {
        if (index < 0 || index >= m_ShowingActivitys.Count)
        {
            return;
        }
        OpenActivityPanel panel = SingletonBehaviour<UIManager>.instance.GetPanelComp<OpenActivityPanel>(UIPath.OpenActivityPanel);
        if (panel == null)
        {
            return;
        }
        uint subType = m_ShowingActivitys[index];
        if (!m_Activitys.ContainsKey(subType))
        {
            return;
        }
        ActivityAllInfokey key = new ActivityAllInfokey();
        key.type = (int)subType;
        key.bigtype = ActBigtype.EActivityRechangeAct;
        string desc = GetBigName(key);
        bool select = subType == m_iSelectBigType;
        // The icon name is "activity" followed by 6 and then the subtype, as on selection.
        string iconName = "activity" + 6 + subType;
        panel.SetActivityItem(index,
                                    iconName,
                                    desc,
                                    true,
                                    select,
                                    subType);
    }
    /// <summary>
    /// The panel and range checks return before the selection changes. After them, the subtype is
    /// stored even when m_Activitys lacks it, and the method then returns.
    /// </summary>
    private void ActivitySelected(int index)
    {
        OpenActivityPanel panel = SingletonBehaviour<UIManager>.instance.GetPanelComp<OpenActivityPanel>(UIPath.OpenActivityPanel);
        if (panel == null)
        {
            return;
        }

        if (index < 0 || index >= m_ShowingActivitys.Count)
        {
            return;
        }
        m_iSelectBigType = m_ShowingActivitys[index];
        if (!m_Activitys.ContainsKey(m_iSelectBigType))
        {
            return;
        }

        // 选择切换标签
        ActivityAllInfokey key = new ActivityAllInfokey();
        key.type = (int)m_iSelectBigType;
        key.bigtype = ActBigtype.EActivityRechangeAct;
        string desc = GetBigName(key);
        // String concatenation applies left to right, so subtype 12 gives "activity612".
        string iconName = "activity" + 6 + m_iSelectBigType;
        panel.SetActivityItem(index,
                                iconName,
                                desc,
                                true,
                                true,
                                m_iSelectBigType);
        // Pages of the previous tab are hidden first, so only the chosen subtype's page, or the
        // open-soon state, remains visible.
        panel.HideAllPage();     //全部隐藏
        if (!m_RegisteredPages.ContainsKey(m_iSelectBigType))
        {
            panel.SetOpenSoon(true);
            return;
        }
        panel.SetOpenSoon(false);

        string panelName = string.Empty;
        // Only the first page with a non-empty path is loaded, while CallBackActivitySelected
        // notifies every page of the subtype.
        foreach (ActPageInfo pageinfo in m_RegisteredPages[m_iSelectBigType])
        {
            if (pageinfo.path != null && pageinfo.path != string.Empty)
            {
                panelName = pageinfo.path;
                break;
            }
        }
        if (panelName == string.Empty)
        {
            panel.SetOpenSoon(true);
            return;
        }
        GameObject go = SingletonBehaviour<UIManager>.instance.GetPanel(panelName);
        if (go != null)
        {
            // The callback runs before SetActive, so pages receive their key while the object is
            // still inactive.
            CallBackActivitySelected();
            go.SetActive(true);
            return;
        }

        //把层叠关系设置为static
        SingletonBehaviour<UIManager>.instance.AddPanelAsync(panelName,
                                                            (GameObject go1) =>
                                                            {
                                                                // The callback reads m_iSelectBigType when loading
                                                                // ends. If another tab was selected meanwhile, the
                                                                // pages of that newer subtype are notified.
                                                                BasePanel panel1 = SingletonBehaviour<UIManager>.instance.GetPanelComp<BasePanel>(panelName, false);
                                                                panel1.panelType = PanelType.Static;
                                                                panel.AddPage(go1);
                                                                CallBackActivitySelected();

                                                            });
    }
    /// <summary>
    /// Only the outer key is checked. The inner lookup succeeds because ResetActivity stores only
    /// EActivityRechangeAct keys, which is the bigtype every caller builds.
    /// </summary>
    private string GetBigName(ActivityAllInfokey key)
    {
        if (!m_Activitys.ContainsKey((uint)key.type))
        {
            return string.Empty;
        }
        return m_Activitys[(uint)key.type][key].act.TypeDesc;
    }
    /// <summary>
    /// If no pages are registered for the selected subtype, nothing happens.
    /// </summary>
    private void CallBackActivitySelected()
    {
        if (!m_RegisteredPages.ContainsKey(m_iSelectBigType))
        {
            return;
        }
        ActivityAllInfokey key = new ActivityAllInfokey();
        key.type = (int)m_iSelectBigType;
        key.bigtype = ActBigtype.EActivityRechangeAct;
        //查找对应活动下的界面，使用回调，通知界面，你被选中了  
        if (m_RegisteredPages.ContainsKey(m_iSelectBigType))
        {
            foreach (ActPageInfo pageinfo in m_RegisteredPages[m_iSelectBigType])
            {
                if (pageinfo.ShowPanel != null)
                {
                    pageinfo.ShowPanel(key);
                }
            }
        }
    }
    #endregion

    /// <summary>
    /// The activity data and frame info are fetched again on each reset, so the tabs reflect
    /// ActProxy's current state.
    /// </summary>
    public void ResetActivity()
    {
        m_ShowingActivitys.Clear();
        m_Activitys.Clear();
        m_ActivityAllInfo = Singleton<ActProxy>.instance.GetActivityAllInfo();
        m_ActFrameInfo = Singleton<ActProxy>.instance.Getm_ActFrameInfo();
        List<ActivityAllInfokey> list1 = new List<ActivityAllInfokey>();
        foreach (KeyValuePair<ActivityAllInfokey, List<ActivityAllInfo>> item in m_ActivityAllInfo)
        {
            if (item.Key.bigtype != ActBigtype.EActivityRechangeAct)
            {
                continue;
            }
            //显示状态=（管理后台开关打开）并且（页面中配活动不为空）并且（奖励领取<=服务器时间<=活动结束时间）并且（活动开始时间-预告<=服务器时间）
            uint subtype = (uint)item.Key.type;
            if (m_ActFrameInfo.ContainsKey(item.Key) && m_ActFrameInfo[item.Key].Open == 1
                && Singleton<ActConfigTable>.instance.GetItemList((uint)item.Key.bigtype, (uint)item.Key.type).Count != 0
                && m_ActFrameInfo[item.Key].PrizeTime >= Singleton<TimeManager>.instance.GetServerSeconds()
                && m_ActFrameInfo[item.Key].StartTime - (int)item.Value[0].act.PreTime <= Singleton<TimeManager>.instance.GetServerSeconds())
            {
                if (!m_Activitys.ContainsKey(subtype))
                {
                    m_Activitys[subtype] = new Dictionary<ActivityAllInfokey, ActivityAllInfo>();
                }
                // Add would throw on a repeated key. Each dictionary key is visited once after the
                // clear, so this does not occur.
                m_Activitys[subtype].Add(item.Key, item.Value[0]);
                if (!m_ShowingActivitys.Contains(subtype))
                {
                    m_ShowingActivitys.Add(subtype);
                }
                list1.Add(item.Key);
            }
        }
        // List.Sort is not stable, so subtypes with equal sort keys may swap order between resets.
        m_ShowingActivitys.Sort(Compare_Member);
        OpenActivityPanel panel = SingletonBehaviour<UIManager>.instance.GetPanelComp<OpenActivityPanel>(UIPath.OpenActivityPanel);
        if (panel != null)
        {
            // The panel is told the new tab count before ActivitySelected(0) runs. With no tabs,
            // that selection call returns at its range check.
            panel.ResetActivitys(m_ShowingActivitys.Count, false);
        }
        //没有开服活动，直接删除图标
        if (m_ShowingActivitys.Count == 0)
        {
            SingletonMonoBehaviour<WorldMapManager>.instance.RemoveMenu(WorldMapManager.MenuType.OpenActive);
        }
        else  //有开服活动也有可能没有红点啊。
        {
            SingletonMonoBehaviour<WorldMapManager>.instance.RemoveMenu(WorldMapManager.MenuType.OpenActive);
        }
        ActivitySelected(0);  //默认显示
    }

    /// <summary>
    /// Orders subtypes ascending by the Option_8 value of their config entry.
    /// </summary>
    private int Compare_Member(uint a, uint b)
    {
        uint keyA = GetBigKey(a);
        uint keyB = GetBigKey(b);
        if (keyA < keyB)
            return -1;
        else if (keyA > keyB)
            return 1;
        else
            return 0;
    }


    /// <summary>
    /// The activity data is read from ActProxy rather than from m_Activitys, so it needs the key
    /// and a first list entry there. A missing config entry yields 0, which sorts that subtype
    /// first.
    /// </summary>
    private uint GetBigKey(uint bigtype)
    {
        ActivityAllInfokey key = new ActivityAllInfokey();
        key.type = (int)bigtype;
        key.bigtype = ActBigtype.EActivityRechangeAct;

        ActVo vo = Singleton<ActConfigTable>.instance.GetItem((uint)(Singleton<ActProxy>.instance.GetActivityAllInfo()[key][0].ActInfo.ID));
        if (vo == null)
        {
            return 0;
        }
        else
        {
            return vo.Option_8;
        }
    }
    /// <summary>
    /// </summary>
    /// <param name="bigtype"></param>
    /// <param name="type"></param>
    /// <returns></returns>
    public List<RALSAVO.ActivityInfo> GetItemList(int bigtype, int type)
    {
        return new List<RALSAVO.ActivityInfo>();
    }
    /// <summary>
    /// </summary>
    /// <param name="PrizeList"></param>
    /// <returns></returns>
    private List<ItemBase> GetPrizeCount(List<ItemBase> PrizeList)
    {
        List<ItemBase> vNewPrize = new List<ItemBase>();
        foreach (ItemBase itembase in PrizeList)
        {
            // Prizes whose item ID has no data are dropped, not kept.
            ItemData data = Singleton<ItemReader>.instance.GetItem((uint)itembase.nItemID);
            if (data == null) { continue; }
            if (data.isChip)             //如果是碎片看看碎片对应的道具  它的性别符合
            {
                if (SingletonMonoBehaviour<RoleManager>.instance.RoleGender == 1)
                {
                    // A chip is judged by the gender of the item it converts to. For example, a
                    // chip mapping to a gender-2 item is dropped for a gender-1 role.
                    if (Singleton<ItemReader>.instance.GetItem(Singleton<ItemReader>.instance.GetChipToItem(data.Id)).Gender == 2)
                    {
                        continue;
                    }
                    else
                    {
                        vNewPrize.Add(itembase);
                        continue;
                    }
                }
                else
                {
                    if (Singleton<ItemReader>.instance.GetItem(Singleton<ItemReader>.instance.GetChipToItem(data.Id)).Gender == 1)
                    {
                        continue;
                    }
                    else
                    {
                        vNewPrize.Add(itembase);
                        continue;
                    }
                }
            }
            //如果是道具就道具看道具 它的性别符合
            else
            {
                if (SingletonMonoBehaviour<RoleManager>.instance.RoleGender == 1)
                {
                    if (data.Gender == 2)
                    {
                        continue;
                    }
                    else
                    {
                        vNewPrize.Add(itembase);
                        continue;
                    }
                }
                else
                {
                    if (data.Gender == 1)
                    {
                        continue;
                    }
                    else
                    {
                        vNewPrize.Add(itembase);
                        continue;
                    }
                }
            }
        }
        return vNewPrize;
    }

    private void ExitActivityPanel()
    {
        // The panel is destroyed first, and the proxy state is then rebuilt from current data.
        SingletonBehaviour<UIManager>.instance.DestroyPanel(UIPath.OpenActivityPanel);
        ResetActivity();
    }
    private void DestroyActivityPanel()//关闭界面就是销毁
    {
        // Clears the selection so the next selection starts from no tab.
        m_iSelectBigType = uint.MaxValue;

    }
}



/// <summary>
/// 界面数据信息
/// </summary>
public class ActivityAllInfo
{
    /// <summary>
    /// The frame info, server activity info and config entry describing one activity entry.
    /// ResetActivity reads the PreTime and TypeDesc of act, and GetBigKey reads the ID of ActInfo.
    /// </summary>
    public RALSAVO.ActivityFrameInfo Frameinfo;
    public RALSAVO.ActivityInfo ActInfo;
    public ActVo act;
}

/// <summary>
/// Used as a dictionary key. Default struct equality compares bigtype and type, so a key built
/// field by field finds the stored entry.
/// </summary>
public struct ActivityAllInfokey
{
    public ActivityAllInfokey(ActBigtype _bigtype, int _type)
    {
        bigtype = _bigtype;
        type = _type;
    }
    public ActBigtype bigtype;

    public int type;
}

public class ActPageInfo
{
    public ActivityAllInfokey eType;
    public string path;    //页具体路径
    /// <summary>
    /// CallBackActivitySelected invokes this with the recharge-type key of the selected subtype
    /// after the page is shown.
    /// </summary>
    public Action<ActivityAllInfokey> ShowPanel;      //该界面主动弹出（点击活动时候）
    public Action<ActivityAllInfokey> UpdateInfo;   //该界面更新动弹出
}

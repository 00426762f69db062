/*
 * Three values decide which server answers are kept: the current tab, the current rank type and
 * the current page. A change of menu or tab resets to page 0, clears the list, and makes AddPage
 * ignore answers that no longer match all three. Friend answers come whole, are ranked locally,
 * and replace the list. Each wrap list is set up the first time its type is shown and is
 * afterwards only reset to the entry count. Its rows fetch their data by index from ItemVo. Start
 * subscribes to the static row events, and OnDestroy unsubscribes.
 */
using System.Collections.Generic;
using UnityEngine;
using RALSAVO;

/// <summary>
/// Leaderboard screen (UIPath.RankPanel): the Single, All and Friend tabs, a menu of rank types and
/// one wrap list per row kind: players, couples (EN_RT_LOVE) and guilds (EN_RT_BANZHU). RankProxy
/// sends the requests and hands the answers back through IRankProxy. Server tabs load page 0 first
/// and the next page when the list reaches its bottom; the friend tab ranks the friends' values.
/// </summary>
public class RankPanel : BaseDialogPanel, IRankProxy
{
    public GameObject m_Close;
    public GameObject m_SingleTab;
    public GameObject m_AllTab;
    public GameObject m_FriendTab;
    /// <summary>
    /// The menu buttons are its children, named "prefix_menuIndex" as RankProxy.getRankTypeByMenuIndex
    /// numbers them, e.g. "Menu_3" for the level rank.
    /// </summary>
    public GameObject m_MenuGrid;
    public UILabel m_Title;

    /// <summary>
    /// The number of pooled rows each wrap list creates when it is set up.
    /// </summary>
    public int m_PoolCount = 8;
    public GameObject m_RolePrefab;
    public UIWrapContentEx m_RoleList;
    public GameObject m_LoverPrefab;
    public UIWrapContentEx m_LoverList;
    public GameObject m_GuildPrefab;
    public UIWrapContentEx m_GuildList;

    private WrapContentImpl<RankPanelItem> m_Roles = new WrapContentImpl<RankPanelItem>();
    private WrapContentImpl<RankPanelLoveItem> m_Lovers = new WrapContentImpl<RankPanelLoveItem>();
    private WrapContentImpl<RankPanelGuildItem> m_Guilds = new WrapContentImpl<RankPanelGuildItem>();
    /// <summary>
    /// ShowList sets up each list on first use and marks it here, so its setup runs only once.
    /// </summary>
    private bool m_RolesInited, m_LoversInited, m_GuildsInited;

    private RankProxy proxy;
    private RankProxy.RankTabIndex curTab = RankProxy.RankTabIndex.Single;
    private RankType curType;
    private int curPage;
    /// <summary>
    /// totalPage stays 0 until a server answer arrives, which keeps OnListBottom from asking for
    /// more pages.
    /// </summary>
    private int totalPage;
    /// <summary>
    /// A value of -1 means no row is selected. Every page-0 request resets it to -1.
    /// </summary>
    private int selectIndex = -1;

    /// <summary>The entries of the shown list, in the order they are shown.</summary>
    public List<RankInfoUnit> rankList = new List<RankInfoUnit>();

    protected override void Awake()
    {
        base.Awake();
        // The proxy finds this panel as its view in its own Awake.
        proxy = gameObject.AddComponent<RankProxy>();
    }

    void Start()
    {
        UIEventListener.Get(m_Close).onClick += go => Close();
        UIEventListener.Get(m_SingleTab).onClick += go => SelectTab(RankProxy.RankTabIndex.Single);
        UIEventListener.Get(m_AllTab).onClick += go => SelectTab(RankProxy.RankTabIndex.All);
        UIEventListener.Get(m_FriendTab).onClick += go => SelectTab(RankProxy.RankTabIndex.Friend);
        for (int i = 0; i < m_MenuGrid.transform.childCount; i++)
            UIEventListener.Get(m_MenuGrid.transform.GetChild(i).gameObject).onClick += ClickMenuBtn;

        // These events are static and shared by every row of each kind. They are removed in
        // OnDestroy so that a closed panel receives no more calls.
        RankPanelItem.Action_Select += OnSelect;
        RankPanelItem.Action_ClickIcon += OnClickIcon;
        RankPanelLoveItem.Action_Select += OnSelect;
        RankPanelGuildItem.Action_Select += OnSelect;

        // The panel opens on the rank type of menu index 1, in the Single tab.
        curType = proxy.getRankTypeByMenuIndex(1);
        Request(0);
    }

    void OnDestroy()
    {
        RankPanelItem.Action_Select -= OnSelect;
        RankPanelItem.Action_ClickIcon -= OnClickIcon;
        RankPanelLoveItem.Action_Select -= OnSelect;
        RankPanelGuildItem.Action_Select -= OnSelect;
    }

    void ClickMenuBtn(GameObject btn)
    {
        // For example, "Menu_3" gives index 3. Clicking the type already shown does nothing.
        RankType type = proxy.getRankTypeByMenuIndex(int.Parse(btn.name.Split('_')[1]));
        if (type == curType)
            return;
        curType = type;
        Request(0);
    }

    void SelectTab(RankProxy.RankTabIndex tab)
    {
        if (tab == curTab)
            return;
        curTab = tab;
        // Switching the tab keeps the current rank type and reloads it from page 0.
        Request(0);
    }

    /// <summary>Page 0 starts the list afresh; a later page is added below the rows shown.</summary>
    void Request(int page)
    {
        curPage = page;
        if (page == 0)
        {
            // The list is cleared and shown empty at once, so rows of the old type or tab do not
            // remain visible while the answer is pending.
            rankList.Clear();
            selectIndex = -1;
            totalPage = 0;
            ShowList(true);
        }
        m_Title.text = proxy.getRankNameType(curType);
        proxy.getRankReq(0, curType, page, curTab);
    }

    void OnListBottom(bool reached)
    {
        // With totalPage 3, reaching the bottom at curPage 1 asks for page 2, and at curPage 2
        // nothing more is asked. The friend tab has no pages.
        if (reached && curTab != RankProxy.RankTabIndex.Friend && curPage + 1 < totalPage && rankList.Count > 0)
            Request(curPage + 1);
    }

    #region IRankProxy

    public void getRankResp(RASGetRankResp resp)
    {
        AddPage(RankProxy.RankTabIndex.Single, resp.rankType, resp.pageID, resp.totalPageID, resp.rankInfoList);
    }

    public void getRankAllResp(RASGetAllRankResp resp)
    {
        AddPage(RankProxy.RankTabIndex.All, resp.rankType, resp.pageID, resp.totalPageID, resp.rankInfoList);
    }

    public void getFriendRankResp_Role(RankType type, PDBGetRoleRankInfoResp resp)
    {
        List<RankInfoUnit> units = new List<RankInfoUnit>();
        // Names and values are paired by position. When the arrays differ in length, the extra
        // entries of the longer one are left out.
        for (int i = 0; i < resp.arrRoleGeneralInfo.Count && i < resp.arrValue.Count; i++)
        {
            RolePublicInfo info = resp.arrRoleGeneralInfo[i].stRolePublicInfo;
            RankRoleUnit role = new RankRoleUnit();
            role.entityID = info.nRoleID;
            role.name = info.szRoleName;
            role.zoneID = (uint)info.nZoneID;
            role.gender = info.gender;
            role.level = info.nLevel;
            role.vipLevel = (int)info.vipLevel;
            units.Add(FriendUnit(type, resp.arrValue[i], role, null));
        }
        ShowFriendRank(type, units);
    }

    public void getFriendRankResp_Lover(RankType type, RLSGetLoverRankInfoResp resp)
    {
        List<RankInfoUnit> units = new List<RankInfoUnit>();
        for (int i = 0; i < resp.arrLoverInfo.Count && i < resp.arrValue.Count; i++)
        {
            LoverInfo lover = resp.arrLoverInfo[i];
            // other stays null when the friendship data is missing, so that entry has no partner
            // filled in.
            RankRoleUnit other = null;
            if (lover.loverFrindship != null)
            {
                other = new RankRoleUnit();
                other.entityID = lover.loverID;
                other.name = lover.loverFrindship.friendName;
                other.gender = lover.loverFrindship.gender;
                other.level = lover.loverFrindship.level;
            }
            // The answer carries only the player's id, so name, gender and level come from the
            // friend list or the local player's own data.
            units.Add(FriendUnit(type, resp.arrValue[i], RoleUnit(lover.roleID), other));
        }
        ShowFriendRank(type, units);
    }

    public void getFriendRankResp_Guild(RankType type, RLSGetGuildRankInfoResp resp)
    {
        List<RankInfoUnit> units = new List<RankInfoUnit>();
        for (int i = 0; i < resp.arrGuildInfo.Count && i < resp.arrValue.Count; i++)
        {
            GuildInfo info = resp.arrGuildInfo[i];
            RankRoleUnit guild = new RankRoleUnit();
            guild.entityID = info.guildID;
            guild.name = info.guildName;
            guild.level = info.guildLevel;
            guild.headID = info.guildMedal;
            // A guild entry uses the second slot, and roleInfo stays null.
            units.Add(FriendUnit(type, resp.arrValue[i], null, guild));
        }
        ShowFriendRank(type, units);
    }

    #endregion

    /// <summary>Answers for another tab or rank type than the one shown now are dropped.</summary>
    void AddPage(RankProxy.RankTabIndex tab, RankType type, int page, int total, List<RankInfoUnit> units)
    {
        // The page is checked as well, so a late answer for an earlier page is dropped after a
        // reset. For example, a page 1 answer that arrives after the menu changed and page 0 was
        // requested again is ignored.
        if (tab != curTab || type != curType || page != curPage)
            return;
        totalPage = total;
        rankList.AddRange(units);
        // Page 0 passes rePos as true, while later pages pass false and are appended below the
        // rows already shown.
        ShowList(page == 0);
    }

    RankInfoUnit FriendUnit(RankType type, int value, RankRoleUnit role, RankRoleUnit other)
    {
        RankInfoUnit unit = new RankInfoUnit();
        unit.rankType = type;
        unit.rankValue = value;
        // A friend's raw value fills both the ranking value and the shown value.
        unit.showRankValue = value;
        unit.roleInfo = role;
        unit.ohterInfo = other;
        return unit;
    }

    /// <summary>
    /// The friends' entries are ranked by value, highest first; the friend rank keeps no earlier
    /// place, so each row shows no change.
    /// </summary>
    void ShowFriendRank(RankType type, List<RankInfoUnit> units)
    {
        if (curTab != RankProxy.RankTabIndex.Friend || type != curType)
            return;
        // Sorts in descending order: values 30, 50 and 10 become 50, 30 and 10, ranked 1, 2 and 3.
        // List.Sort is not stable, so equal values may come out in either order.
        units.Sort((a, b) => b.rankValue.CompareTo(a.rankValue));
        for (int i = 0; i < units.Count; i++)
        {
            units[i].currRank = i + 1;
            units[i].lastRank = i + 1;
        }
        // The friend answer replaces the whole list rather than adding a page.
        rankList.Clear();
        rankList.AddRange(units);
        ShowList(true);
    }

    /// <summary>A friend's or the player's own name, gender and level, as the friend list holds them.</summary>
    RankRoleUnit RoleUnit(long roleId)
    {
        RankRoleUnit role = new RankRoleUnit();
        role.entityID = roleId;
        FriendVO friend = SingletonMonoBehaviour<FriendManager>.instance.GetFriendVO(roleId);
        // The friend list is checked first. The local player's data is used only when the id is
        // not a friend and belongs to the local player. Otherwise the unit carries just the id.
        if (friend != null && friend.friendShip != null)
        {
            role.name = friend.friendShip.friendName;
            role.gender = friend.friendShip.gender;
            role.level = friend.friendShip.level;
        }
        else if (roleId == SingletonMonoBehaviour<RoleManager>.instance.RoleId)
        {
            PlayerData me = SingletonMonoBehaviour<RoleManager>.instance.myPlayerData;
            role.name = me.publicInfo.Nick;
            // No level is set for the player's own entry here.
            role.gender = (Gender)me.publicInfo.Gender;
        }
        return role;
    }

    /// <summary>Shows the list for the current rank type and hides the other two.</summary>
    void ShowList(bool rePos)
    {
        // The role list shows for every rank type except the couple and guild types.
        m_RoleList.gameObject.SetActive(curType != RankType.EN_RT_LOVE && curType != RankType.EN_RT_BANZHU);
        m_LoverList.gameObject.SetActive(curType == RankType.EN_RT_LOVE);
        m_GuildList.gameObject.SetActive(curType == RankType.EN_RT_BANZHU);
        if (curType == RankType.EN_RT_LOVE)
        {
            if (!m_LoversInited)
            {
                m_Lovers.Init(m_PoolCount, m_LoverPrefab, m_LoverList);
                // Rows fetch their data by index when they are drawn, so each row reflects
                // rankList and selectIndex as they are at that moment.
                m_Lovers.Action_ShowItems = (impl, index, row) => impl.SetItem(index, ItemVo(index));
                m_LoverList.onListOnBottom = OnListBottom;
                m_LoversInited = true;
            }
            // The list is sized to rankList's count, which is 0 right after a page-0 request.
            m_Lovers.ResetContent(rankList.Count, rePos);
        }
        else if (curType == RankType.EN_RT_BANZHU)
        {
            if (!m_GuildsInited)
            {
                m_Guilds.Init(m_PoolCount, m_GuildPrefab, m_GuildList);
                m_Guilds.Action_ShowItems = (impl, index, row) => impl.SetItem(index, ItemVo(index));
                m_GuildList.onListOnBottom = OnListBottom;
                m_GuildsInited = true;
            }
            m_Guilds.ResetContent(rankList.Count, rePos);
        }
        else
        {
            if (!m_RolesInited)
            {
                m_Roles.Init(m_PoolCount, m_RolePrefab, m_RoleList);
                m_Roles.Action_ShowItems = (impl, index, row) => impl.SetItem(index, ItemVo(index));
                m_RoleList.onListOnBottom = OnListBottom;
                m_RolesInited = true;
            }
            m_Roles.ResetContent(rankList.Count, rePos);
        }
    }

    RankPanelItemVo ItemVo(int index)
    {
        // An index out of range returns null, and the row receives that null as its data.
        if (index < 0 || index >= rankList.Count)
            return null;
        RankPanelItemVo vo = new RankPanelItemVo();
        vo.unit = rankList[index];
        vo.rankType = curType;
        vo.tab = curTab;
        // Only the row at selectIndex is marked, so -1 marks none.
        vo.isSelected = index == selectIndex;
        return vo;
    }

    void OnSelect(int index)
    {
        selectIndex = index;
        // The list is redrawn without repositioning, so it stays where it is while the selection
        // marking moves.
        ShowList(false);
    }

    /// <summary>A tap on a player's portrait opens that player's card.</summary>
    void OnClickIcon(int index)
    {
        // Out-of-range indices are ignored, as are entries without roleInfo, such as guild
        // entries.
        if (index < 0 || index >= rankList.Count || rankList[index].roleInfo == null)
            return;
        SingletonMonoBehaviour<RoleManager>.instance.ShowSimplePlayerInfo(rankList[index].roleInfo.entityID, SourceChannel.RankPanel);
    }
}

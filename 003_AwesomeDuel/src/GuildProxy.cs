using System.Collections;
using System.Collections.Generic;
using RALSAVO;
using UnityEngine;

/// <summary>
/// The player's guild: myGuildInfo and m_MemberInfo (the player's own membership) are kept from
/// the guild-info answers (RLSGetRoleGuildInfoReq for role 0 asks about the player); both are null
/// while the player is in no guild.
/// </summary>
public class GuildProxy : Singleton<GuildProxy>
{
    public GuildInfo myGuildInfo = null;
    public GuildMemberInfo m_MemberInfo = null;
    public Dictionary<long, GuildMemberInfo> members = null;
    public List<GuildMedal> GuildMedalList = new List<GuildMedal>();

    /// <summary>
    /// What the guild task opening the donate panel still needs, -1 when the panel is opened
    /// without a task.
    /// </summary>
    public int taskNum = -1;

    /// <summary>
    /// The members in the order the lists show them, and the member lists' sort.
    /// </summary>
    List<GuildMemberInfo> m_Members = new List<GuildMemberInfo>();
    MemberSortType m_SortType = MemberSortType.Level;
    bool m_SortAscending = false;

    /// <summary>
    /// Answers the guild panel's events: a tab shows its page's data (the info page the guild and
    /// its members, the member page the member list), the exit closes it; the member list's rows,
    /// sorting, a member's menu (chat, add as friend, profile), leaving, disbanding, the guild
    /// lobby and the mass message; the facility page's task button opens the guild tasks.
    /// </summary>
    public GuildProxy()
    {
        GuildPanel.Action_Tab += ShowTab;
        GuildPanel.Action_Exit += () => SingletonBehaviour<UIManager>.instance.DestroyPanel(UIPath.GuildPanel);
        GuildInfoPage.Action_ShowMemberItem += ShowInfoMember;
        GuildMemberList.Action_ShowMemberItem += ShowMember;
        GuildMemberList.Action_SortTitle += SortMembers;
        GuildMemberList.Action_SelectMember += SelectMember;
        GuildMemberList.Action_Leave += Leave;
        GuildMemberList.Action_Disband += Disband;
        GuildMemberList.Action_Lobby += () => Singleton<JoinGuildProxy>.instance.PendingShowGuildLobbyPanel();
        GuildMemberList.Action_GroupMsg += () => SingletonBehaviour<UIManager>.instance.AddPanelAsync(UIPath.Massmessage);
        Massmessage.Action_Conform += message => SingletonMonoBehaviour<ChatManager>.instance.SendChatMessageToServer(message, RALSAVO.ChatType.Guild, SpeakerSourceType.Common);
        MemberMenu.Action_Exit += () => SingletonBehaviour<UIManager>.instance.DestroyPanel(UIPath.MemberMenu);
        MemberMenu.Action_Interactive += Interact;
        GuildFacilityPage.Action_btnTask += () => SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(Singleton<GuildTaskPanelProxy>.instance.GetTaskInfo(true));

        // The facility page's data and buttons: donate, the guild stone's buy box, the guild
        // money's rules, the facility's level, the guild store; the donate panel's rows, counts,
        // number board, donation and exit; the manage page's emblem edit (the guild's medals).
        GuildPanel.Action_Tab += tab => { if (tab == GuildTab.Facility) ShowFacility(); };
        GuildFacilityPage.Action_Donate += (remain, taskSubType, taskType, desc) => PendingShowDonatePanel(remain, taskSubType, taskType, desc);
        GuildFacilityPage.Action_Buystone += ShowBuyStone;
        GuildFacilityPage.Action_moneyDetail += () => Singleton<SystemProxy>.instance.ShowCommonRule("guildmoney_desc");
        GuildFacilityPage.Action_btn1 += ShowFacilitiesUp;
        GuildFacilityPage.Action_btnStore += () => Singleton<StoreLobbyProxy>.instance.SelectStore(StoreType.Guild);
        DonatePanel.Action_ShowDonateItem += ShowDonateItem;
        DonatePanel.Action_NumberChanged += (index, count) => SetDonateCount(index, DonateCount(index) + count);
        DonatePanel.Action_BegingInput += BeginInputDonate;
        DonatePanel.Action_Conform += Donate;
        DonatePanel.Action_Exit += () => SingletonBehaviour<UIManager>.instance.DestroyPanel(UIPath.DonatePanel);
        GuildManagePage.Action_Edit += PendingShowGuildEmblemPanel;
    }

    GuildPanel Panel
    {
        get { return SingletonBehaviour<UIManager>.instance.GetPanelComp<GuildPanel>(UIPath.GuildPanel, false); }
    }

    /// <summary>
    /// The guild's members are asked for; once they are in, the info page shows the guild and
    /// them, the member page its list (the first tab is shown while the panel wakes, so the
    /// panel is taken once the answer is in).
    /// </summary>
    void ShowTab(GuildTab tab)
    {
        if (myGuildInfo != null && (tab == GuildTab.Info || tab == GuildTab.Member))
        {
            SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(Req_GetMembers(tab));
        }
    }

    IEnumerator Req_GetMembers(GuildTab tab)
    {
        WaitForResp<RLSGetGuildMemberInfoListReq, RLSGetGuildMemberInfoListResp> net = new WaitForResp<RLSGetGuildMemberInfoListReq, RLSGetGuildMemberInfoListResp>(new RLSGetGuildMemberInfoListReq { guildID = myGuildInfo.guildID });
        yield return SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(net);
        GuildPanel panel = Panel;
        if (net.error != null || net.resp.nErrorCode != 0 || panel == null || myGuildInfo == null)
        {
            yield break;
        }
        members = new Dictionary<long, GuildMemberInfo>();
        foreach (GuildMemberInfo member in net.resp.memberInfoList)
        {
            members[member.roleID] = member;
        }
        m_Members = new List<GuildMemberInfo>(members.Values);
        SortMembers();
        if (tab == GuildTab.Info)
        {
            panel.infoPage.SetInfoContent(myGuildInfo.guildName, myGuildInfo.guildLevel.ToString(), myGuildInfo.guildID.ToString(), myGuildInfo.creatorID,
                string.Empty, myGuildInfo.memberNum + "/" + myGuildInfo.memContain, myGuildInfo.declaration);
            panel.infoPage.SetGuildIcon(myGuildInfo.guildMedal);
            int online = m_Members.FindAll(m => m.genInfo != null && m.genInfo.onlineState != OnlineState.OS_OUTLINE).Count;
            panel.infoPage.SetOnlineCount(online + "/" + m_Members.Count);
            panel.infoPage.RefreshMembers(m_Members.Count);
        }
        else
        {
            panel.memberList.ResetMembers(m_Members.Count);
        }
    }

    void SortMembers()
    {
        m_Members.Sort((a, b) =>
        {
            long x = SortValue(a), y = SortValue(b);
            return m_SortAscending ? x.CompareTo(y) : y.CompareTo(x);
        });
    }

    long SortValue(GuildMemberInfo m)
    {
        switch (m_SortType)
        {
            case MemberSortType.Name: return m.roleID;
            case MemberSortType.Level: return m.genInfo != null && m.genInfo.stRolePublicInfo != null ? m.genInfo.stRolePublicInfo.nLevel : 0;
            case MemberSortType.Profession: return -m.postIndex;
            case MemberSortType.Week: return m.weekWealth;
            case MemberSortType.Now: return m.currWealth;
            case MemberSortType.History: return m.totalWealth;
            case MemberSortType.Time: return m.joinTime;
            default: return m.genInfo != null ? m.genInfo.nOfflineTime : 0;
        }
    }

    /// <summary>
    /// A title sorts by its column, the same title again turns the order round.
    /// </summary>
    void SortMembers(MemberSortType type)
    {
        m_SortAscending = type == m_SortType && !m_SortAscending;
        m_SortType = type;
        SortMembers();
        GuildPanel panel = Panel;
        if (panel != null)
        {
            panel.memberList.SetSortTagSnap(type, m_SortAscending);
            panel.memberList.ResetMembers(m_Members.Count, false);
        }
    }

    static string Level(GuildMemberInfo m)
    {
        return m.genInfo != null && m.genInfo.stRolePublicInfo != null ? m.genInfo.stRolePublicInfo.nLevel.ToString() : string.Empty;
    }

    void ShowInfoMember(int index, int preIndex)
    {
        GuildPanel panel = Panel;
        if (panel == null || index < 0 || index >= m_Members.Count)
        {
            return;
        }
        GuildMemberInfo m = m_Members[index];
        bool online = m.genInfo != null && m.genInfo.onlineState != OnlineState.OS_OUTLINE;
        panel.infoPage.SetMemberItem(index, m.roleID, Level(m), m.postIndex.ToString(), m.totalWealth.ToString(), online ? Color.white : Color.gray);
    }

    void ShowMember(int index, int preIndex)
    {
        GuildPanel panel = Panel;
        if (panel == null || index < 0 || index >= m_Members.Count)
        {
            return;
        }
        GuildMemberInfo m = m_Members[index];
        string offline = m.genInfo == null || m.genInfo.onlineState == OnlineState.OS_OUTLINE
            ? (m.genInfo == null || m.genInfo.nOfflineTime == 0 ? Singleton<StringTableReader>.instance.GetItem("guildproxy_12") : DateTimeUtils.TimeFormat(m.genInfo.nOfflineTime, "yyyy-MM-dd"))
            : Singleton<StringTableReader>.instance.GetItem("online");
        panel.memberList.SetMemberItem(index, m.roleID, Level(m), m.postIndex.ToString(), m.weekWealth.ToString(), m.currWealth.ToString(),
            m.totalWealth.ToString(), DateTimeUtils.TimeFormat(m.joinTime, "yyyy-MM-dd"), offline);
    }

    GuildMemberInfo m_SelectedMember;

    /// <summary>
    /// Another member's menu: chat, add as friend (when not one), the profile.
    /// </summary>
    void SelectMember(int index, Vector3 pos)
    {
        if (index < 0 || index >= m_Members.Count || m_Members[index].roleID == SingletonMonoBehaviour<RoleManager>.instance.RoleId || m_Members[index].genInfo == null)
        {
            return;
        }
        m_SelectedMember = m_Members[index];
        Dictionary<MemberInteractiveType, string> interactives = new Dictionary<MemberInteractiveType, string>();
        interactives[MemberInteractiveType.Chat] = Singleton<StringTableReader>.instance.GetItem("Chat");
        if (!SingletonMonoBehaviour<FriendManager>.instance.isFriend(m_SelectedMember.roleID))
        {
            interactives[MemberInteractiveType.AddFriend] = Singleton<StringTableReader>.instance.GetItem("AddFriend");
        }
        interactives[MemberInteractiveType.ViewInfo] = Singleton<StringTableReader>.instance.GetItem("ViewInfo");
        SingletonBehaviour<UIManager>.instance.AddPanelAsync(UIPath.MemberMenu, (GameObject go) =>
        {
            go.GetComponent<MemberMenu>().AdjustTargetPosition(interactives, pos, Vector3.zero, m_SelectedMember);
        });
    }

    void Interact(MemberInteractiveType type)
    {
        SingletonBehaviour<UIManager>.instance.DestroyPanel(UIPath.MemberMenu);
        if (m_SelectedMember == null)
        {
            return;
        }
        long roleId = m_SelectedMember.roleID;
        switch (type)
        {
            case MemberInteractiveType.Chat:
                SingletonMonoBehaviour<ChatManager>.instance.PrivateChat(roleId);
                break;
            case MemberInteractiveType.AddFriend:
                SingletonMonoBehaviour<FriendManager>.instance.AddFriend(roleId, SourceChannel.enmSourceChannel_None);
                break;
            case MemberInteractiveType.ViewInfo:
                SingletonMonoBehaviour<RoleManager>.instance.ShowSimplePlayerInfo(roleId, SourceChannel.enmSourceChannel_None);
                break;
        }
    }

    /// <summary>
    /// Leaving, once confirmed: the player is in no guild and the guild panel closes.
    /// </summary>
    void Leave()
    {
        Singleton<MessageBoxManager>.instance.ShowConfirmBox(Singleton<StringTableReader>.instance.GetItem("guildproxy_leave"), result =>
        {
            if (result == MessageBoxManager.Result.OK)
            {
                SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(Req_Leave());
            }
        }, true);
    }

    IEnumerator Req_Leave()
    {
        WaitForResp<RLSExitGuildReq, RLSExitGuildResp> net = new WaitForResp<RLSExitGuildReq, RLSExitGuildResp>(new RLSExitGuildReq { roleID = SingletonMonoBehaviour<RoleManager>.instance.RoleId });
        yield return SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(net);
        if (net.error == null && net.resp.nErrorCode == 0)
        {
            Clear();
            SingletonBehaviour<UIManager>.instance.DestroyPanel(UIPath.GuildPanel);
        }
    }

    /// <summary>
    /// The chief director (the only one shown the button) disbands the guild, once confirmed; the
    /// guild's state is asked again (the member list counts down the day it stays open).
    /// </summary>
    void Disband()
    {
        Singleton<MessageBoxManager>.instance.ShowConfirmBox(Singleton<StringTableReader>.instance.GetItem("DisbandGuild1"), result =>
        {
            if (result == MessageBoxManager.Result.OK)
            {
                SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(Req_Disband());
            }
        }, true);
    }

    IEnumerator Req_Disband()
    {
        WaitForResp<RLSDisbandGuildReq, RLSDisbandGuildResp> net = new WaitForResp<RLSDisbandGuildReq, RLSDisbandGuildResp>(new RLSDisbandGuildReq());
        yield return SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(net);
        if (net.error == null && net.resp.nErrorCode == 0)
        {
            yield return SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(Req_GetRoleGuildInfo(0, false));
        }
    }

    /// <summary>
    /// Fetches a role's guild (0 or the player's id: the player's own, which is kept); showPanel
    /// opens the guild panel once the player's guild is known.
    /// </summary>
    public IEnumerator Req_GetRoleGuildInfo(long roleId, bool showPanel)
    {
        WaitForResp<RLSGetRoleGuildInfoReq, RLSGetRoleGuildInfoResp> net = new WaitForResp<RLSGetRoleGuildInfoReq, RLSGetRoleGuildInfoResp>(new RLSGetRoleGuildInfoReq { roleid = roleId });
        yield return SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(net);
        if (net.error == null && net.resp.nErrorCode == 0)
        {
            myGuildInfo = net.resp.guildInfo;
            m_MemberInfo = net.resp.memberInfo;
            if (showPanel && myGuildInfo != null)
            {
                SingletonBehaviour<UIManager>.instance.AddPanelAsync(UIPath.GuildPanel);
            }
            // 1 tells RoleManager's role-data load that this one is done.
            yield return 1;
        }
    }

    /// <summary>
    /// Another role's guild into refData (null when it has none); the player's own is answered
    /// from what is kept.
    /// </summary>
    public IEnumerator GetRoleGuildInfo(long roleId, RefData<GuildInfo> refData)
    {
        if (roleId == SingletonMonoBehaviour<RoleManager>.instance.RoleId && myGuildInfo != null)
        {
            refData.data = myGuildInfo;
            yield break;
        }
        WaitForResp<RLSGetRoleGuildInfoReq, RLSGetRoleGuildInfoResp> net = new WaitForResp<RLSGetRoleGuildInfoReq, RLSGetRoleGuildInfoResp>(new RLSGetRoleGuildInfoReq { roleid = roleId });
        yield return SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(net);
        refData.data = (net.error == null && net.resp.nErrorCode == 0) ? net.resp.guildInfo : null;
    }

    /// <summary>
    /// Invites a role into the player's guild.
    /// </summary>
    public IEnumerator Req_InvJoinGuild(long roleId, JoinType joinType, uint guildId)
    {
        WaitForResp<RLSJoinGuildReq, RLSJoinGuildResp> net = new WaitForResp<RLSJoinGuildReq, RLSJoinGuildResp>(new RLSJoinGuildReq
        {
            roleID = roleId,
            joinType = joinType,
            guildID = guildId,
        });
        yield return SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(net);
    }

    /// <summary>
    /// Only the chief director holds the guild's powers; showTips shows what the power is for when
    /// the player lacks it.
    /// </summary>
    public bool IsHavePower(GuildPowerType power, bool showTips)
    {
        bool has = m_MemberInfo != null && m_MemberInfo.postIndex == (uint)GuildPostType.ChiefDirector;
        if (!has && showTips)
        {
            GuildPostPowerReader.TInfo info = Singleton<GuildPostPowerReader>.instance.GetItem(new GuildPostPowerReader.TKey((uint)power));
            if (info != null)
            {
                Singleton<MessageBoxManager>.instance.ShowMessage(info.desc);
            }
        }
        return has;
    }

    /// <summary>
    /// Any member of a guild may invite others.
    /// </summary>
    public bool GetInvGuildPower()
    {
        return myGuildInfo != null && m_MemberInfo != null;
    }

    /// <summary>
    /// How much a member may donate a day at the guild's level.
    /// </summary>
    public int GetTodayMaxDayLimit()
    {
        if (myGuildInfo == null)
        {
            return 0;
        }
        GuildLevelVo level = Singleton<GuildlevelTable>.instance.GetItem((uint)myGuildInfo.guildLevel);
        return level == null ? 0 : (int)level.DayLimit;
    }

    /// <summary>
    /// The guild panel for a member; otherwise the join panel, which asks for the guilds.
    /// </summary>
    public void PendingShowGuildPanel()
    {
        if (myGuildInfo != null)
        {
            SingletonBehaviour<UIManager>.instance.AddPanelAsync(UIPath.GuildPanel);
        }
        else
        {
            Singleton<JoinGuildProxy>.instance.PendingShowJoinGuildPanel();
        }
    }

    public void PendingShowDonatePanel()
    {
        PendingShowDonatePanel(-1, 0, 0, string.Empty);
    }

    /// <summary>
    /// Opened from a guild task: remain is what the task still needs, desc the task's text (the
    /// facility page's donate button passes -1: no task).
    /// </summary>
    public void PendingShowDonatePanel(long remain, long taskSubType, long taskType, string desc)
    {
        taskNum = (int)remain;
        m_DonateDesc = desc;
        m_Donates = new List<GuildDonateReader.TInfo>(Singleton<GuildDonateReader>.instance.datas.Values);
        m_DonateCounts = new int[m_Donates.Count];
        SingletonBehaviour<UIManager>.instance.AddPanelAsync(UIPath.DonatePanel, go => RefreshDonates(go.GetComponent<DonatePanel>()));
    }

    /// <summary>
    /// The donate panel's rows are the donation table's items, each with the count the player
    /// holds and the count picked; the bar shows what was given today of the guild level's limit.
    /// </summary>
    List<GuildDonateReader.TInfo> m_Donates = new List<GuildDonateReader.TInfo>();
    int[] m_DonateCounts = new int[0];
    string m_DonateDesc = string.Empty;

    DonatePanel Donates
    {
        get { return SingletonBehaviour<UIManager>.instance.GetPanelComp<DonatePanel>(UIPath.DonatePanel, false); }
    }

    void RefreshDonates(DonatePanel panel)
    {
        panel.RefreshDonates(m_Donates.Count, taskNum, m_DonateDesc);
        panel.SetBar(m_MemberInfo != null ? (int)m_MemberInfo.todayWealth : 0, GetTodayMaxDayLimit());
    }

    int DonateCount(int index)
    {
        return index >= 0 && index < m_DonateCounts.Length ? m_DonateCounts[index] : 0;
    }

    void ShowDonateItem(int index, int preIndex)
    {
        DonatePanel panel = Donates;
        if (panel == null || index < 0 || index >= m_Donates.Count)
        {
            return;
        }
        int itemId = (int)m_Donates[index].key.id;
        ItemData item = Singleton<ItemReader>.instance.GetItem((uint)itemId);
        panel.SetDonateItem(index, item != null ? item.Name : string.Empty, item != null ? StoreProxy.GetItemIconPath(item) : string.Empty,
            Singleton<ItemProxy>.instance.GetItemCountByItemID(itemId).ToString(), m_DonateCounts[index].ToString());
    }

    /// <summary>
    /// A row's count picked (none below 0); the panel shows the wealth the picked items give.
    /// </summary>
    void SetDonateCount(int index, int count)
    {
        DonatePanel panel = Donates;
        if (panel == null || index < 0 || index >= m_Donates.Count)
        {
            return;
        }
        m_DonateCounts[index] = Mathf.Max(0, count);
        ShowDonateItem(index, index);
        panel.SetCur(DonateValue());
    }

    int DonateValue()
    {
        int value = 0;
        for (int i = 0; i < m_Donates.Count; i++)
        {
            value += m_DonateCounts[i] * m_Donates[i].value;
        }
        return value;
    }

    void BeginInputDonate(int index, Vector3 pos)
    {
        Singleton<NumberBoardProxy>.instance.BeginNumber(3, string.Empty, pos, new Vector3(30f, 30f, 0f), (string count) =>
        {
            int value;
            int.TryParse(count, out value);
            SetDonateCount(index, value);
        });
    }

    /// <summary>
    /// The picked items are donated; for a guild task (task) the wealth they give is then counted
    /// to the task by force. The panel shows the day's donation from the answer, the counts back
    /// at 0.
    /// </summary>
    void Donate(bool task)
    {
        RLSDonateReq req = new RLSDonateReq { Type = GuildDoanteType.enmGuildDonateType_commom };
        for (int i = 0; i < m_Donates.Count; i++)
        {
            if (m_DonateCounts[i] > 0)
            {
                req.donateItemList.Add(new ItemBase { nItemID = (int)m_Donates[i].key.id, nQuantity = (uint)m_DonateCounts[i] });
            }
        }
        if (req.donateItemList.Count > 0)
        {
            SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(Req_Donate(req, task ? DonateValue() : 0));
        }
    }

    IEnumerator Req_Donate(RLSDonateReq req, int taskValue)
    {
        WaitForResp<RLSDonateReq, RLSDonateResp> net = new WaitForResp<RLSDonateReq, RLSDonateResp>(req);
        yield return SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(net);
        if (net.error != null || net.resp.nErrorCode != 0)
        {
            yield break;
        }
        if (m_MemberInfo != null)
        {
            m_MemberInfo.todayWealth += (uint)net.resp.nWealth;
        }
        if (taskValue > 0)
        {
            WaitForResp<RLSUpdateGuildDonateByForceReq, RLSUpdateGuildDonateByForceResp> force = new WaitForResp<RLSUpdateGuildDonateByForceReq, RLSUpdateGuildDonateByForceResp>(
                new RLSUpdateGuildDonateByForceReq { nRoleID = SingletonMonoBehaviour<RoleManager>.instance.RoleId, nValue = taskValue });
            yield return SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(force);
        }
        m_DonateCounts = new int[m_Donates.Count];
        DonatePanel panel = Donates;
        if (panel != null)
        {
            RefreshDonates(panel);
            panel.SetCur(0);
        }
    }

    /// <summary>
    /// The guild's wealth of what its level needs, and the guild stones the player holds.
    /// </summary>
    void ShowFacility()
    {
        GuildPanel panel = Panel;
        if (panel != null && myGuildInfo != null)
        {
            panel.facilitypage.SetBar(myGuildInfo.totalWealth, LevelWealth());
            panel.facilitypage.SetGuildXinNUm((uint)Singleton<ItemProxy>.instance.GetItemCountByItemID(GuildStoneId));
        }
    }

    int LevelWealth()
    {
        GuildLevelVo level = myGuildInfo == null ? null : Singleton<GuildlevelTable>.instance.GetItem((uint)myGuildInfo.guildLevel);
        return level == null ? 0 : (int)level.Wealth;
    }

    void ShowFacilitiesUp()
    {
        if (myGuildInfo == null)
        {
            return;
        }
        SingletonBehaviour<UIManager>.instance.AddPanelAsync(UIPath.GuildFacilitiesUp, go =>
        {
            GuildFacilitiesUp up = go.GetComponent<GuildFacilitiesUp>();
            up.SetInfo("Lv." + myGuildInfo.guildLevel);
            up.SetBar(myGuildInfo.totalWealth, LevelWealth());
        });
    }

    /// <summary>
    /// The guild stone (its buys counted by the role's nTodayStoneCnt), bought on the daily
    /// item's buy box.
    /// </summary>
    const int GuildStoneId = 1351;

    void ShowBuyStone()
    {
        SingletonBehaviour<UIManager>.instance.AddPanelAsync(UIPath.GuildBuyPanel, go =>
        {
            ItemData stone = Singleton<ItemReader>.instance.GetItem((uint)GuildStoneId);
            go.GetComponent<GuildBuyPanel>().SetInfo(GuildStoneId, stone != null ? stone.Name : string.Empty, stone != null ? stone.Desc : string.Empty,
                SingletonMonoBehaviour<RoleManager>.instance.RoleVipLevel, VIPConfigType.VIP_CONFIG_TYPE_FAMILY_HAS);
        });
    }

    /// <summary>
    /// The guild's medals are asked for, then its emblem picker shows them (SetPhoto sets the one
    /// chosen).
    /// </summary>
    public void PendingShowGuildEmblemPanel()
    {
        if (myGuildInfo != null)
        {
            SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(Req_GetGuildMedalList());
        }
    }

    IEnumerator Req_GetGuildMedalList()
    {
        WaitForResp<RLSGetGuildMedalListReq, RLSGetGuildMedalListResp> net = new WaitForResp<RLSGetGuildMedalListReq, RLSGetGuildMedalListResp>(new RLSGetGuildMedalListReq { nGuildID = (int)myGuildInfo.guildID });
        yield return SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(net);
        if (net.error == null && net.resp.nErrorCode == 0 && myGuildInfo != null)
        {
            GuildMedalList = net.resp.arrGuildMedal;
            SingletonBehaviour<UIManager>.instance.AddPanelAsync(UIPath.SelectGuildEmblemPanel);
        }
    }

    /// <summary>
    /// Selects the player's own post in the guild panel.
    /// </summary>
    public void SetClickedPostItem()
    {
        GuildPanel panel = SingletonBehaviour<UIManager>.instance.GetPanelComp<GuildPanel>(UIPath.GuildPanel);
        if (panel != null && m_MemberInfo != null)
        {
            panel.SetClickedPostItem((int)m_MemberInfo.postIndex);
        }
    }

    /// <summary>
    /// Sets the guild's emblem; nothing is sent with no medal chosen. The guild info takes the
    /// medal id from the answer, and the guild panel shows it.
    /// </summary>
    public void SetPhoto(GuildMedal medal)
    {
        if (medal != null)
        {
            SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(Req_SetGuildMedal(medal.nMedalID));
        }
    }

    IEnumerator Req_SetGuildMedal(int medalId)
    {
        WaitForResp<RLSSetGuildMedalReq, RLSSetGuildMedalResp> net = new WaitForResp<RLSSetGuildMedalReq, RLSSetGuildMedalResp>(new RLSSetGuildMedalReq { nMedalID = medalId });
        yield return SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(net);
        if (net.error == null && net.resp.nErrorCode == 0 && myGuildInfo != null)
        {
            myGuildInfo.guildMedal = net.resp.nNewMedalID;
            if (Panel != null)
            {
                Panel.SetGuildMedal(myGuildInfo.guildMedal);
            }
        }
    }

    public void Clear()
    {
        myGuildInfo = null;
        m_MemberInfo = null;
        members = null;
        GuildMedalList.Clear();
        taskNum = -1;
    }
}

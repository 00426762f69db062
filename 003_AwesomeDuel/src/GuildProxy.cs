using System;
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
        // The pages' management: the info page's sort, declaration, brief and trainees (the
        // applications), the member page's tabs and its description, the manage page's tabs,
        // emblem, name and declaration, the posts' rows, powers and names, the applications and the
        // join setting, the events; the panels these open.
        GuildInfoPage.Action_SortTitle += SortInfoMembers;
        GuildInfoPage.Action_EditDecl += () => { if (IsHavePower(GuildPowerType.GP_EDITNOTICE, true)) EditDeclaration(); };
        GuildInfoPage.Action_GuildBrief += () => SingletonBehaviour<UIManager>.instance.AddPanelAsync(UIPath.GuildBriefPanel, (GameObject go) =>
            go.GetComponent<GuildBriefPanel>().SetInfo(myGuildInfo.guildName, myGuildInfo.creatorID, myGuildInfo.creatorID.ToString(), myGuildInfo.lastGuildName));
        GuildInfoPage.Action_TraineeDetail += () => { Panel.SetRightToggle(GuildTab.Member); Panel.memberPage.SetMemberToggle(MemberPage.Apply); };
        GuildMemberPage.Action_MemberTab += ShowMemberTab;
        GuildMemberList.Action_PanelDesc += () => Singleton<SystemProxy>.instance.ShowCommonRule("guild_desc");
        GuildManagePage.Action_ManageTab += tab => { if (tab == ManagePage.PostSetting) GetPosts(null); };
        GuildManagePage.Action_EditName += () => SingletonBehaviour<UIManager>.instance.AddPanelAsync(UIPath.EditGuildName, (GameObject go) => go.GetComponent<EditGuildName>().SetDeclText(myGuildInfo.guildName));
        GuildManagePage.Action_EditContent += EditDeclaration;
        EditGuildName.Action_Conform += SetGuildName;
        GuildDeclarationPanel.Action_Exit += () => SingletonBehaviour<UIManager>.instance.DestroyPanel(UIPath.GuildDeclarationPanel);
        GuildDeclarationPanel.Action_Conform += SetDeclaration;
        GuildDeclarationPanel.Action_InputDeclarationChanged += count => SingletonBehaviour<UIManager>.instance.GetPanelComp<GuildDeclarationPanel>(UIPath.GuildDeclarationPanel).SetDeclTag(count + "/50");
        GuildBriefPanel.Action_Exit += () => SingletonBehaviour<UIManager>.instance.DestroyPanel(UIPath.GuildBriefPanel);
        GuildPostList.Action_ShowPostItem += ShowPost;
        GuildPostList.Action_SelectPost += SelectPost;
        GuildPostList.Action_ShowPowerItem += ShowPower;
        GuildPostList.Action_SelectPower += SetPower;
        GuildPostList.Action_ChangeName += index => SingletonBehaviour<UIManager>.instance.AddPanelAsync(UIPath.Customjob, (GameObject go) =>
        {
            go.GetComponent<Customjob>().Init(index);
            go.GetComponent<Customjob>().SetDeclText(m_Posts[index].postName);
        });
        Customjob.Action_Conform += SetPostName;
        GuildApplyList.Action_Refresh += GetApplies;
        GuildApplyList.Action_RejectAll += () => HandleApplies(Answer.Reject, m_Applies.FindAll(a => !m_ApplyStates.ContainsKey(a.stRolePublicInfo.nRoleID)));
        GuildApplyList.Action_GuildSet += () => SingletonBehaviour<UIManager>.instance.AddPanelAsync(UIPath.GuildSet, (GameObject go) => go.GetComponent<GuildSet>().Init(m_JoinType > 0, m_JoinType));
        GuildApplyList.Action_ShowApplyItem += ShowApply;
        GuildApplyList.Action_SelectApply += (index, pos) => SingletonMonoBehaviour<RoleManager>.instance.ShowSimplePlayerInfo(m_Applies[index].stRolePublicInfo.nRoleID, SourceChannel.enmSourceChannel_None);
        GuildApplyList.Action_PassApply += index => HandleApplies(Answer.enmAnswer_Agree, m_Applies.GetRange(index, 1));
        GuildSet.Action_Exit += level => Send<RLSSetGuildJoinTypeReq, RLSSetGuildJoinTypeResp>(new RLSSetGuildJoinTypeReq { nJoinType = level }, resp => m_JoinType = resp.nNewJoinType);
        GuildEventList.Action_ShowEventItem += ShowEvent;
        GuildEventList.Action_EventBottom += reached => { if (reached && m_Events.Count > 0 && m_Events.Count % ms_EventPage == 0) GetEvents(m_Events.Count); };
        GuildEventList.Action_EventTop += reached => { if (reached && m_Events.Count > 0) GetEvents(0); };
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
        if (IsHavePower(GuildPowerType.GuildPowerType_ChangeGuildMemberDuty, false))
        {
            interactives[MemberInteractiveType.Promotion] = Singleton<StringTableReader>.instance.GetItem("Promotion");
            interactives[MemberInteractiveType.Demotion] = Singleton<StringTableReader>.instance.GetItem("Demotion");
        }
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
            case MemberInteractiveType.Promotion:
                SetMemberPost(m_SelectedMember, -1);
                break;
            case MemberInteractiveType.Demotion:
                SetMemberPost(m_SelectedMember, 1);
                break;
        }
    }

    // The guild's posts (the manage page's rows, the post selected there), the applications
    // (applicant, time, and once answered the answer's text), the events as far as listed, and the
    // join setting as last set (the least level to join; -1: none).
    List<PostInfo> m_Posts = new List<PostInfo>();
    int m_SelectedPost = -1;
    List<RoleGeneralInfo> m_Applies = new List<RoleGeneralInfo>();
    List<uint> m_ApplyTimes = new List<uint>();
    Dictionary<long, string> m_ApplyStates = new Dictionary<long, string>();
    List<GuildEvent> m_Events = new List<GuildEvent>();
    int m_JoinType = -1;
    const int ms_EventPage = 10;

    /// <summary>
    /// Sends req; once answered with success, answered gets the answer.
    /// </summary>
    void Send<TReq, TResp>(TReq req, Action<TResp> answered) where TReq : ProtoBuf.IReq where TResp : ProtoBuf.IResp
    {
        SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(Req_Send(req, answered));
    }

    IEnumerator Req_Send<TReq, TResp>(TReq req, Action<TResp> answered) where TReq : ProtoBuf.IReq where TResp : ProtoBuf.IResp
    {
        WaitForResp<TReq, TResp> net = new WaitForResp<TReq, TResp>(req);
        yield return SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(net);
        if (net.error == null && net.resp.nErrorCode == 0)
        {
            answered(net.resp);
        }
    }

    /// <summary>
    /// The info page's titles sort its members as the member list's do.
    /// </summary>
    void SortInfoMembers(MemberSortType type, int index)
    {
        SortMembers(type);
        Panel.infoPage.SetSortTagSnap(type, index, m_SortAscending);
        Panel.infoPage.RefreshMembers(m_Members.Count);
    }

    /// <summary>
    /// The member page's applications tab asks for the applications, its events tab for the
    /// latest events (the list tab's members come with the member tab).
    /// </summary>
    void ShowMemberTab(MemberPage page)
    {
        if (page == MemberPage.Apply)
        {
            GetApplies();
        }
        else if (page == MemberPage.Event)
        {
            GetEvents(0);
        }
    }

    void EditDeclaration()
    {
        SingletonBehaviour<UIManager>.instance.AddPanelAsync(UIPath.GuildDeclarationPanel, (GameObject go) => go.GetComponent<GuildDeclarationPanel>().SetDeclText(myGuildInfo.declaration));
    }

    /// <summary>
    /// The new declaration, once the server has it, closes its panel and shows on the info and
    /// manage pages.
    /// </summary>
    void SetDeclaration(string declaration)
    {
        Send<RLSSetDeclarationReq, RLSSetDeclarationResp>(new RLSSetDeclarationReq { declaration = declaration }, resp =>
        {
            myGuildInfo.declaration = declaration;
            SingletonBehaviour<UIManager>.instance.DestroyPanel(UIPath.GuildDeclarationPanel);
            if (Panel != null)
            {
                Panel.infoPage.m_Decl.text = declaration;
                Panel.managepage.UpdateInfo();
            }
        });
    }

    /// <summary>
    /// The guild's new name, as the server answers it; the former one is its last name.
    /// </summary>
    void SetGuildName(string name)
    {
        Send<RLSSetGuildNameReq, RLSSetGuildNameResp>(new RLSSetGuildNameReq { szGuildName = name }, resp =>
        {
            myGuildInfo.lastGuildName = myGuildInfo.guildName;
            myGuildInfo.guildName = resp.szGuildName;
            if (Panel != null)
            {
                Panel.infoPage.m_NameX.text = resp.szGuildName;
                Panel.managepage.UpdateInfo();
            }
        });
    }

    /// <summary>
    /// The guild's posts: the manage page lists them, shows the player's own and selects it;
    /// then shown goes on (a member's post set from the member menu).
    /// </summary>
    void GetPosts(Action shown)
    {
        Send<RLSGetPostListReq, RLSGetPostListResp>(new RLSGetPostListReq { roleID = SingletonMonoBehaviour<RoleManager>.instance.RoleId, guildID = myGuildInfo.guildID }, resp =>
        {
            m_Posts = resp.postInfoList;
            GuildPanel panel = Panel;
            if (panel != null)
            {
                PostInfo mine = m_Posts.Find(p => m_MemberInfo != null && p.postIndex == m_MemberInfo.postIndex);
                panel.postList.SetMyPro(mine != null ? mine.postName : string.Empty);
                panel.postList.ResetPosts(m_Posts.Count, true);
                SetClickedPostItem();
            }
            if (shown != null)
            {
                shown();
            }
        });
    }

    void ShowPost(int index, int preIndex)
    {
        PostInfo post = m_Posts[index];
        Panel.postList.SetPostItem(index, post.postLevel.ToString(), post.postNum + "/" + post.postContain, post.postName, index == m_SelectedPost);
    }

    /// <summary>
    /// A post selected shows its powers and asks for its members, whose count its row shows.
    /// </summary>
    void SelectPost(int index)
    {
        m_SelectedPost = index;
        PostInfo post = m_Posts[index];
        Panel.postList.ResetPowers(Singleton<GuildPostPowerReader>.instance.datas.Count, true);
        Send<RLSGetPostMemberListReq, RLSGetPostMemberListResp>(new RLSGetPostMemberListReq { roleID = SingletonMonoBehaviour<RoleManager>.instance.RoleId, guildID = myGuildInfo.guildID, postIndex = (uint)post.postIndex }, resp =>
        {
            post.postNum = (uint)resp.memberInfoList.Count;
            if (Panel != null)
            {
                Panel.postList.ResetPosts(m_Posts.Count, false);
            }
        });
    }

    GuildPostPowerReader.TInfo Power(int index)
    {
        return new List<GuildPostPowerReader.TInfo>(Singleton<GuildPostPowerReader>.instance.datas.Values)[index];
    }

    /// <summary>
    /// The selected post's power row: ticked when the post holds it; only one who may set posts
    /// changes it.
    /// </summary>
    void ShowPower(int index, int preIndex)
    {
        GuildPostPowerReader.TInfo power = Power(index);
        bool holds = m_SelectedPost >= 0 && (m_Posts[m_SelectedPost].postPower & power.key.maskId) != 0;
        Panel.postList.SetPowerItem(index, power.title, power.desc, holds, IsHavePower(GuildPowerType.GuildPowerType_ChangeGuildMemberDuty, false));
    }

    /// <summary>
    /// A power row's click gives the selected post the power or takes it away.
    /// </summary>
    void SetPower(int index)
    {
        PostInfo post = m_Posts[m_SelectedPost];
        uint powers = post.postPower ^ Power(index).key.maskId;
        Send<RLSSetPostPowerReq, RLSSetPostPowerResp>(new RLSSetPostPowerReq { postIndex = (uint)post.postIndex, postPower = (int)powers }, resp =>
        {
            post.postPower = powers;
            if (Panel != null)
            {
                Panel.postList.ResetPowers(Singleton<GuildPostPowerReader>.instance.datas.Count, false);
            }
        });
    }

    void SetPostName(int index, string name)
    {
        PostInfo post = m_Posts[index];
        Send<RLSSetPostNameReq, RLSSetPostNameResp>(new RLSSetPostNameReq { postIndex = (uint)post.postIndex, postName = name }, resp =>
        {
            post.postName = name;
            if (Panel != null)
            {
                Panel.postList.ResetPosts(m_Posts.Count, false);
                if (m_MemberInfo != null && post.postIndex == m_MemberInfo.postIndex)
                {
                    Panel.postList.SetMyPro(name);
                }
            }
        });
    }

    /// <summary>
    /// The member menu's promotion (step -1) and demotion (1): the member put in the post listed
    /// before or after its own, if there is one (the chief's post is not given so); the member
    /// lists show the member's new post.
    /// </summary>
    void SetMemberPost(GuildMemberInfo member, int step)
    {
        GetPosts(() =>
        {
            int index = m_Posts.FindIndex(p => p.postIndex == member.postIndex) + step;
            if (index < 0 || index >= m_Posts.Count || m_Posts[index].postIndex == (int)GuildPostType.ChiefDirector)
            {
                return;
            }
            PostInfo post = m_Posts[index];
            RLSSetPostMemberReq req = new RLSSetPostMemberReq { roleID = SingletonMonoBehaviour<RoleManager>.instance.RoleId, guildID = myGuildInfo.guildID, postIndex = (uint)post.postIndex };
            req.roleList.Add(member.roleID);
            Send<RLSSetPostMemberReq, RLSSetPostMemberResp>(req, resp =>
            {
                member.postIndex = (uint)post.postIndex;
                if (Panel != null)
                {
                    Panel.memberList.ResetMembers(m_Members.Count, false);
                    Panel.infoPage.RefreshMembers(m_Members.Count);
                }
            });
        });
    }

    void GetApplies()
    {
        Send<RLSGetApplyListReq, RLSGetApplyListResp>(new RLSGetApplyListReq { guildID = myGuildInfo.guildID }, resp =>
        {
            m_Applies = resp.roleGenInfo;
            m_ApplyTimes = resp.applyTime;
            m_ApplyStates.Clear();
            if (Panel != null)
            {
                Panel.applyList.SetApplysSize(m_Applies.Count);
            }
        });
    }

    void ShowApply(int index, int preIndex)
    {
        RolePublicInfo role = m_Applies[index].stRolePublicInfo;
        string state;
        m_ApplyStates.TryGetValue(role.nRoleID, out state);
        string time = index < m_ApplyTimes.Count ? DateTimeUtils.TimeFormat(m_ApplyTimes[index], "yyyy-MM-dd") : string.Empty;
        Panel.applyList.SetApplyItem(index, role.nRoleID, role.nLevel.ToString(), time, role.nRoleID.ToString(), state ?? string.Empty);
    }

    /// <summary>
    /// The applications passed or rejected: once answered, their rows show the answer.
    /// </summary>
    void HandleApplies(Answer answer, List<RoleGeneralInfo> applies)
    {
        if (applies.Count == 0)
        {
            return;
        }
        RLSHandleJoinReq req = new RLSHandleJoinReq { roleID = applies[0].stRolePublicInfo.nRoleID, guildID = myGuildInfo.guildID, answerType = answer };
        applies.ForEach(a => req.dealList.Add(a.stRolePublicInfo.nRoleID));
        Send<RLSHandleJoinReq, RLSHandleJoinResp>(req, resp =>
        {
            string state = Singleton<StringTableReader>.instance.GetItem(answer == Answer.enmAnswer_Agree ? "guildproxy_pass" : "guildproxy_reject");
            req.dealList.ForEach(id => m_ApplyStates[id] = state);
            if (Panel != null)
            {
                Panel.applyList.SetApplysSize(m_Applies.Count, false);
            }
        });
    }

    /// <summary>
    /// The events from the from-th on, a page of them (the first page anew).
    /// </summary>
    void GetEvents(int from)
    {
        Send<RLSGetGuildEventReq, RLSGetGuildEventResp>(new RLSGetGuildEventReq { fromID = (uint)from, toID = (uint)(from + ms_EventPage) }, resp =>
        {
            if (from == 0)
            {
                m_Events.Clear();
            }
            m_Events.AddRange(resp.guildEvent);
            if (Panel != null)
            {
                Panel.eventList.SetEventsSize(m_Events.Count, from == 0);
            }
        });
    }

    /// <summary>
    /// An event's row: its time and its text (the event table's for its type, with the event's
    /// own text in it, else that text).
    /// </summary>
    void ShowEvent(int index, int preIndex)
    {
        GuildEvent e = m_Events[index];
        GuildEventReader.TInfo info = Singleton<GuildEventReader>.instance.GetItem(new GuildEventReader.TKey((uint)e.eventType));
        Panel.eventList.SetEventItem(index, DateTimeUtils.TimeFormat(e.time, "yyyy-MM-dd HH:mm"), info != null ? string.Format(info.desc, e.events) : e.events);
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
            Send<RLSGetGuildMedalListReq, RLSGetGuildMedalListResp>(new RLSGetGuildMedalListReq { nGuildID = (int)myGuildInfo.guildID }, resp =>
            {
                GuildMedalList = resp.arrGuildMedal;
                SingletonBehaviour<UIManager>.instance.AddPanelAsync(UIPath.SelectGuildEmblemPanel);
            });
        }
    }

    /// <summary>
    /// Selects the player's own post's row in the guild panel, once the posts are listed.
    /// </summary>
    public void SetClickedPostItem()
    {
        GuildPanel panel = SingletonBehaviour<UIManager>.instance.GetPanelComp<GuildPanel>(UIPath.GuildPanel);
        if (panel != null && m_MemberInfo != null && m_Posts.Count > 0)
        {
            panel.SetClickedPostItem(m_Posts.FindIndex(p => p.postIndex == m_MemberInfo.postIndex));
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

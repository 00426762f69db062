/*
 * Drives the invite-friends panel: it builds a list of invitable players, shows it, and turns the
 * player's choice into server requests for room invites, guild or lover task matching, or a stage
 * helper request. The entry methods ShowInvView, ShowInvGuildView, ShowPanelViewForLover,
 * ShowPanelViewForLoverTask and ShowAskForFriend each assign the static
 * InviteFriends.Action_Select and Action_Rand delegates before opening the panel, so the flow
 * opened most recently decides what a selection does. Candidates pass through the shared FreeInfo
 * list: SelectTab (through the ShowList coroutine) and SelectTabFree clear and refill it, ShowView
 * hands it to the panel, and the random-pick callbacks draw from it. RegisterEvent hooks the panel
 * events and the help-answer notification, whose handler marks each invitee's reply on the panel.
 * Network round trips run as coroutines on CoroutineProvider.
 */
#pragma warning disable 1591

using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using ProtoBuf;
using UnityEngine;
using alvatro;
using RALSAVO;

/// <summary>
/// A singleton, so the static panel delegates and the network handler all reach the same FreeInfo
/// list and the same stored channel and game means.
/// </summary>
public class InviteFriendsProxy :Singleton<InviteFriendsProxy>
{
       /// <summary>
       /// Holds the candidates shown on the panel. SelectTab and SelectTabFree clear it, and
       /// ShowList or SelectTabFree fill it. Action_Rand, Action_RandTask and the ShowAskForFriend
       /// delegate pick random role ids from it.
       /// </summary>
       private List<PlayerInfo> FreeInfo;
       //通知好友房间开始 cd
       public float InvWaitTime = -20;
       /// <summary>
       /// Set by ShowInvView and later passed to InviteRole by CbListFriend and Action_Rand. Until
       /// ShowInvView first runs it holds the enum's zero value.
       /// </summary>
       private GameMeans m_gameMeam;

	public InviteFriendsProxy()
	{
	    FreeInfo = new List<PlayerInfo>();
	}

    /// <summary>
    /// The panel events are attached with +=, so each further call attaches the handlers again and
    /// they then run once per attachment.
    /// </summary>
    public void RegisterEvent()
    {
        InviteFriends.Action_SelectTab += SelectTab;
        InviteFriends.Action_SelectTabFree += SelectTabFree;
        InviteFriends.Action_TaskStart += TaskStart;
        // The message id enum is converted to ushort for registration. HelpAnswerNoti receives the
        // message as an object and casts it.
        NetworkManager.instance.Register(Convert.ToUInt16(MSGID_CONTROLSERVER.COS_HELP_ANSWER_NOTI), HelpAnswerNoti);
    }

    /// <summary>
    /// FreeInfo is cleared at once, before the coroutine sends its request, so entries from the
    /// previous tab never mix with the new ones. Type 1 lists guild members, 2 lists friends, and
    /// any other value lists the lover.
    /// </summary>
    public void SelectTab(int type)
    {
        FreeInfo.Clear();
        CoroutineProvider.instance.StartCoroutine(ShowList(type));
    }

    //获取好友列表及好友空闲信息
    private IEnumerator ShowList(int type)
    {
        // Type 1 asks for the states of the guild member keys and sends an empty request when
        // members is null. Every other type, the lover case included, sends all friend ids, and
        // the lover's state is later read from that reply.
        COSGetRoleStateReq req = new COSGetRoleStateReq();
        if (type == 1)
        {
            if (GuildProxy.instance.members != null)
                foreach (var info in GuildProxy.instance.members)
                {
                    req.arrRoleID.Add(info.Key);
                }
        }
        else
        {
            FriendVO[] friendList = FriendManager.instance.GetAllFriends();
            foreach (FriendVO friend in friendList)
            {
                req.arrRoleID.Add(friend.friendShip.friendID);
            }
        }

        var net = new WaitForResp<COSGetRoleStateReq, COSGetRoleStateResp>(req);
        yield return CoroutineProvider.instance.StartCoroutine(net);
        if (net.error == null)
        {

            // Maps each returned role id to its state by pairing arrRoleID and arrState at the
            // same index. If an id appears twice, the later state wins.
            Dictionary<long, OnlineState> list = new Dictionary<long, OnlineState>();
            for (int i = 0; i < net.resp.arrRoleID.Count; i++)
            {
                if (list.ContainsKey(net.resp.arrRoleID[i]))
                {
                    list[net.resp.arrRoleID[i]] = net.resp.arrState[i];
                }
                else
                {
                    list.Add(net.resp.arrRoleID[i], net.resp.arrState[i]);
                }
            }
            // Guild members are filtered by the online state stored on each member record, and the
            // player's own role is left out.
            if (type == 1)
            {
                if (GuildProxy.instance.members != null)
                {
                    var infos = GuildProxy.instance.members.ToList();
                    foreach (var info in infos)
                    {
                        GuildMemberInfo member = info.Value;
                        if (RoleManager.instance.RoleId != member.genInfo.stRolePublicInfo.nRoleID)
                        {
                            if (member.genInfo.onlineState == OnlineState.ONLINESTATE_ONLINE)
                            {
                                var _FreeInfo = new PlayerInfo();
                                _FreeInfo.uLevel = Convert.ToUInt32(member.genInfo.stRolePublicInfo.nLevel);
                                _FreeInfo.name =
                                    member.genInfo.stRolePublicInfo.szRoleName;
                                _FreeInfo.RoleID = member.genInfo.stRolePublicInfo.nRoleID;
                                _FreeInfo.gender =
                                     member.genInfo.stRolePublicInfo.gender;
                                FreeInfo.Add(_FreeInfo);
                            }
                        }
                    }
                    ShowView();
                }
            }
            else if (type == 2)
            {
                FriendVO[] friendList = FriendManager.instance.GetAllFriends();

                foreach (FriendVO friend in friendList)
                {
                    // A friend is listed when the reply contains their id with any state other
                    // than offline. That state is copied to the entry so the panel can show it.
                    if (list.ContainsKey(friend.friendShip.friendID) && list[friend.friendShip.friendID] != OnlineState.ONLINESTATE_OFFLINE)
                    {
                        var _FreeInfo = new PlayerInfo();
                        _FreeInfo.uLevel = Convert.ToUInt32(friend.friendShip.level);
                        _FreeInfo.name = friend.friendShip.friendName;
                        _FreeInfo.RoleID = friend.friendShip.friendID;
                        _FreeInfo.gender = friend.friendShip.gender;
                        _FreeInfo.State = list[friend.friendShip.friendID];
                        FreeInfo.Add(_FreeInfo);
                    }
                }
            }
            else
            {
                // The lover is added whenever both the lover and loverInfo exist, online or not.
                // State is set only if the reply contains the lover's id; otherwise it keeps the
                // PlayerInfo default.
                if (FriendManager.instance.lover != null && FriendManager.instance.lover.loverInfo != null)
                {
                    LoverVO loverinfo = FriendManager.instance.lover;

                    var _FreeInfo = new PlayerInfo();
                    _FreeInfo.uLevel = Convert.ToUInt32(loverinfo.loverInfo.loverLevel);
                    _FreeInfo.name = loverinfo.NickName;
                    _FreeInfo.RoleID = loverinfo.loverInfo.loverID;
                    _FreeInfo.gender = loverinfo.friendShip.gender;
                    if (list.ContainsKey(loverinfo.loverInfo.loverID))
                    {
                        _FreeInfo.State = list[loverinfo.loverInfo.loverID];
                    }
                    FreeInfo.Add(_FreeInfo);
                }
            }
        }
        // Runs whether or not the request failed. On a network error FreeInfo is still empty from
        // the clear in SelectTab, so the panel shows an empty list.
        ShowView();
    }

    /// <summary>
    /// Only the values of the panel's selection map are used as role ids. The keys are dropped, so
    /// the order follows the dictionary's enumeration.
    /// </summary>
    public void CbListFriend(Dictionary<int, long> List)
    {
        List<long> listId = new List<long>(List.Values);
        InviteRole(listId, m_gameMeam);

    }
    //一起做任务
    public void CbListFriendTask(Dictionary<int, long> List)
    {
        List<long> listId = new List<long>(List.Values);
        InviteRoleTask(listId, SourceChannel.SOURCE_CHANNEL_GUILD_TASK);
    }
    //恋家任务
    public void CbListFriendTaskForLover(Dictionary<int, long> List)
    {
        List<long> listId = new List<long>(List.Values);
        InviteRoleTask(listId, SourceChannel.SOURCE_CHANNEL_LOVE_TASK);
    }
    /// <summary>
    /// Fills the list from idle-player data supplied by the panel event, without a network call,
    /// and leaves out the player's own role by comparing against myPlayerData's role id.
    /// </summary>
    public void SelectTabFree(List<RoleChannelIdleInfo> info)
    {
        FreeInfo.Clear();
        foreach (RoleChannelIdleInfo role in info)
        {
            if (RoleManager.instance.myPlayerData.publicInfo.RoleID != role.nRoleID)
            {
                var _FreeInfo = new PlayerInfo();
                _FreeInfo.uLevel = role.nLevel;
                _FreeInfo.name = role.szRoleName;
                _FreeInfo.RoleID = role.nRoleID;
                _FreeInfo.gender = role.gender;
                FreeInfo.Add(_FreeInfo);
            }
        }
        ShowView();
    }
    //回答
    private void TaskStart(Answer type, int num, SourceChannel channe)
    {
        if (num > 0 || type == Answer.ANSWER_AGREE)
        {
            COSHelpConfirmReq resp = new COSHelpConfirmReq();
            resp.nRoleID = RoleManager.instance.myPlayerData.publicInfo.RoleID;
            resp.answer = type;
            NetworkManager.instance.sendOneMsg(resp);
        }
        else
        {
            COSFixupMatchReq resp = new COSFixupMatchReq();
            resp.nRoleID = RoleManager.instance.RoleId;
            if (channe == SourceChannel.SOURCE_CHANNEL_GUILD_TASK)
            {
                // Every channel other than the guild task takes its task id and music from the
                // lover task.
                resp.nID = GuildTaskPanelProxy.instance.MuGuildTaskInfo.nTaskID;
            }
            else
            {
                resp.nID = LoverTaskPanelProxy.instance.m_LoveTaskVo.nTaskID;
            }
            if (channe == SourceChannel.SOURCE_CHANNEL_GUILD_TASK)
            {
                // Picks the theme music whose nIndex equals the SubType of the current guild
                // task's table row. If several match, the last one wins; if none match, nMusicID
                // keeps its default.
                foreach (GuildThemeMusic music in GuildTaskPanelProxy.instance.MusicThemeInfo)
                {
                    if (music.nIndex ==
                        Convert.ToInt32(GuildTaskTable.instance.GetItem(Convert.ToUInt32(GuildTaskPanelProxy.instance.MuGuildTaskInfo.nTaskID)).SubType))
                    {
                        resp.nMusicID = music.nMusicID;
                    }
                }
            }
            else
            {
                resp.nMusicID = LoverTaskPanelProxy.instance.m_LoveTaskVo.nDanceMusicID;
            }
            resp.source = channe;
            resp.gamePlay = GamePlay.GAME_PLAY_NORMAL;
            resp.gameMode = GameMode.GAME_MODE_QUICK;
            resp.nRoleID = RoleManager.instance.myPlayerData.publicInfo.RoleID;
            NetworkManager.instance.sendOneMsg(resp);
        }
    }

    /// <summary>
    /// Does nothing when the panel is not open, so a list that arrives after the panel has closed
    /// is never shown. The panel receives the FreeInfo list object itself.
    /// </summary>
    private void ShowView()
    {

        InviteFriends panel = UIManager.instance.GetPanelComp<InviteFriends>(UIPath.InviteFriends_prefabName);
        if (panel != null)
        {
            panel.InitView(FreeInfo);
        }

    }

    // 发送房间邀请协议
    public void ShowInvView(GameMeans gameMeam = GameMeans.GAME_MEANS_RDB)
    {
        // The game means is stored before the panel opens, so the select and random callbacks that
        // fire later invite with it.
        m_gameMeam = gameMeam;
        InviteFriends.Action_Select  = this.CbListFriend;
        InviteFriends.Action_Rand = Action_Rand;
        // 打开UI界面
        UIManager.instance.AddPanelAsync(UIPath.InviteFriends_prefabName, (GameObject go) =>
        {
            // The room flow uses the undefined source channel, lets the panel load free players
            // itself, caps the selection at 3, and starts the panel's invite wait timer.
            InviteFriends panel = UIManager.instance.GetPanelComp<InviteFriends>(UIPath.InviteFriends_prefabName);
            panel.SetSourceChannel(SourceChannel.SOURCE_CHANLLE_UNDEFINED);
            panel.NetShowFreePlayer();
            panel.maxInviteCount = 3;
            panel.StartCoroutine(panel.SetInvWait());
        });
    }

    //显示邀请公会背景
    public  void ShowInvGuildView()
    {
        InviteFriends.Action_Select = this.CbListFriendTask;
        InviteFriends.Action_Rand = Action_RandTask;
        // Stored so that Action_RandTask, shared by all three task windows, sends random picks
        // with the guild task channel.
        m_randTaskChannel = SourceChannel.SOURCE_CHANNEL_GUILD_TASK;
        // 打开UI界面
        UIManager.instance.AddPanelAsync(UIPath.InviteFriends_prefabName, (GameObject go) =>
        {
            InviteFriends panel = UIManager.instance.GetPanelComp<InviteFriends>(UIPath.InviteFriends_prefabName);
            panel.SetSourceChannel(SourceChannel.SOURCE_CHANNEL_GUILD_TASK);
            panel.SetRightToggle();
            // Called inside the load callback, after the panel exists, so that ShowView can find
            // it when the list arrives. Tab 1 loads guild members.
            SelectTab(1);
            panel.maxInviteCount = 3;
        });
    }

    //恋家舞台背景
    public  void ShowPanelViewForLover()
    {
        InviteFriends.Action_Select = this.CbListFriendTaskForLover;
        InviteFriends.Action_Rand = Action_RandTask;
        m_randTaskChannel = SourceChannel.SOURCE_CHANNEL_LOVE_TASK;
        // 打开UI界面
        UIManager.instance.AddPanelAsync(UIPath.InviteFriends_prefabName, (GameObject go) =>
        {
            InviteFriends panel = UIManager.instance.GetPanelComp<InviteFriends>(UIPath.InviteFriends_prefabName);
            panel.SetSourceChannel(SourceChannel.SOURCE_CHANNEL_LOVE_TASK);
            panel.maxInviteCount = 3;
            panel.SetRightToggle();
            // Tab 0 matches neither 1 nor 2 in ShowList, so only the lover is listed.
            SelectTab(0);
        });
    }
    //恋家天空背景
    public  void ShowPanelViewForLoverTask()
    {
        // A selection here goes to the room request in FixupRoomReq, while the random button still
        // goes through Action_RandTask and sends a lover-task match request.
        InviteFriends.Action_Select = this.CbListFriendTaskForlovertwo;
        InviteFriends.Action_Rand = Action_RandTask;
        m_randTaskChannel = SourceChannel.SOURCE_CHANNEL_LOVE_TASK;
        // 打开UI界面
        UIManager.instance.AddPanelAsync(UIPath.InviteFriends_prefabName, (GameObject go) =>
        {
            InviteFriends panel = UIManager.instance.GetPanelComp<InviteFriends>(UIPath.InviteFriends_prefabName);
            panel.SetSourceChannel(SourceChannel.SOURCE_CHANNEL_LOVE_TASK);
            panel.SetRightToggle();
            SelectTab(0);
            panel.maxInviteCount = 3;
        });
    }
    public void ShowPanelViewForAskTask()
    {
        // Attached with +=, so each time this window opens, TaskStart is attached once more.
        InviteForAsk.Action_TaskStart += TaskStart;
        UIManager.instance.AddPanelAsync(UIPath.InviteForAsk, (GameObject go) =>
        {
        });

    }
    #region 多选界面CB
    public void CbListFriendTaskForlovertwo(Dictionary<int, long> List)
    {
        CoroutineProvider.instance.StartCoroutine(FixupRoomReq(List));
    }
    // Channel used by the random button of the most recently opened task invite window.
    private SourceChannel m_randTaskChannel = SourceChannel.SOURCE_CHANNEL_GUILD_TASK;
    IEnumerator FixupRoomReq(Dictionary<int, long> List)
    {
        // Every selected role id becomes a target of one room request, with a fixed room type and
        // the lover task as its source.
        COSFixupRoomReq req = new COSFixupRoomReq();
        req.nRoleID = RoleManager.instance.myPlayerData.publicInfo.RoleID;
        req.roomType = RoomType.ROOM_TYPE_DUANSHENGGUAN;
        foreach (var val in List)
        {
            req.arrTarget.Add(val.Value);
        }
        req.source = SourceChannel.SOURCE_CHANNEL_LOVE_TASK;
        var net = new WaitForResp<COSFixupRoomReq, COSFixupRoomResp>(req);
        yield return CoroutineProvider.instance.StartCoroutine(net);
        if (net.error == null && net.resp.nErrorCode == 0)
        {
        }
    }
    void FixupRoomResp()
    {

    }
    #endregion

    #region 队友仙女界面 相关
    //等待邀请
    public void ShowAskForFriend(int stageId, Action<int> resultAction)
    {

       // One delegate serves both the select and the random button, and only a single helper is
       // requested.
       System.Action<Dictionary<int, long>> deal = delegate(Dictionary<int, long> List)
        {
            List<long> listId = new List<long>(List.Values);
            // An empty selection falls back to a random free player. Example: with 4 candidates
            // and a draw of 537, 537 % 4 = 1 picks FreeInfo[1].
            if (listId.Count == 0 && FreeInfo.Count > 0)
            {
                int ra = Util.Random(0, 1000) % FreeInfo.Count;
                listId.Add(FreeInfo[ra].RoleID);
            }
            // With nothing selected and no candidates the delegate returns without calling
            // resultAction, so the caller then hears back only through the close delegate.
            if (listId.Count == 0) return;
            COSFixupMatchReq req = new COSFixupMatchReq();
            req.nRoleID = RoleManager.instance.RoleId;
            req.nID = stageId;
            req.source = SourceChannel.SOURCE_CHANNEL_ASK_FOR_FRIEND;
            // Only the first id is sent, which matches maxInviteCount being set to 1 for this
            // window.
            req.arrTarget.Add(listId[0]);
            CoroutineProvider.instance.StartCoroutine(HelpAskFriendNet(req, resultAction));
        };
        InviteFriends.Action_Select = deal;
        InviteFriends.Action_Rand = deal;
        InviteFriends.Action_Close = delegate()
        {
            // Closing the panel reports 0 to the caller.
            resultAction(0);
        };
        UIManager.instance.AddPanelAsync(UIPath.InviteFriends_prefabName, (GameObject go) =>
        {
            InviteFriends panel = UIManager.instance.GetPanelComp<InviteFriends>(UIPath.InviteFriends_prefabName);
            panel.NetShowFreePlayer();
            panel.maxInviteCount = 1;
        });
    }
    private IEnumerator HelpAskFriendNet(COSFixupMatchReq req, Action<int> resultAction)
    {
        var net = new WaitForResp<COSFixupMatchReq, COSFixupMatchResp>(req);
        yield return CoroutineProvider.instance.StartCoroutine(net);
        if (net.error == null && net.resp.nErrorCode == 0)
        {
            // 1 is passed on success, and 0 on a transport error or a nonzero nErrorCode.
            resultAction(1);
        }
        else
        {
            resultAction(0);
        }
    }
    #endregion

    public void InviteRole(List<long> roleId, GameMeans gameMeans = GameMeans.GAME_MEANS_RDB)
    {
        // An empty list returns before any request is built or the panel is refreshed.
        if (roleId.Count <= 0)
        {
            return;
        }
        // In a waiting room, each invitee found among the room's observers gets a request that
        // sets their game means to the RDB value, with the current player as sender.
        if (null != WaitingRoomManager.instance.roomInfo)
        {
            foreach (var val in roleId)
            {
                RoleRoomDetail data = WaitingRoomManager.instance.roomInfo.GetRoleRoomDetailInObserver(val);
                if (null != data)
                {
                    // 让其显示为 大厅状态
                    GASUpdateGameMeansReq req = new GASUpdateGameMeansReq();
                    req.gameMeans = GameMeans.GAME_MEANS_RDB;
                    req.nRoleID = RoleManager.instance.RoleId;
                    req.nDestRole = val;
                    WaitForResp<GASUpdateGameMeansReq, GASUpdateGameMeansResp> net =
                        new WaitForResp<GASUpdateGameMeansReq, GASUpdateGameMeansResp>(req);
                }
            }
        }

        // Without a room every id is invited. In a room, ids already present as observers are left
        // out. Example: observer 7 and roleId [7, 9] give arrPlayerList [9].
        COSInvitePlayerReq request = new COSInvitePlayerReq();
        foreach (var val in roleId)
        {
            if (null == WaitingRoomManager.instance.roomInfo)
            {
                request.arrPlayerList.Add(val);
            }
           
            
            if (null != WaitingRoomManager.instance.roomInfo)
            {
                RoleRoomDetail data = WaitingRoomManager.instance.roomInfo.GetRoleRoomDetailInObserver(val);
                // 不再房间内
                if (null == data)
                {
                    request.arrPlayerList.Add(val);
                }
            }

        }
        request.nRoleID = RoleManager.instance.RoleId;
        request.gamemeans = gameMeans;

        WaitForResp<COSInvitePlayerReq, COSInvitePlayerResp> Inviterequest =
            new WaitForResp<COSInvitePlayerReq, COSInvitePlayerResp>(request);

        // Refreshes the panel with the current FreeInfo after the invite request is built.
        ShowView();
    }
    public void InviteRoleTask(List<long> roleId, SourceChannel  channe = SourceChannel.SOURCE_CHANNEL_GUILD_TASK)
    {
        if (roleId.Count <= 0)
        {
            return;
        }
        // The empty check runs before the coroutine starts, so no match request is built for an
        // empty list.
        CoroutineProvider.instance.StartCoroutine(InviteRoleTaskID(roleId, channe));
    }
    public IEnumerator InviteRoleTaskID(List<long> id, SourceChannel  channe = SourceChannel.SOURCE_CHANNEL_GUILD_TASK)
    {
        // The request carries the current task id of the chosen channel, every selected target,
        // and the task music, chosen the same way as in TaskStart.
        COSFixupMatchReq req = new COSFixupMatchReq();
        if (channe == SourceChannel.SOURCE_CHANNEL_GUILD_TASK)
        {
            req.nID = GuildTaskPanelProxy.instance.MuGuildTaskInfo.nTaskID;
        }
        else
        {
            req.nID = LoverTaskPanelProxy.instance.m_LoveTaskVo.nTaskID;
        }
        foreach (var val in id)
        {
            req.arrTarget.Add(val);
        }
        req.nRoleID = RoleManager.instance.RoleId;
   
        if (channe == SourceChannel.SOURCE_CHANNEL_GUILD_TASK)
        {
            foreach (GuildThemeMusic music in GuildTaskPanelProxy.instance.MusicThemeInfo)
            {
                if (music.nIndex ==
                    Convert.ToInt32(GuildTaskTable.instance.GetItem(Convert.ToUInt32(GuildTaskPanelProxy.instance.MuGuildTaskInfo.nTaskID)).SubType))
                {
                    req.nMusicID = music.nMusicID;
                }
            }
        }
        else
        {
            req.nMusicID = LoverTaskPanelProxy.instance.m_LoveTaskVo.nDanceMusicID;
        }
        req.source = channe;
        req.gamePlay = GamePlay.GAME_PLAY_NORMAL;
        req.gameMode = GameMode.GAME_MODE_QUICK;
        var net = new WaitForResp<COSFixupMatchReq, COSFixupMatchResp>(req);
     
        
        yield return CoroutineProvider.instance.StartCoroutine(net);

        if (net.error == null && net.resp.nErrorCode == 0)
        {
            // arrResult and arrTarget are paired by index. Every target whose result is not a
            // successful invite is marked -1 on the panel, if it is still open. On a transport
            // error or a nonzero nErrorCode the panel is left unchanged.
            for (int i = 0; i < net.resp.arrResult.Count; i++)
            {
                if (net.resp.arrResult[i] != InviteResult.INVITE_RESULT_PLAYER_INVITE_SUC)
                {
                    InviteFriends panel = UIManager.instance.GetPanelComp<InviteFriends>(UIPath.InviteFriends_prefabName);
                    if (panel != null)
                    {
                        panel.SetAskPalyer(-1,net.resp.arrTarget[i]);
                    }
                }
            }


        }

	}
    //邀请回应
    private void HelpAnswerNoti(object noti)
    {
        // Replies are routed by source. The lover task also shows a message box when the answer is
        // agree. Every other source besides the guild task also loads the responder's profile into
        // the ask panel.
        COSHelpAnswerNoti revc = (COSHelpAnswerNoti)noti;

        if (revc.source == SourceChannel.SOURCE_CHANNEL_LOVE_TASK)
        {
            if (revc.answer == Answer.ANSWER_AGREE)
            {
                MessageBoxManager.instance.ShowMessageBox(StringTableReader.instance.GetItem("LoveTaskPanelProxy_2"));
            }
            InviteFriends panel = UIManager.instance.GetPanelComp<InviteFriends>(UIPath.InviteFriends_prefabName);
            if (panel != null)
            {
                // The answer enum is passed to the panel as its int value, the same value used for
                // the -1 failure mark.
                panel.SetAskPalyer((int)revc.answer, revc.nRoleID);
            }
        }
        else if (revc.source == SourceChannel.SOURCE_CHANNEL_GUILD_TASK)
        {
            InviteFriends panel = UIManager.instance.GetPanelComp<InviteFriends>(UIPath.InviteFriends_prefabName);
            if (panel != null)
            {
                panel.SetAskPalyer((int)revc.answer, revc.nRoleID);
            }
        }
        else
        {
            // Started before the invite panel is updated, but it completes later, after the
            // profile request returns.
            CoroutineProvider.instance.StartCoroutine(SetAskInfo(revc.nRoleID));
            InviteFriends panel = UIManager.instance.GetPanelComp<InviteFriends>(UIPath.InviteFriends_prefabName);
            if (panel != null)
            {
                panel.SetAskPalyer((int)revc.answer, revc.nRoleID);
            }
        }
    }

    private IEnumerator SetAskInfo(long id)
    {
        // Only checks whether the ask panel is open when the coroutine starts. The entry is built
        // only if the profile lookup returns data, with Level converted to uint and Gender
        // converted through int.
        InviteForAsk panel = UIManager.instance.GetPanelComp<InviteForAsk>(UIPath.InviteForAsk);
        if (panel != null)
        {
            RefData<PlayerPublicInfo> data=new RefData<PlayerPublicInfo>();
            yield return
                CoroutineProvider.instance.StartCoroutine(RoleManager.instance.GetRolePublicInfo(id, data));
            if (data.data == null)
            {
                yield break;
            }
            var _FreeInfo = new PlayerInfo();
            _FreeInfo.uLevel = (uint)data.data.Level;
            _FreeInfo.name = data.data.Nick;
            _FreeInfo.RoleID = data.data.RoleID;
            _FreeInfo.gender = (Gender)(int)data.data.Gender;
            panel.UpdateView(_FreeInfo);
        }

    }
    public void Action_Rand(Dictionary<int, long> List)
    {
        // The random generator is seeded from the current tick count truncated to int. The
        // dictionary argument is ignored.
        System.Random ra = new System.Random((int)DateTime.Now.Ticks);
        List<long> idInfo = new List<long>();
        int num = FreeInfo.Count;
        List<PlayerInfo> Array = new List<PlayerInfo>(FreeInfo.ToArray());
        // At most 3 picks are made. Example: 5 candidates give 3 picks and 2 candidates give 2.
        // Each pick is removed from the copy, so no role is chosen twice, and FreeInfo itself is
        // left unchanged.
        if (num > 3)
        {
            num = 3;
        }
        for (int i = 0; i < num; i++)
        {
            int ra1 = ra.Next(0, Array.Count);
            idInfo.Add(Array[ra1].RoleID);
            DebugerLog.Log("Action_Rand" + Array[ra1].RoleID);
            Array.Remove(Array[ra1]);
        }

        InviteRole(idInfo, m_gameMeam);
    }
    public void Action_RandTask(Dictionary<int, long> List)
    {
        // Uses the same random pick as Action_Rand (at most 3 distinct candidates from a copy of
        // FreeInfo) but sends a task match request instead of a room invite.
        System.Random ra = new System.Random((int)DateTime.Now.Ticks);
        List<long> idInfo = new List<long>();
        int num = FreeInfo.Count;
        List<PlayerInfo> Array = new List<PlayerInfo>(FreeInfo.ToArray());
        if (num > 3)
        {
            num = 3;
        }
        for (int i = 0; i < num; i++)
        {
            int ra1 = ra.Next(0, Array.Count);
            idInfo.Add(Array[ra1].RoleID);
            DebugerLog.Log("Action_Rand" + Array[ra1].RoleID);
            Array.Remove(Array[ra1]);
        }
        // The result goes to the channel of the task flow that opened the window.
        InviteRoleTask(idInfo, m_randTaskChannel);
    }
}

/*
 * Drives the friend and chat panel's view. It fills the friend list from FriendManager, the KIKI
 * NPC, channel-idle players fetched from the server and, when the player has them, Facebook
 * friends, and it routes incoming chats and mails to the view. Start subscribes to FriendManager
 * and ChatManager events through WeakAction, and OnEnable re-fetches the network-backed lists each
 * time the component is enabled. SetCurrentFriend sets currentChatFriend, which decides which
 * private chats are shown and where messages, clears and gifts go. The channelIdles and
 * faceBookFriends lists remember the rows last added, so that a reload can remove them from the
 * view before adding new ones.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using RALSAVO;
public class FriendProxy : BaseProxy<IFriendProxy>
{
    /// <summary>
    /// Cast to RALSAVO.SourceChannel by ShowRoleInfo and passed as the origin of the player-info
    /// request.
    /// </summary>
    const int FriendPanelSourceChannel = 790529;

    /// <summary>
    /// The friend whose conversation is open. Private chats are shown, and messages are sent,
    /// cleared or gifted, only while it is set.
    /// </summary>
    public RelationVO currentChatFriend;
    /// <summary>
    /// The entry last passed to SetCurrentFriend. For a real friend it can differ from
    /// currentChatFriend, because the chat target is then replaced by FriendManager's FriendVO for
    /// the same role.
    /// </summary>
    public RelationVO currentSelectFriend;

    /// <summary>
    /// The mail most recently requested through LoadMail. LoadMailNet compares against it so a
    /// slower earlier load does not replace the mail now shown, and GetMailDetail receives this
    /// mail.
    /// </summary>
    public MailVO currentMail;

    /// <summary>
    /// Rows added to the view by the last channel-idle load, kept so the next load can delete them
    /// first.
    /// </summary>
    List<ChannelIdleVO> channelIdles = new List<ChannelIdleVO>();
    /// <summary>
    /// Rows added by the last successful Facebook load, removed from the view before new ones are
    /// added.
    /// </summary>
    List<FaceBookFriendVO> faceBookFriends = new List<FaceBookFriendVO>();

    /// <summary>
    /// Opens a chat with the player whose role id the UI data carries, once that player's
    /// PlaymateVO has loaded.
    /// </summary>
    void InitData(UIData<long> data)
    {

        StartCoroutine(GetPlaymeta(data.data));
    }

    IEnumerator GetPlaymeta(long roleId)
    {
        RefData<PlaymateVO> getPlaymate = new RefData<PlaymateVO>();
        // Waits for FriendManager to fill the RefData holder; the result is read only after the
        // nested coroutine finishes.
        yield return StartCoroutine(FriendManager.instance.GetPlaymateVO(roleId, getPlaymate));
        PlaymateVO playMate = getPlaymate.data;
        // The playmate becomes the selected chat friend, is added as a list row, and then the chat
        // view is shown.
        SetCurrentFriend(playMate);
        this.view.AddFriend(playMate);
        this.view.ShowChatFriend();
    }

    void Start()
    {
        if (FriendManager.instance != null)
        {
            // Hooks relation loads, friendship changes, additions and removals, so the list
            // follows FriendManager without polling.
            WeakAction.Add(FriendManager.instance.OnRelationLoadAction, AddFriendList);
            WeakAction.Add<RelationVO>(FriendManager.instance.OnFriendShipChangedAction, UpdateFriend);
            WeakAction.Add<RelationVO>(FriendManager.instance.OnAddRelationAction, view.AddFriend);
            WeakAction.Add<RelationVO>(FriendManager.instance.OnRemoveRelationAction, view.DeleteFriend);
        }

        WeakAction.Add<ChatVO>(ChatManager.instance.OnGotNewMessageAction, GotNewMessageHandler);
        // Fills the list at once from the relations already held; later relation loads call
        // AddFriendList again through the hook above.
        AddFriendList();
    }

    /// <summary>
    /// Refreshes the relation's row and also any channel-idle row for the same role, since one
    /// player can appear both as a relation and as an idle channel player.
    /// </summary>
    void UpdateFriend(RelationVO rela)
    {
        view.UpdateFriend(rela);

        foreach (ChannelIdleVO vo in channelIdles)
        {
            if (vo.RoleId == rela.RoleId)
            {
                view.UpdateFriend(vo);
            }
        }
    }

    void AddSystemChat()
    {
        // Pushes every stored system chat into the view, in the order ChatManager returns them.
        ChatVO[] vos = ChatManager.instance.GetAllSystemChatList();
        for (int i = 0; i < vos.Length; i++)
            view.AddChat(vos[i]);
    }

    void MailChangeHandler()
    {
        // Rebuilds the mail list from scratch; clearing first stops removed mails from staying on
        // screen.
        view.ClearMails();
        foreach (MailVO vo in ChatManager.instance.GetAllMails())
        {
            view.AddMail(vo);
        }
    }

    void DeleteFriend(FriendVO friend)
    {
        view.DeleteFriend(friend);
    }

    void AddFriend(FriendVO friend)
    {
        view.AddFriend(friend);
    }

    /// <summary>
    /// System chats are always shown. A private chat is shown only when its sender or its recipient
    /// is the current chat friend, so both incoming and own sent messages appear. Example: with
    /// friend 42 open, a chat from 42 or to 42 is added, but one from 7 to me is not.
    /// </summary>
    void GotNewMessageHandler(ChatVO chat)
    {
        if (chat.isSystem)
        {
            view.AddChat(chat);
        }

        if (currentChatFriend == null)
            return;

        if (chat.isPrivate)
        {
            if (chat.RoleId == currentChatFriend.RoleId || chat.DestId == currentChatFriend.RoleId)
                view.AddChat(chat);
        }
    }

    void AddFriendList()
    {
        // KIKI is added before the relations from FriendManager.
        view.AddFriend(FriendManager.instance.GetNPC(SystemNPC.NPCType.KIKI));
        RelationVO[] friends = FriendManager.instance.GetAllRelations();
        foreach (RelationVO rela in friends)
        {
            view.AddFriend(rela);
        }
    }

    public void AddFriend(long roleId)
    {
        // The request object is constructed but not yielded on, so this method neither waits for
        // nor inspects the response.
        new WaitForResp<RALSAVO.RLSAddFriendReq, RALSAVO.RLSAddFriendResp>(new RALSAVO.RLSAddFriendReq()
            { addDestType = RALSAVO.AddDestType.AddByRoleID, addeeID = roleId });
    }

    void LoadChannelIdlePlayers()
    {
        StartCoroutine(LoadChannelIdlePlayersNet());
    }

    void LoadFaceBookFriend()
    {
        StartCoroutine(LoadFaceBookFriendsNet());
    }

    IEnumerator LoadFaceBookFriendsNet()
    {
        WaitForGetFaceBookMessage net = new WaitForGetFaceBookMessage();
        yield return StartCoroutine(net);
        // Results are applied only when ErrorCode is 0; on failure the Facebook rows shown before
        // stay in place.
        if (net.ErrorCode == 0)
        {
            // Old rows are removed from the view before the list is cleared, so each reload
            // replaces the rows instead of duplicating them.
            foreach (FaceBookFriendVO vo in faceBookFriends)
            {
                view.DeleteFriend(vo);
            }
            faceBookFriends.Clear();

            foreach (FaceBookFriendVO vo in net.friends)
            {
                view.AddFriend(vo);
            }
            faceBookFriends.AddRange(net.friends);
        }
    }

    IEnumerator LoadChannelIdlePlayersNet()
    {
        // Unlike the Facebook load, old idle rows are removed before the request is made, so a
        // failed request leaves no idle players shown.
        foreach (ChannelIdleVO vo in channelIdles)
        {
            view.DeleteFriend(vo);
        }

        channelIdles.Clear();
        WaitForResp<COSGetChannelIdlePlayersReq, COSGetChannelIdlePlayersResp> net
            = new WaitForResp<COSGetChannelIdlePlayersReq, COSGetChannelIdlePlayersResp>(
                new COSGetChannelIdlePlayersReq() { nRoleID = MyRoleId });

        yield return StartCoroutine(net);
        if (net.error == null)
        {
            COSGetChannelIdlePlayersResp resp = net.resp;
            foreach (RoleChannelIdleInfo info in resp.arrRoleChannelIdleInfo)
            {
                // The local player is skipped so it does not appear in its own idle list.
                if (info.nRoleID != RoleManager.instance.RoleId)
                {
                    ChannelIdleVO vo = new ChannelIdleVO();
                    vo.RoleId = info.nRoleID;
                    vo.roleInfo = info;
                    view.AddFriend(vo);
                    channelIdles.Add(vo);
                }
            }
        }

    }


    public void LoadHistroyPrivateChat()
    {
        ChatManager.instance.LoadPlayerHistroyChat(currentChatFriend.RoleId);
    }

    public void OpenAddFriend()
    {
        UIManager.instance.AddPanelAsync(UIPath.SearchFriendPanel);
        // When the friend-finding guide is active, opening the search panel moves it to its first
        // step.
        if (Singleton<GuideProxy>.instance.curType == GuideType.GetFriend)
        {
            Singleton<GuideProxy>.instance.task_GetFriend(GuideStep.Step_1, null, null);
        }
    }

    public void OpenNeighbours()
    {
        UIManager.instance.AddPanelAsync(UIPath.NeighboursPanel);
    }

    public void OpenPersonalSpace()
    {
        UIManager.instance.AddPanelAsync(UIPath.AddFriendRecordPanel);
    }

    void OnEnable()
    {
        // Each enable refreshes channel-idle players, Facebook friends when the player has any,
        // and friends of FriendType 8.
        LoadChannelIdlePlayers();

        if (FriendManager.instance.HasFaceBookFriend)
        {
            LoadFaceBookFriend();
        }

        //新增漂流瓶的回复功能
        Singleton<MessengerBottleProxy>.instance.BottleQueue.Begin(ShowBottleQueue.OperateType.Reply);

        StartCoroutine(FriendManager.instance.LoadFriends((RALSAVO.FriendType)(8)));
    }

    public void SetCurrentFriend(RelationVO friend)
    {
        // The NPC panel opens before the other checks run, so selecting KIKI opens the school
        // panel even when KIKI is already the chat friend.
        if (friend is SystemNPC)
        {
            TalkToNPC((SystemNPC)friend);
        }

        // Reselecting the same object returns here and leaves the shown chat untouched.
        if (currentChatFriend == friend)
            return;

        if (friend == null)
            return;

        view.ClearChats();
        currentSelectFriend = friend;
        // For a real friend, the chat binds to the FriendVO that FriendManager returns instead of
        // the passed object, so later chatTime updates go to that object.
        if (FriendManager.instance.isFriend(friend.RoleId))
        {
            currentChatFriend = FriendManager.instance.GetFriendVO(friend.RoleId);
        }
        else
        {
            currentChatFriend = currentSelectFriend;
        }

        UpdateChatHistroy(friend);
    }

    void UpdateChatHistroy(RelationVO friend)
    {
        ChatVO[] datas = ChatManager.instance.GetPrivateChatList(friend.RoleId);
        // Marks this role's messages as read when the conversation opens.
        ChatManager.instance.ReadMessage(friend.RoleId);
        // Ten or fewer cached messages trigger a history load, and the cached ones are shown at
        // once either way. Example: with 3 cached, history is requested and 3 are shown; with 11
        // cached, there is no request.
        if (datas.Length <= 10)
            ChatManager.instance.LoadPlayerHistroyChat(friend.RoleId);



        foreach (ChatVO vo in datas)
        {
            view.AddChat(vo);
        }


    }

    public void TalkToNPC(SystemNPC npc)
    {
        // Only KIKI has a panel; other NPC types do nothing here.
        if (npc.npcType == SystemNPC.NPCType.KIKI)
        {
            UIManager.instance.AddPanelAsync(UIPath.WeiliSchoolPanel);
        }
    }

    public void SendChatMessageToPlayer(string message)
    {
        if (currentChatFriend == null)
            return;

        // NPCs cannot receive chat messages, so sending stops here.
        if (currentChatFriend is SystemNPC)
            return;

        CHSCenterMultiCastChatReq sfs = new CHSCenterMultiCastChatReq();
        sfs.multiType = RALSAVO.ChatType.Private;
        sfs.destRoleIDList.Add(currentChatFriend.RoleId);
        sfs.content = message;
        sfs.roleID = this.MyRoleId;

        // The friend is stamped with server time when the send is issued, not when the response
        // arrives.
        currentChatFriend.chatTime = Singleton<TimeManager>.instance.GetServerTick();
        new WaitForResp<CHSCenterMultiCastChatReq, CHSCenterMultiCastChatResp>(sfs);
    }

    public void SendChatMessageToPlayer(byte[] datas, int time)
    {
        if (currentChatFriend == null)
            return;

        // Only FriendVO targets are handled; other relation kinds do nothing here.
        if (currentChatFriend is FriendVO)
        {
            CHSCenterMultiCastChatReq sfs = new CHSCenterMultiCastChatReq();
            sfs.multiType = RALSAVO.ChatType.Private;
            sfs.destRoleIDList.Add(currentChatFriend.RoleId);
            sfs.roleID = this.MyRoleId;

            currentChatFriend.chatTime = Singleton<TimeManager>.instance.GetServerTick();
        }
    }

    public void ClearFriendChat()
    {
        if (currentChatFriend == null)
            return;

        ChatManager.instance.ClearMessage(currentChatFriend.RoleId);
    }


    public void AddIntimacy()
    {
        if (currentChatFriend == null)
            return;

        FriendManager.instance.GiveGiftToFriend(currentChatFriend.RoleId);
    }

    public void ShowRoleInfo(long roleId)
    {
        RoleManager.instance.ShowSimplePlayerInfo(roleId, (RALSAVO.SourceChannel)FriendPanelSourceChannel);
    }

    public void ShowBottleFriendInfo(BottleFriendVO friend)
    {
        // The role info is set in the panel's start callback, after the panel object exists.
        UIManager.instance.AddPanelStartAsync(UIPath.SimpleRoleInfoPanel, (go) =>
        {
            SimpleRoleInfoPanel panel = go.GetComponent<SimpleRoleInfoPanel>();
            panel.SetRoleInfo(friend);
        });
    }





    public void LoadMail(MailVO mailvo)
    {
        currentMail = mailvo;
        StartCoroutine(LoadMailNet(mailvo));
    }

    IEnumerator LoadMailNet(MailVO mailvo)
    {
        yield return StartCoroutine(ChatManager.instance.LoadMailDetail(mailvo));

        // Mail ids are compared after the detail load. Example: load A, then B; if A finishes
        // after B, A's id does not match B's, so A is not shown.
        if (mailvo.mailDetail.nMailID == currentMail.mailDetail.nMailID)
            view.ShowMail(currentMail);
    }

    public void GetPrize()
    {
        StartCoroutine(GetMailDetail());
    }

    public void GetAllPrize()
    {

    }

    IEnumerator GetMailDetail()
    {
        // Does nothing when no mail is selected; otherwise it waits for ChatManager to receive the
        // mail and then redraws it so its new state shows.
        if (currentMail != null)
        {
            yield return StartCoroutine(ChatManager.instance.ReceiveMail(currentMail));
            view.ShowMail(currentMail);
        }
    }
}

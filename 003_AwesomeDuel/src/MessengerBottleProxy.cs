/*
 * Client side of the messenger bottle feature: it sends bottle requests to the relation server,
 * keeps the list of received bottles, and turns opened bottles into private chat messages.
 * RegisterEvent binds four response ids to handlers that update the main bottle panel when it is
 * open; a throw instead passes its own callback to sendOneMsg. Re-throw and open requests go
 * through OperateBottleProxy, which calls RemoveBottle only once the server's reply matches the
 * sent bottle id, so the local list changes after confirmation. A coroutine pulls new bottles
 * repeatedly, waiting for delays taken from PullBottleTimer.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using ProtoBuf;
using RALSAVO;
using UnityEngine;

public class MessengerBottleProxy : Singleton<MessengerBottleProxy>//after relationship server connected, can use this
{
    public int unread_num = 0;//未读瓶子数量

    /// <summary>
    /// Created in the constructor; a failed throw resets it so a later Begin is accepted.
    /// </summary>
    public ShowBottleQueue BottleQueue;
    /// <summary>
    /// Holds the running pull loop; PullBottleMsg uses it to stop an earlier loop, and the loop
    /// sets it to null when it ends itself.
    /// </summary>
    Coroutine m_PullBottelCoroutine;

    /// <summary>
    /// Remembers the last operation request, so a response can be matched to the bottle id that was
    /// sent.
    /// </summary>
    private readonly OperateBottleProxy _operateBottleProxy = new OperateBottleProxy();
    //瓶子信息的原始数据
    List<TBBottleInfo> _tbBottleInfos = new List<TBBottleInfo>();
    //接收到的玩家扔的瓶子数据，用于维护系统聊天消息面板
    Dictionary<ulong, List<ChatVO>> _privateChatList = new Dictionary<ulong, List<ChatVO>>();
    //bottleProperty
    public Dictionary<ulong, List<string>> _bottleList = new Dictionary<ulong, List<string>>();

    /// <summary>
    /// One timer serves every restart of the pull loop; its count is reset only when a running loop
    /// is replaced.
    /// </summary>
    private readonly PullBottleTimer _bottleTimer = new PullBottleTimer();

    public MessengerBottleProxy()
    {
        // The callback is set here, before any SendMsg, so every confirmed operation can reach
        // RemoveBottle.
        _operateBottleProxy.RemoveBottleAction = RemoveBottle;//委托个function,跑到这里来了
        BottleQueue = new ShowBottleQueue();
    }

    public void RemoveBottle(ulong bottleId, TreeBottleOperaType operaType)
    {
        // FindIndex gives -1 for an unknown id, so the range check turns an unknown bottle into a
        // no-op.
        int idx = _tbBottleInfos.FindIndex(info => info.bottleID == bottleId);
        if (0 <= idx && idx < _tbBottleInfos.Count)
        {
            switch (operaType)
            {
                // An opened bottle becomes a private chat entry marked read, with the bottle's
                // source role as sender, the local player as receiver, an empty sender name and
                // the bottle content as text.
                case TreeBottleOperaType.OpenOutBottle:
                    {
                        TBBottleInfo bottleInfo = _tbBottleInfos[idx];
                        ChatVO chatVO = new ChatVO()
                        {
                            chatType = RALSAVO.ChatType.ChatPrivate,
                            readed = true,
                            DestId = SingletonMonoBehaviour<RoleManager>.instance.myPlayerData.publicInfo.RoleID,
                            DestRoleName = SingletonMonoBehaviour<RoleManager>.instance.myPlayerData.publicInfo.Nick,
                            RoleId = (long)bottleInfo.sourceRoleId,
                            RoleName = string.Empty,
                            message = bottleInfo.bottle.content
                        };

                        // The first bottle from a role creates that role's list and later ones
                        // append to it, so each list stays in arrival order.
                        if (_privateChatList.ContainsKey(bottleInfo.sourceRoleId))
                        {
                            _privateChatList[bottleInfo.sourceRoleId].Add(chatVO);
                        }
                        else
                        {
                            List<ChatVO> chatVOs = new List<ChatVO>();
                            chatVOs.Add(chatVO);
                            _privateChatList.Add(bottleInfo.sourceRoleId, chatVOs);//点击回复瓶子的时候会加进去！
                        }

                        // The chat entry also goes to the main chat box; the bottle info was read
                        // before RemoveAt, so removing it here loses nothing needed.
                        SingletonMonoBehaviour<ChatManager>.instance.AddMessage(chatVO);//主聊天框
                        _tbBottleInfos.RemoveAt(idx);
                    }
                    break;
                case TreeBottleOperaType.ReThrowOutBottle:
                    {
                        // A re-thrown bottle is just dropped from the list, with no chat record.
                        _tbBottleInfos.RemoveAt(idx);
                    }
                    break;
                default:
                    break;
            }

        }
    }

    public List<TBBottleInfo> tbBottleInfos
    {
        // Callers get the list instance itself; an unread-info response replaces it with a new
        // list, so a reference held from before then no longer tracks this proxy.
        get { return _tbBottleInfos; }
    }

    public TBBottleInfo GetBottleInfoByBottleID(ulong bottleId)
    {
        // Gives the default value of TBBottleInfo when no bottle has that id.
        return _tbBottleInfos.Find(info => info.bottleID == bottleId);
    }

    public List<ChatVO> GetBottleChatInfoByRoleID(ulong roleID)
    {
        List<ChatVO> chatInfo;
        if (_privateChatList.TryGetValue(roleID, out chatInfo))
        {
            return chatInfo;
        }
        // A role with no bottle chats yields null, not an empty list.
        return null;
    }

    public void PullBottleMsg()
    {
        // Restarting stops the old loop and resets the timer, so delays begin again at the first
        // step; on the first call the count is already 0 from the constructor.
        if(m_PullBottelCoroutine != null)
        {
            SingletonMonoBehaviour<CoroutineProvider>.instance.StopCoroutine(m_PullBottelCoroutine);
            _bottleTimer.ResetCount();
        }
        m_PullBottelCoroutine = SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(PeriodicallyPullBottle());
    }

    public IEnumerator PeriodicallyPullBottle()
    {
        while (true)
        {
            // Each pass waits real-time seconds from the timer, and each call to GetPullTime moves
            // its schedule one step on.
            yield return SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(new WaitForRealSecends(_bottleTimer.GetPullTime()));

            RLSTBPushReq req = new RLSTBPushReq();
            WaitForResp<RLSTBPushReq, RLSTBPushResp> net = new WaitForResp<RLSTBPushReq, RLSTBPushResp>(req);
            // Network errors are not shown to the player; a pass with an error simply waits for
            // the next delay.
            net.showError = false;
            yield return SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(net);
            if (net.error == null)
            {
                // The system bottle message is posted only when both nErrorCode and ret are zero
                // or above.
                if (net.resp != null && net.resp.nErrorCode >= 0 && net.resp.ret >= 0 )
                {
                    SingletonMonoBehaviour<ChatManager>.instance.AddSystemMessage(Singleton<StringTableReader>.instance.GetItem("system_bottle_message"));
                }
                // A negative ret ends the loop and clears the handle, so the next PullBottleMsg
                // starts a new loop without stopping anything.
                if (net.resp.ret < 0)
                {
                    m_PullBottelCoroutine = null;
                    yield break;
                }
            }
        }
    }

    private void OnRLSTBBaseInfoResp(object obj, RespErrorType? error)
    {
        // On a server error the response is only logged and no panel is touched.
        if (error != null)
        {
            Debug.LogWarning("error from server");
            return;
        }

        RLSTBBaseInfoResp resp = obj as RLSTBBaseInfoResp;
        if (null != resp)
        {
            // Base info is pushed only to a main bottle panel that is found; with none found, the
            // response is dropped.
            var panel = SingletonBehaviour<UIManager>.instance.GetPanelComp<MessengerBottleMain>(UIPath.MessengerBottleMain, false);
            if (null != panel)
            {
                panel.SetBottleBaseInfo(resp);
            }
        }
    }

    private void OnRLSTBMyNewBottleInfoResp(object obj, RespErrorType? error)
    {
        if (error != null)
        {
            Debug.LogWarning("error from server");
            return;
        }

        RLSTBMyNewBottleInfoResp resp = obj as RLSTBMyNewBottleInfoResp;
        if (null != resp)
        {
            // The server's list replaces the local one whole, including any bottles added through
            // AddBottle.
            _tbBottleInfos = resp.newBottles; //这里设置了，可以给我的瓶子界面用

            var panel = SingletonBehaviour<UIManager>.instance.GetPanelComp<MessengerBottleMain>(UIPath.MessengerBottleMain, false);
            if (panel)
            {
                panel.SetMyUnreadBottlesInfo(resp);
            }
        }
    }
    //扔瓶子-id
    private void OnRLSTBThrowBottleResp(object obj, RespErrorType? error)
    {
        if (error != null)
        {
            // Resetting the queue on a failed throw keeps it from staying in the started state.
            BottleQueue.ResetStateOnError();
            return;
        }

        RLSTBThrowBottleResp resp = obj as RLSTBThrowBottleResp;
        if (null != resp)
        {
            // On success the write panel under the MoodBottle path is closed before the main panel
            // is told of the throw.
            var panel = SingletonBehaviour<UIManager>.instance.GetPanelComp<WriteBottle>(UIPath.MoodBottle, false);
            if (panel != null)
            {
                panel.Close();
            }
            var panel2 = SingletonBehaviour<UIManager>.instance.GetPanelComp<MessengerBottleMain>(UIPath.MessengerBottleMain, false);
            if (null != panel2)
            {
                panel2.OnRLSTBThrowBottleResp(resp);
            }
        }
    }
    //加入瓶子-从好友界面里来的
    public void AddBottle(TBBottleInfo info)
    {
        // No duplicate check: a second bottle with the same id becomes another entry, and
        // RemoveBottle then removes only the first match.
        _tbBottleInfos.Add(info);
    }
    //我的瓶子里红红的感叹号-即时通讯时显示
    public void GetUnreadBottle()
    {
        RLSTBMyNewBottleInfoReq req = new RLSTBMyNewBottleInfoReq();
        // The reply is handled by Resp_UnReadBottleInfo through its registered id, not by a
        // callback here.
        SingletonBehaviour<NetworkManager>.instance.sendOneMsg(req);
    }

    #region Event

    void Resp_BaseInfo(object noti)
    {
        // The response handler is called with a null error; if the cast fails, resp is null and
        // nothing happens.
        OnRLSTBBaseInfoResp(noti as RLSTBBaseInfoResp, null);
    }

    void Resp_UnReadBottleInfo(object noti)
    {
        OnRLSTBMyNewBottleInfoResp(noti as RLSTBMyNewBottleInfoResp, null);
    }

    void Resp_RLSTBCollectBottleResp(object noti)
    {
        var panel = SingletonBehaviour<UIManager>.instance.GetPanelComp<MessengerBottleMain>(UIPath.MessengerBottleMain, false);
        if (panel != null)
        {
            RLSTBCollectBottleResp resp = noti as RLSTBCollectBottleResp;
            // Collect responses are used only while the main panel is found and only when
            // nErrorCode is not negative.
            if (null != resp && resp.nErrorCode >= 0)
            {
                panel.OnRLSTBCollectBottleResp(resp);
            }
        }
    }

    void Resp_RLSTBOperaBottleResp(object noti)
    {
        RLSTBOperaBottleResp resp = noti as RLSTBOperaBottleResp;
        // Operation responses with a negative nErrorCode are dropped, so OperateBottleProxy keeps
        // its pending request.
        if (null != resp && resp.nErrorCode >= 0)
        {
            _operateBottleProxy.RecvMsg(resp);
        }
    }


    #endregion

    public void RegisterEvent()
    {
        // Binds four relation-server response ids; throw responses are not registered here because
        // ThrowBottle passes its own callback.
        SingletonBehaviour<NetworkManager>.instance.Register((ushort)MSGID_RELATIONSERVER.MSGID_TREE_BOTTLE_BASEINFO_RESP,
            Resp_BaseInfo);
        SingletonBehaviour<NetworkManager>.instance.Register((ushort)MSGID_RELATIONSERVER.MSGID_TREE_BOTTLE_UNREAD_INFO_RESP,
            Resp_UnReadBottleInfo);
        SingletonBehaviour<NetworkManager>.instance.Register((ushort)MSGID_RELATIONSERVER.MSGID_TREE_BOTTLE_COLLECT_RESP,
           Resp_RLSTBCollectBottleResp);
        SingletonBehaviour<NetworkManager>.instance.Register((ushort)MSGID_RELATIONSERVER.MSGID_TREE_BOTTLE_OPERA_RESP,
           Resp_RLSTBOperaBottleResp);
    }

    public void Start()
    {
        // Base info and unread bottles are requested first, then the main panel is opened.
        FreshBaseInfo();
        SingletonBehaviour<UIManager>.instance.AddPanelStartAsync(UIPath.MessengerBottleMain, go =>
        {
            // Once the panel starts, the left menu panel's depth is set to 1, the music box
            // position object is hidden and the guide moves one step on.
            var comp = GameUtils.FindGameObjectInChildrenByName(go, "LeftMenuComp/LeftMenuComp");
            var uipanel = comp.GetComponent<UIPanel>();
            uipanel.depth = 1;

            var musicBoxPos = GameUtils.FindGameObjectInChildrenByName(comp, "MusicBoxPos");
            Utility.Hide(musicBoxPos);

            Singleton<GuideProxy>.instance.Next( true);
        });
    }

    public void FreshBaseInfo()
    {
        RLSTBBaseInfoReq req = new RLSTBBaseInfoReq();
        SingletonBehaviour<NetworkManager>.instance.sendOneMsg(req);
        GetUnreadBottle();
    }

    public void ThrowBottle(string content, uint paper, uint type)
    {
        RLSTBThrowBottleReq req = new RLSTBThrowBottleReq()
        {
            bottle = new TBBottleProp()
            {
                content = content,
                paper = paper,
                type = type
            }
        };
        SingletonBehaviour<NetworkManager>.instance.sendOneMsg(req, OnRLSTBThrowBottleResp);
    }
    //捡瓶子
    public void GetBottle()
    {
        RLSTBCollectBottleReq req = new RLSTBCollectBottleReq();
        SingletonBehaviour<NetworkManager>.instance.sendOneMsg(req,true);
    }

    public void ReThrow(ulong bottleId)
    {
        // The bottle id is cast from ulong to long for the request; MarkAsSeen takes a long
        // directly, and OperateBottleProxy casts it back to UInt64.
        RLSTBOperaBottleReq req = new RLSTBOperaBottleReq()
        {
            bottleId = (long)bottleId,
            operaType = (uint)RALSAVO.TreeBottleOperaType.ReThrowOutBottle
        };
        _operateBottleProxy.SendMsg(req);
    }

    public void MarkAsSeen(long bottleId)
    {
        RLSTBOperaBottleReq req = new RLSTBOperaBottleReq()
        {
            bottleId = bottleId,
            operaType = (uint)RALSAVO.TreeBottleOperaType.OpenOutBottle
        };
        _operateBottleProxy.SendMsg(req);
    }

    public void GotoBottleFriendsPanel()
    {
        SingletonBehaviour<UIManager>.instance.AddPanelStartAsync<FriendPanel>(UIPath.FriendPanel, xpanel =>
        {
            if (xpanel != null)
            {
                xpanel.ShowBottleFriend(0);
            }
        });
    }

    public static void Refresh(int idx, List<MoodBottleGreetingsReader.Content> contents, UILabel label)
    {
        // An index at or beyond the list's Count leaves the label text as it was.
        if (idx < contents.Count)
        {
            string message = contents[idx].txt;
            label.text = message;
        }
    }
}

/*
 * Connects a chat view to the ChatManager singleton. It subscribes to new-message, removed-message
 * and, when UseFilter is set, filter-change notifications, and turns them into dirty flags that
 * Update handles once per frame. New chats that pass the filter are queued in _NewList and
 * appended to the view. A tab or filter change clears the view and refills it from ChatManager.
 * Outgoing text goes either to the horn panel or to the server as a multicast request, depending
 * on the tab and the game state; a Standalone response echoes the text locally.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using RALSAVO;
using UnityEngine;

public class ChatProxy : BaseProxy<IChatProxy>
{
    /// <summary>
    /// Selected tab, changed only through SetTabType, which also schedules a rebuild. It decides
    /// both the send routing and the server channel.
    /// </summary>
    private ChatTabType _currentType;
    /// <summary>
    /// Chats received since the last Update that passed the filter on arrival. Update re-checks
    /// them before appending.
    /// </summary>
    private List<ChatVO> _NewList = new List<ChatVO>();
    /// <summary>
    /// When true, every incoming or listed chat is checked with ChatManager.ChatIsNotInFilter, and
    /// filter-change notifications are subscribed in Start.
    /// </summary>
    public bool UseFilter;
    private ChatFilter[] filters;

    /// <summary>
    /// Dirty flags set by the event handlers and cleared in Update. This defers view work to the
    /// next frame and merges several events into one pass.
    /// </summary>
    private bool _newChatChanged;
    private bool _chatTabChanged;

    /// <summary>
    /// ChatFilterChange runs only when ChatManager is present, as it reads ChatManager.instance.
    /// </summary>
    private void Start()
    {
        if (SingletonMonoBehaviour<ChatManager>.instance != null)
        {
            WeakAction.Add(SingletonMonoBehaviour<ChatManager>.instance.OnGotNewMessageAction, GotNewMessageHandler);
            WeakAction.Add(SingletonMonoBehaviour<ChatManager>.instance.OnRemoveMessageAction, RemoveMessageHandler);
            if (UseFilter)
            {
                WeakAction.Add(SingletonMonoBehaviour<ChatManager>.instance.OnChatFilterChangeAction, ChatFilterChange);
            }
            // Direct call so the current filters are loaded and a rebuild is requested even before
            // any filter-change notification arrives.
            ChatFilterChange();
        }

        // Set whether or not ChatManager exists, so the first Update fills the view. ChatTabChange
        // leaves the view untouched when the manager is null.
        _newChatChanged = true;
        _chatTabChanged = true;
    }

    /// <summary>
    /// Copies the manager's filter array and schedules a rebuild so chats already shown are
    /// filtered again. It reads ChatManager.instance without a null check.
    /// </summary>
    private void ChatFilterChange()
    {
        filters = SingletonMonoBehaviour<ChatManager>.instance.ChatFilters;
        _chatTabChanged = true;
    }

    /// <summary>
    /// A Guild tab with no guild info shows "no_guild" and returns before the guide and mission
    /// hooks run. Any other case either opens the horn panel with the text or sends it, and both
    /// paths then run those hooks.
    /// </summary>
    public void SendChatMessageToCurrent(string message)
    {
        if (_currentType == ChatTabType.Guild)
        {
            if (Singleton<GuildProxy>.instance.myGuildInfo == null)
            {
                Singleton<MessageBoxManager>.instance.ShowMessage(Singleton<StringTableReader>.instance.GetItem("no_guild"));
                return;
            }
        }

        // Horn and System tabs always open the horn panel. Current and All do so only outside
        // WaitingRoom and GamePlay. For example, the Current tab during GamePlay sends a
        // CTPlayerScreen request, while the same tab in any other state opens the horn panel.
        if (_currentType == ChatTabType.Horn || _currentType == ChatTabType.System ||
            ((_currentType == ChatTabType.Current || _currentType == ChatTabType.All)
             && SingletonBehaviour<GameManager>.instance.state != GameState.WaitingRoom
             && SingletonBehaviour<GameManager>.instance.state != GameState.GamePlay
            ))
        {
            OpenHornPanle(message);
        }
        else
        {
            var req = new CHSMultiCastChatReq();
            req.multiType = GetCurrentChatType();
            req.content = message;
            StartCoroutine(SendChatMessage(req));
        }

        Singleton<GuideProxy>.instance.task_ChatWord(GuideStep.Step_2);
        Singleton<MissionProxy>.instance.sendTaskAction(PlayerActionDef.ChatWord);
    }

    /// <summary>
    /// All and Current map to CTPlayerScreen and Guild maps to CTPlayerGuild. Any other tab also
    /// falls back to CTPlayerScreen.
    /// </summary>
    private RALSAVO.ChatType GetCurrentChatType()
    {
        switch (_currentType)
        {
            case ChatTabType.All:
            case ChatTabType.Current:
                return RALSAVO.ChatType.CTPlayerScreen;
            case ChatTabType.Guild:
                return RALSAVO.ChatType.CTPlayerGuild;
        }
        return RALSAVO.ChatType.CTPlayerScreen;
    }

    //发送聊天记录
    public void SendChatMessageToCurrent(byte[] data, int time)
    {
        // Uses the same tab and state test as the text send. When the test matches, the
        // "current_canot_send" message is shown instead of sending.
        if (_currentType == ChatTabType.Horn || _currentType == ChatTabType.System ||
            ((_currentType == ChatTabType.Current || _currentType == ChatTabType.All)
             && SingletonBehaviour<GameManager>.instance.state != GameState.WaitingRoom
             && SingletonBehaviour<GameManager>.instance.state != GameState.GamePlay
            )
            )
        {
            Singleton<MessageBoxManager>.instance.ShowMessage(Singleton<StringTableReader>.instance.GetItem("current_canot_send"));
        }
        else
        {
            var req = new CHSMultiCastChatReq();
            req.multiType = RALSAVO.ChatType.CTPlayerScreen;
            req.chatSytle = 1;
        }
    }

    // 发送聊天信息
    private IEnumerator SendChatMessage(CHSMultiCastChatReq req)
    {
        // The role id is filled in here, so callers only supply the channel and content.
        req.roleID = base.MyRoleId;
        var net = new WaitForResp<CHSMultiCastChatReq, CHSMultiCastChatResp>(req);
        // Waits for a response or error. Only the Standalone error is handled afterwards; any
        // other error ends the coroutine with no further action.
        yield return StartCoroutine(net);
        var error = net.error;
        if (error == RespErrorType.Standalone)
        {
            // In standalone mode the text is added straight to the local ChatManager, so it
            // appears without a server round trip.
            CHSMultiCastChatReq(req);
        }
    }

    private void CHSMultiCastChatReq(CHSMultiCastChatReq req)
    {
        SingletonMonoBehaviour<ChatManager>.instance.AddMessage(req.content);
    }

    //查看玩家信息
    public void ShowRoleInfo(long roleId)
    {
        SingletonMonoBehaviour<RoleManager>.instance.ShowSimplePlayerInfo(roleId, SourceChannel.SceneChat);
    }

    /// <summary>
    /// Voice records are allowed only in WaitingRoom. Every other state returns false and, if
    /// showError is set, shows "canot_send_voice".
    /// </summary>
    public bool CurrentStateCanSendRecord(bool showError)
    {
        if (SingletonBehaviour<GameManager>.instance.state == GameState.WaitingRoom)
        {
            return true;
        }
        if (showError)
        {
            Singleton<MessageBoxManager>.instance.ShowStringTableMessage("canot_send_voice");
        }
        return false;
    }

    public void SendChatRecord()
    {
        // Reads clip data and record time from MicroPhoneRecordManager and sends them on the
        // screen channel. It does not call CurrentStateCanSendRecord itself.
        SingletonMonoBehaviour<ChatManager>.instance.SendChatMessageToServer(SingletonBehaviour<MicroPhoneRecordManager>.instance.GetClipData(), SingletonBehaviour<MicroPhoneRecordManager>.instance.GetRecordTime(), RALSAVO.ChatType.CTPlayerScreen);
    }

    public void SendChatRecord(byte[] datas, int time)
    {
        if (datas == null || datas.Length == 0)
        {
            return;
        }
    }

    public void SendChatRecord(byte[] datas, int time, long toRoleId)
    {
        if (datas == null || datas.Length == 0)
        {
            return;
        }
    }

    /// <summary>
    /// Selecting the tab that is already active returns early, so it triggers no rebuild.
    /// </summary>
    public void SetTabType(ChatTabType type)
    {
        if (_currentType == type)
        {
            return;
        }
        _currentType = type;
        _chatTabChanged = true;
    }

    public ChatTabType getCurrentType()
    {
        return _currentType;
    }

    public void OpenChatPanel()
    {
        Singleton<EventManager>.instance.DispatchEvent(Singleton<EventManager>.instance.showChatPanel);
    }

    public void OpenHornPanle()
    {
        SingletonBehaviour<UIManager>.instance.AddPanelAsync(UIPath.ChatHornPanel);
    }

    //发送聊天信息到喇叭界面
    public void OpenHornPanle(string message)
    {
        // The message reaches the horn panel wrapped in UIData<string>.
        SingletonBehaviour<UIManager>.instance.AddPanelAsync(UIPath.ChatHornPanel, new UIData<string>(message));
    }

    public void PlayRecord(int chatId)
    {
        SingletonMonoBehaviour<ChatManager>.instance.PlayRecord(chatId);
    }

    //被删除一条信息
    private int removeCount;

    /// <summary>
    /// Rebuilds only once every 100 removals rather than on each one; removed chats stay in the
    /// view until then. On the 100th removal the flag is set and the counter goes back to 0.
    /// </summary>
    private void RemoveMessageHandler(ChatVO chat)
    {
        removeCount++;
        if (removeCount >= 100)
        {
            _chatTabChanged = true;
            removeCount = 0;
        }
    }

    //收到一条新信息
    private void GotNewMessageHandler(ChatVO chat)
    {
        // Null chats and chats rejected by the filter are dropped. Accepted chats wait in _NewList
        // for the next Update.
        if (chat != null && ChatIsCurrentType(chat))
        {
            _NewList.Add(chat);
            _newChatChanged = true;
        }
        return;
    }

    /// <summary>
    /// Clears the view and asks ChatManager for chats with a limit of 100. The loop walks the array
    /// backwards to collect matches, and Reverse restores array order, so the view receives them in
    /// the same order as the array.
    /// </summary>
    private void ChatTabChange()
    {
        if (SingletonMonoBehaviour<ChatManager>.instance != null)
        {
            view.Clear();
            var array = SingletonMonoBehaviour<ChatManager>.instance.GetAllChats(100);
            var length = array.Length;
            if (length > 0)
            {
                var list = new List<ChatVO>();
                for (var i = length - 1; i >= 0; i--)
                {
                    var chat = array[i];
                    if (ChatIsCurrentType(chat))
                    {
                        list.Add(chat);
                    }
                }
                list.Reverse();
                foreach (var item in list)
                {
                    view.AddChat(item);
                }
            }
        }
    }

    /// <summary>
    /// Despite its name it ignores _currentType. With UseFilter off, every chat passes.
    /// </summary>
    private bool ChatIsCurrentType(ChatVO chat)
    {
        if (UseFilter)
        {
            return SingletonMonoBehaviour<ChatManager>.instance.ChatIsNotInFilter(chat);
        }
        else
        {
            return true;
        }
    }

    /// <summary>
    /// New chats are appended first and a pending rebuild runs afterwards. When both flags are set
    /// in the same frame, the rebuild's view.Clear discards the appended chats and the reloaded
    /// list is what remains.
    /// </summary>
    void Update()
    {
        if (_newChatChanged)
        {
            _newChatChanged = false;
            //清空队列
            foreach (var chat in _NewList)
            {
                // Checked again because the filters may have changed between arrival and this
                // frame.
                if (ChatIsCurrentType(chat))
                {
                    view.AddChat(chat);
                }
            }
            _NewList.Clear();
        }
        if (_chatTabChanged)
        {
            _chatTabChanged = false;
            ChatTabChange();
        }
    }
}

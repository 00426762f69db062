/*
 * Keeps the client-side state for chat, private conversations, mail, stamina gifts and repeated
 * horn broadcasts, and tells UI listeners about changes through the public action lists and
 * WeakAction.Execute. Chats from server replies (CHSGetMsgResp), pushed notices (CHSChatNoti) and
 * local day files all go through AddMessage and then LoadChatRoleInfo. That step indexes each chat
 * into chatList, ChatDic, privateChatList and TimestampChatMaps, then raises
 * OnGotNewMessageAction. Mail and stamina work as request coroutines whose replies update local
 * collections and then call CalculateUnReadMailCount to refresh red-point counts. PlayerPrefs
 * keys, file folders and requests all embed RoleManager.instance.RoleId, so these calls need the
 * logged-in role id to be set.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using RALSAVO;
using LitJson;
using System.IO;
using System;
using System.Linq;
using alvatro;


public partial class ChatManager : NetSingletonMonoBehaviour<ChatManager>
{
    /// <summary>
    /// Cap applied only inside GetAllPrivateChatRoles, which drops the least recently contacted
    /// roles past this number from privateChatRoles.
    /// </summary>
    private static readonly int MaxPrivateChatRole = 30;
    public List<Action<BarrageData>> OnBarrageAction = new List<Action<BarrageData>>(); 
    /// <summary>
    /// Raised by LoadChatRoleInfo once the chat is indexed and its line breaks are stripped, before
    /// chatList is re-sorted and trimmed, so a listener can get a chat that the trim then removes.
    /// </summary>
    public List<Action<ChatVO>> OnGotNewMessageAction = new List<Action<ChatVO>>();
    /// <summary>
    /// Raised by RemoveChat, and only for a chat that was present in ChatDic; ClearChat empties the
    /// collections without raising it.
    /// </summary>
    public List<Action<ChatVO>> OnRemoveMessageAction = new List<Action<ChatVO>>();
    /// <summary>
    /// Listeners get the changed received-gift record, or null when only the sent set or the
    /// remaining counts changed (LoadStaminaRecordNet and SendStaminaNet pass null).
    /// </summary>
    public List<Action<SendStaminaRecordVO>> OnSendStaminaUpdateAciton = new List<Action<SendStaminaRecordVO>>();
    /// <summary>
    /// Raised from SetPrivateRole's panel-loaded callback, so it fires only after UIPath.ChatPanel
    /// has finished loading.
    /// </summary>
    public List<Action<PrivateChatRoleVO>> OnPrivateChatRoleAction = new List<Action<PrivateChatRoleVO>>();
    public List<Action> OnPrivateChatRoleUpdateAction = new List<Action>();
    public List<Action> OnAutoHornSendAction = new List<Action>();
    public List<Action> OnMailChangedAction = new List<Action>();
    public List<Action> OnChatFilterChangeAction = new List<Action>();

    private Dictionary<string, byte[]> _records = new Dictionary<string, byte[]>();
    /// <summary>
    /// chatList and ChatDic (keyed by ChatId) are kept in step: LoadChatRoleInfo adds to both and
    /// RemoveChat removes from both. chatList is re-sorted by timestamp, then ChatId, after every
    /// insertion.
    /// </summary>
    private List<ChatVO> chatList = new List<ChatVO>();
    private Dictionary<int, ChatVO> ChatDic = new Dictionary<int, ChatVO>();

    private List<MailVO> mailList = new List<MailVO>();
    private Dictionary<long, MailVO> MailDic = new Dictionary<long, MailVO>();

    /// <summary>
    /// Keyed by the other party's role id, whichever side sent the chat, and each list is kept
    /// sorted by timestamp; GetPrivateChatList adds an empty list for any id it is asked about.
    /// </summary>
    private Dictionary<long, List<ChatVO>> privateChatList = new Dictionary<long, List<ChatVO>>();
    /// <summary>
    /// Keyed by sender, receiver and time; CHSGetMsgResp looks a message up here before building a
    /// new ChatVO, so a hit reuses and updates the stored object.
    /// </summary>
    private Dictionary<ChatTimeStamp, ChatVO> TimestampChatMaps = new Dictionary<ChatTimeStamp, ChatVO>();

    /// <summary>
    /// Starts with all five filters enabled, so ChatIsNotInFilter matches every non-history chat
    /// that carries one of these flags.
    /// </summary>
    private List<ChatFilter> mFilters = new List<ChatFilter>(new ChatFilter[] { ChatFilter.System, ChatFilter.Private, ChatFilter.Guild, ChatFilter.Current, ChatFilter.Horn });
    public ChatFilter[] ChatFilters
    {
        get { return mFilters.ToArray(); }
        // Replaces the whole filter set rather than merging it, then notifies listeners so views
        // can refilter.
        set
        {
            mFilters.Clear();
            mFilters.AddRange(value);
            WeakAction.Execute(OnChatFilterChangeAction);
        }
    }
    /// <summary>
    /// Returns true when the chat carries the flag of any enabled filter, and false for history
    /// chats whatever their flags. Example: with filters {Guild} a chat with isGuild gives true,
    /// while one with only isPrivate gives false.
    /// </summary>
    public bool ChatIsNotInFilter(ChatVO chat)
    {
        if (chat.isHistroy)
        {
            return false;
        }
        foreach (ChatFilter filter in mFilters)
        {
            switch (filter)
            {
                case ChatFilter.Current:
                    if (chat.isCurrent)
                    {
                        return true;
                    }
                    break;
                case ChatFilter.Guild:
                    if (chat.isGuild)
                    {
                        return true;
                    }
                    break;
                case ChatFilter.Horn:
                    if (chat.isSpeaker)
                    {
                        return true;
                    }
                    break;
                case ChatFilter.Private:
                    if (chat.isPrivate)
                    {
                        return true;
                    }
                    break;
                case ChatFilter.System:
                    if (chat.isSystem)
                    {
                        return true;
                    }
                    break;
            }
        }
        return false;
    }

    public AutoHornVO CurrentAutoHorn
    {
        get
        {
            return this.mCurrentAutoHorn;
        }
    }
    /// <summary>
    /// Holds up to five recently sent text contents, oldest first, filled by the SendChatMessage
    /// overloads; lastMessageIndex is how far back GetLastChatMessage has walked.
    /// </summary>
    private List<string> mLastChatMessages = new List<string>();
    private int lastMessageIndex = 0;
    /// <summary>
    /// Each call returns one older entry and wraps to the newest after the oldest. Example: list
    /// [a, b, c] gives c, b, a, then c again. With an empty list it returns String.Empty and the
    /// index goes from 1 back to 0. The sends reset the index to 0, so the next recall starts from
    /// the newest entry.
    /// </summary>
    public string GetLastChatMessage()
    {
        string result = String.Empty;
        if (mLastChatMessages.Count > 0)
        {
            result = mLastChatMessages[mLastChatMessages.Count - 1 - lastMessageIndex];
        }
        lastMessageIndex++;
        if (lastMessageIndex >= mLastChatMessages.Count)
        {
            lastMessageIndex = 0;
        }
        return result;
    }

    /// <summary>
    /// Gifts other roles sent to this one, keyed by sender and filled by RLSSendStaminaNoti; the
    /// got flag marks a claimed gift.
    /// </summary>
    private Dictionary<long, SendStaminaRecordVO> SendStaminaRecordsFromOtherDic = new Dictionary<long, SendStaminaRecordVO>();
    /// <summary>
    /// Roles this role has already sent stamina to in the current period; the shown code only
    /// stores true. LoadStaminaRecordNet replaces it with a new dictionary on each reload.
    /// </summary>
    private Dictionary<long, bool> SendStaminaRecordsDic = new Dictionary<long, bool>();

    /// <summary>
    /// Known private-chat partners keyed by role id; only the id list is persisted to PlayerPrefs,
    /// while chatTime and unread counts are rebuilt at runtime.
    /// </summary>
    private Dictionary<long, PrivateChatRoleVO> privateChatRoles = new Dictionary<long, PrivateChatRoleVO>();

    // 只会存储 MaxPrivateChatRole 的数量，所以需要排序取最近联系的
    public List<PrivateChatRoleVO> GetAllPrivateChatRoles()
    {
        // Sorts by chatTime descending so the most recent contacts come first, then removes roles
        // from the end until at most MaxPrivateChatRole remain. The removal also takes them out of
        // privateChatRoles. Example: with 32 roles the two with the oldest chatTime are dropped
        // and 30 are returned.
        List<PrivateChatRoleVO> result = new List<PrivateChatRoleVO>();
        result.AddRange(privateChatRoles.Values);
        result.Sort((PrivateChatRoleVO x, PrivateChatRoleVO y) =>
        {
            return y.chatTime - x.chatTime;
        });
        while (result.Count > MaxPrivateChatRole)
        {
            PrivateChatRoleVO role = privateChatRoles[result[result.Count - 1].roleId];
            privateChatRoles.Remove(role.roleId);
            result.Remove(role);
        }
        return result;
    }

    public void DeletePriaveRole(long roleId)
    {
        // ClearMessage runs before the role entry is removed so the conversation's chats and its
        // timestamp keys are dropped together with it.
        if (privateChatRoles.ContainsKey(roleId))
        {
            ClearMessage(roleId);
            privateChatRoles.Remove(roleId);
            WeakAction.Execute(OnPrivateChatRoleUpdateAction);
        }
    }

    public void PrivateChat(long roleId)
    {
        // Opens the chat panel and stamps the role's chatTime with the current server time, which
        // moves it to the top of GetAllPrivateChatRoles.
        SetPrivateRole(roleId, true, true, true);
    }
    void CalculateRoleUnReadedCount()
    {
        // Calls the per-role overload for every partner, and that overload raises
        // OnPrivateChatRoleUpdateAction once per role.
        foreach (var item in privateChatRoles)
        {
            CalculateRoleUnReadedCount(item.Key);
        }
    }

    /// <summary>
    /// Recounts unread chats from privateChatList instead of keeping a running total, so marking
    /// chats read anywhere is picked up on the next call. The GetPrivateChatList call also creates
    /// an empty conversation for a role that has none.
    /// </summary>
    void CalculateRoleUnReadedCount(long roleId)
    {
        if (privateChatRoles.ContainsKey(roleId))
        {
            PrivateChatRoleVO role = privateChatRoles[roleId];
            role.unReadMessageCount = 0;
            ChatVO[] chats = GetPrivateChatList(roleId);
            foreach (ChatVO chat in chats)
            {
                if (!chat.readed)
                {
                    role.unReadMessageCount++;
                }
            }
            WeakAction.Execute(OnPrivateChatRoleUpdateAction);
        }
    }

    /// <summary>
    /// Gets or creates the role entry and recomputes its unread count. newMessage refreshes
    /// chatTime, open loads the chat panel and passes the role to listeners once it is loaded, and
    /// save rewrites the persisted id list. Callers: PrivateChat passes all true,
    /// LoadPrivateChatRole passes open and save false, and AddPrivateChatVO passes newMessage as
    /// the negation of isHistroy.
    /// </summary>
    void SetPrivateRole(long roleId, bool open = true, bool save = true, bool newMessage = true)
    {
        PrivateChatRoleVO role;
        if (privateChatRoles.ContainsKey(roleId))
        {
            role = privateChatRoles[roleId];
        }
        else
        {
            role = new PrivateChatRoleVO();
            role.roleId = roleId;
            Util.TryAddValue(privateChatRoles, roleId, role);
        }
        if (newMessage)
        {
            // LoadPrivateChatRole leaves newMessage at its default of true, so every restored role
            // gets the same current server time as its chatTime.
            role.chatTime = TimeManager.instance.GetServerSeconds();
        }
        CalculateRoleUnReadedCount(roleId);
        if (open)
        {
            UIManager.instance.AddPanelStartAsync(UIPath.ChatPanel, (GameObject go) =>
            {
                WeakAction.Execute(OnPrivateChatRoleAction, role);
            });
        }
        if (save)
        {
            SavePrivateChatRole();
        }
    }

    /// <summary>
    /// Writes the ids as a comma-joined string under a key that includes the local role id, in
    /// dictionary enumeration order. Example: partners 1001 and 1002 give "1001,1002".
    /// </summary>
    void SavePrivateChatRole()
    {
        List<String> roleIds = new List<string>();
        foreach (var item in privateChatRoles)
        {
            roleIds.Add(item.Key.ToString());
        }
        PlayerPrefs.SetString("ChatPrivateRole_" + RoleManager.instance.RoleId, String.Join(",", roleIds.ToArray()));
    }

    void LoadPrivateChatRole()
    {
        string rolesStr = PlayerPrefs.GetString("ChatPrivateRole_" + RoleManager.instance.RoleId, string.Empty);
        // An empty stored value splits into one empty element, which fails long.TryParse, so no
        // role is created.
        string[] roleStr = rolesStr.Split(',');
        foreach (string str in roleStr)
        {
            long roleId;
            if (long.TryParse(str, out roleId))
            {
                SetPrivateRole(roleId, false, false);
            }
        }
    }
    public IEnumerator LoadChat()
    {
        // Private roles are restored first so incoming history can attach to existing role
        // entries.
        LoadPrivateChatRole();

        // The stamina load runs as its own coroutine and is not awaited; chat loading continues at
        // once.
        StartCoroutine(LoadStaminaRecordNet());

        // 请求聊天
        var net = new WaitForResp<CHSGetMsgReq, CHSGetMsgResp>(new CHSGetMsgReq()
        {
            ways = 0,
            roleID = RoleManager.instance.RoleId,
        });
        yield return StartCoroutine(net);
        if (net.error == null)
        {
            // now is no chat response fun so use broadcast back the data
            CHSGetMsgResp(net.resp);
            yield return 1;
        }

    }

    /// <summary>
    /// Turns a message-list reply into ChatVOs. Entries without roleInfo are skipped because the
    /// partner's name is needed for the labels. Each conversation's units are handled in msgID
    /// order. A stored chat for the same sender, receiver and msgID is reused, and every field
    /// below is rewritten onto it. Unread counts and the chat red point are recomputed once after
    /// the whole reply.
    /// </summary>
    void CHSGetMsgResp(RALSAVO.CHSGetMsgResp resp)
    {
        foreach (ChatMsgInfo info in resp.chatMsgInfoList)
        {
            if (info.roleInfo == null)
            {
                continue;
            }
            // Ascending msgID order means chats are added oldest first; the subtraction comparer
            // assumes the ids differ by less than the int range.
            info.chatMsgList.Sort((ChatMsgUnit x, ChatMsgUnit y) =>
            {
                return x.msgID - y.msgID;
            });
            foreach (ChatMsgUnit unit in info.chatMsgList)
            {
                ChatVO chat;
                ChatTimeStamp queryTimestamp = new ChatTimeStamp()
                {
                    RoleId = unit.senderID,
                    DestRoleId = unit.recverID,
                    time = unit.msgID,
                };
                if (TimestampChatMaps.ContainsKey(queryTimestamp))
                {
                    chat = TimestampChatMaps[queryTimestamp];
                }
                else
                {
                    ChatOptDataType optType;
                    int skinId;
                    ChatVO.GetChatSkinAndOptData(unit.style, out optType, out skinId);
                    // Voice content has the form "guid_seconds". Example: "abc_7" sets guid "abc",
                    // recordTime 7 and message "7" followed by the localized "Second" text. A
                    // non-numeric second part leaves recordTime at 0.
                    if (optType == ChatOptDataType.Record)
                    {
                        RecordChatVO rchat = new RecordChatVO();
                        chat = rchat;
                        string str = unit.content;
                        string[] optStr = str.Split('_');
                        int optData = 0;
                        int.TryParse(optStr[1], out optData);
                        rchat.recordTime = optData;
                        rchat.guid = optStr[0];
                        rchat.message = optData + LanguageManager.Get("Second");
                        rchat.readed = false;
                    }
                    else
                    {
                        chat = new ChatVO();
                        chat.message = unit.content;
                    }
                }
                // These fields are set on reused chats too, so a cached ChatVO takes its current
                // names and style from the latest reply.
                chat.chatType = RALSAVO.ChatType.ChatType_RoleChat;
                chat.style = unit.style;
                chat.RoleId = unit.senderID;
                chat.DestId = unit.recverID;
                // Labels are relative to the local role: when it sent the message, RoleName
                // becomes the localized "Me" and the partner becomes the destination name;
                // otherwise the two swap.
                if (chat.RoleId == RoleManager.instance.RoleId)
                {
                    chat.RoleName = LanguageManager.Get("Me");
                    chat.DestRoleName = info.roleInfo.rolename;
                }
                else
                {
                    chat.DestRoleName = LanguageManager.Get("Me");
                    chat.RoleName = info.roleInfo.rolename;
                }
                chat.timestamp = unit.msgID;
                // ways 1 marks history: such chats count as read, are excluded by
                // ChatIsNotInFilter, and do not refresh the partner's chatTime in
                // AddPrivateChatVO.
                if (resp.ways == 1)
                {
                    chat.isHistroy = true;
                    chat.readed = true;
                }
                Util.TryAddValue(TimestampChatMaps, queryTimestamp, chat);
                // AddMessage returns early for a chat already in chatList, so a reused chat keeps
                // its place and only its fields change.
                AddMessage(chat);
            }
        }
        CalculateRoleUnReadedCount();
        CalculateUnReadChatCount();
    }

    /// <summary>
    /// Appends a chat once to the file of its own day, in the form LoadChatFromLocal reads.
    /// </summary>
    void SaveChatToLocal(ChatVO chat)
    {
        // Serialized stops the same chat from being appended again to its day file.
        if (chat.Serialized)
        {
            return;
        }
        string dir = Util.DataPath + "chat/" + RoleManager.instance.RoleId + "/";
        Directory.CreateDirectory(dir);
        // One append-only file per calendar day of chat.time, named yyyy_MM_dd under
        // chat/<RoleId>/. BinaryWriter.Write(string) stores each JSON record with a length prefix,
        // which is what BinaryReader.ReadString in LoadChatFromLocal expects.
        FileStream fs = new FileStream(dir + chat.time.ToString("yyyy_MM_dd"), FileMode.Append, FileAccess.Write, FileShare.Read);
        using (fs)
        {
            BinaryWriter bw = new BinaryWriter(fs);
            bw.Write(chat.GetJson().ToJson());
            bw.Close();
        }
        chat.Serialized = true;
    }

    /// <summary>
    /// Reads every record of the day file at chat/&lt;RoleId&gt;/yyyy_MM_dd and rebuilds ChatVO or
    /// RecordChatVO from the style field. Styles with any other option type are skipped. An
    /// exception stops the read for the rest of the file and only logs; records already added stay.
    /// </summary>
    void LoadChatFromLocal(DateTime date)
    {
        string path = Util.DataPath + "chat/" + RoleManager.instance.RoleId + "/" + date.ToString("yyyy_MM_dd");
        if (File.Exists(path))
        {
            FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read);
            using (fs)
            {
                BinaryReader bf = new BinaryReader(fs);
                try
                {
                    // PeekChar returns -1 at the end of the stream, which ends the loop.
                    while (bf.PeekChar() != -1)
                    {
                        string read = bf.ReadString();
                        JsonData json = JsonMapper.ToObject(read);

                        int style = int.Parse(json["style"].ToString());
                        ChatOptDataType optType;
                        int skinId;
                        ChatVO.GetChatSkinAndOptData(style, out optType, out skinId);
                        ChatVO chat = null;
                        switch (optType)
                        {
                            case ChatOptDataType.None:
                                chat = new ChatVO();
                                break;
                            case ChatOptDataType.Record:
                                chat = new RecordChatVO();
                                break;
                        }
                        if (chat != null)
                        {
                            chat.FormatJson(json);
                            AddMessage(chat);
                            // Set after AddMessage so a chat loaded from file is treated as
                            // already written out.
                            chat.Serialized = true;
                        }
                    }
                }
                catch (System.Exception ex)
                {
                    DebugerLog.LogError(ex.Message);
                    DebugerLog.LogError(ex.StackTrace);
                }

                bf.Close();
            }
        }
    }

    #region 聊天自动喇叭
    /// <summary>
    /// Returns the selected card for the three horn task types and 0 for any other chat type.
    /// </summary>
    public uint GetCurrentSpeakerCardId(RALSAVO.ChatType chatType)
    {
        switch (chatType)
        {
            case RALSAVO.ChatType.ChatType_Ultimate_Speaker_Task:
                return GetCurrentUltimateSpeakerCardId();
            case RALSAVO.ChatType.ChatType_Big_Speaker_Task:
                return GetCurrentBigSpeakerCardId();
            case RALSAVO.ChatType.ChatType_Small_Speaker_Task:
                return GetCurrentSmallSpeakerCardId();
        }
        return 0u;
    }

    /// <summary>
    /// Always stores the skin for this card. It also records the card as the current one for its
    /// tier: small or guild small, big or guild big, or ultimate. An item unknown to ItemReader
    /// only gets its skin saved.
    /// </summary>
    public void SaveHornSpeakerCardIdSkin(uint cardId, int skinId)
    {
        string key = "SpeakerSkin_" + RoleManager.instance.RoleId + "_" + cardId;
        PlayerPrefs.SetInt(key, skinId);
        ItemData itemData = ItemReader.instance.GetItem(cardId);
        if (itemData != null)
        {
            if (itemData.isSmallSpeaker || itemData.isLSSpeaker)
            {
                key = "SmallSpeakerCardId_" + RoleManager.instance.RoleId;
                PlayerPrefs.SetInt(key, (int)cardId);
            }
            else if (itemData.isBigSpeaker || itemData.isLBSpeaker)
            {
                key = "BigSpeakerCardId_" + RoleManager.instance.RoleId;
                PlayerPrefs.SetInt(key, (int)cardId);
            }
            else if (itemData.isUSpeaker )
            {
                key = "USpeakerCardId_" + RoleManager.instance.RoleId;
                PlayerPrefs.SetInt(key, (int)cardId);
            } 
        }
    }

    public uint GetCurrentBigSpeakerCardId()
    {
        string key = "BigSpeakerCardId_" + RoleManager.instance.RoleId;
        // The stored value falls back to BigSpeakerCardId, and the check below also replaces a
        // stored card that is neither owned nor sold.
        uint cardId = (uint)PlayerPrefs.GetInt(key, (int)BigSpeakerCardId);
        if (!ChatCardIsShow(cardId))
        {
            cardId = BigSpeakerCardId;
        }
        return cardId;
    }

    public uint GetCurrentUltimateSpeakerCardId()
    {
        string key = "USpeakerCardId_" + RoleManager.instance.RoleId;
        // Same pattern as the big speaker: a stored card with no owned count and no GoodsReader
        // entry reverts to UltimateSpeakerCardId.
        uint cardId = (uint)PlayerPrefs.GetInt(key, (int)UltimateSpeakerCardId);
        if (!ChatCardIsShow(cardId))
        {
            cardId = UltimateSpeakerCardId;
        }
        return cardId;
    }

    public uint GetCurrentSmallSpeakerCardId()
    {
        string key = "SmallSpeakerCardId_" + RoleManager.instance.RoleId;
        // Same pattern for the small tier, falling back to SmallSpeakerCardId.
        uint cardId = (uint)PlayerPrefs.GetInt(key, (int)SmallSpeakerCardId);
        if (!ChatCardIsShow(cardId))
        {
            cardId = SmallSpeakerCardId;
        }
        return cardId;
    }

    /// <summary>
    /// True when the role owns at least one of the item or when GoodsReader lists it; either keeps
    /// a stored card selectable.
    /// </summary>
    public bool ChatCardIsShow(uint itemId)
    {
        if (ItemProxy.instance.GetItemCountByItemID((int)itemId) > 0)
        {
            return true;
        }
        if (GoodsReader.instance.GetItem(itemId) != null)
        {
            return true;
        }
        return false;
    }

    public int GetHornSpeakerCardIdSkin(uint cardId)
    {
        string key = "SpeakerSkin_" + RoleManager.instance.RoleId + "_" + cardId;
        // Unset skins read as 0, which the skin-name helpers treat as no suffix.
        return PlayerPrefs.GetInt(key, 0);
    }

    /// <summary>
    /// Skin 0 is always offered. Only BigSpeakerCardId adds skins 1 through the VIP broadcast value
    /// for the role's VIP level. Example: VIP value 3 gives [0, 1, 2, 3]; a value of 0 or less, or
    /// any other card, gives [0].
    /// </summary>
    public List<int> GetSpeakerCardSkins(uint cardId)
    {
        List<int> skinIds = new List<int>();
        skinIds.Add(0);
        if (cardId == ChatManager.BigSpeakerCardId)
        {
            int vipValue = VIPReader.GetVipValue(VIPConfigType.VIP_Broadcast, RoleManager.instance.RoleVipLevel);
            for (int i = 1; i < vipValue + 1; i++)
            {
                skinIds.Add(i);
            }
        }

        return skinIds;
    }

    public string GetHornSpeakerCardIdSkinPath(uint cardId)
    {
        int skinId = GetHornSpeakerCardIdSkin(cardId);
        return GetChatSkinName(cardId, skinId);
    }

    public string GetHornMessageSkinPath(uint cardId)
    {
        int skinId = GetHornSpeakerCardIdSkin(cardId);
        return GetChatMessageSkinName(cardId, skinId);
    }

    /// <summary>
    /// Builds a resource key from the item icon's file name without extension, plus "_skinId" when
    /// the skin is not 0. Example: icon "Icon/abc.png" with skin 2 gives "ChatHornBoxS_abc_2". An
    /// item unknown to ItemReader gives the default key.
    /// </summary>
    public static string GetChatSkinName(uint chatCardItemId, int skinId)
    {
        string key = "ChatHornBoxS_default";
        ItemData itemData = ItemReader.instance.GetItem(chatCardItemId);
        if (itemData != null)
        {
            key = "ChatHornBoxS_" + Path.GetFileNameWithoutExtension(itemData.Icon);
            if (skinId != 0)
            {
                key = key + "_" + skinId;
            }
        }
        return key;
    }

    /// <summary>
    /// Same construction as GetChatSkinName with the "ChatHornBox_" prefix and its own fallback key
    /// for unknown items.
    /// </summary>
    public static string GetChatMessageSkinName(uint chatCardItemId, int skinId)
    {
        string key = "ChatHornBox_props_bill_bspk_001";
        ItemData itemData = ItemReader.instance.GetItem(chatCardItemId);
        if (itemData != null)
        {
            key = "ChatHornBox_" + Path.GetFileNameWithoutExtension(itemData.Icon);
            if (skinId != 0)
            {
                key = key + "_" + skinId;
            }
        }
        return key;
    }

    /// <summary>
    /// State shared by StartAutoHorn, the pause/resume/stop methods and the StartAutoHornC loop;
    /// count is the number already sent and totalCount the target.
    /// </summary>
    private AutoHornVO mCurrentAutoHorn = new AutoHornVO();
    /// <summary>
    /// Handle kept so StopCurrentAutoHorn can stop the loop; the loop sets it back to null when it
    /// finishes.
    /// </summary>
    private Coroutine autoHornCoroutine;
    /// <summary>
    /// Repeating the same chat type within AutoAppointmentTime seconds of the last finished run
    /// adds to totalCount and keeps count, so numbering continues. Otherwise both are reset.
    /// Example: a run ended at 5 of 5, and 300 s later the same type with count 3 gives totalCount
    /// 8, so the sends are numbered 6 to 8. A different type or a gap over 600 s restarts at 1.
    /// </summary>
    public void StartAutoHorn(string message, RALSAVO.ChatType chatType, int count)
    {
        if ((chatType == mCurrentAutoHorn.chatType) && (TimeManager.instance.GetServerSeconds() - lastAutoTime <= AutoAppointmentTime))
        {
            mCurrentAutoHorn.totalCount += count;
        }
        else
        {
            mCurrentAutoHorn.count = 0;
            mCurrentAutoHorn.totalCount = count;
        }
        mCurrentAutoHorn.message = message;
        mCurrentAutoHorn.chatType = chatType;
        mCurrentAutoHorn.pause = false;
        autoHornCoroutine = StartCoroutine(StartAutoHornC());
    }

    /// <summary>
    /// Zeroing both counters also makes the next StartAutoHorn start fresh unless it extends within
    /// the time window; stopping here does not update lastAutoTime.
    /// </summary>
    public void StopCurrentAutoHorn()
    {
        mCurrentAutoHorn.count = 0;
        mCurrentAutoHorn.totalCount = 0;
        mCurrentAutoHorn.isSending = false;
        mCurrentAutoHorn.pause = false;
        if (autoHornCoroutine != null)
        {
            StopCoroutine(autoHornCoroutine);
        }
    }

    /// <summary>
    /// The loop checks pause every frame and waits while it is set; Start hooks this to every game
    /// state change.
    /// </summary>
    public void PauseCurrentAutoHorn()
    {
        if (mCurrentAutoHorn != null)
        {
            mCurrentAutoHorn.pause = true;
        }
    }

    /// <summary>
    /// Extends the target from current progress instead of from the old total. Example: count 4 and
    /// resume with 3 gives totalCount 7. The message is replaced for the remaining sends.
    /// </summary>
    public void ResumeCurrentAutoHorn(string message, int count)
    {
        if (mCurrentAutoHorn != null)
        {
            mCurrentAutoHorn.totalCount = mCurrentAutoHorn.count + count;
            mCurrentAutoHorn.message = message;
            mCurrentAutoHorn.pause = false;
        }
    }

    /// <summary>
    /// 600 seconds, compared with the server-seconds difference since lastAutoTime.
    /// </summary>
    private static readonly int AutoAppointmentTime = 10 * 60; //10分钟内的连续聊天进行叠加次数  ，否则重新计算

    public static readonly uint SmallSpeakerCardId = 208;
    public static readonly uint BigSpeakerCardId = 201;
    public static readonly uint UltimateSpeakerCardId = 209;
    /// <summary>
    /// Server seconds at which the last auto-horn run finished; 0 until a run completes.
    /// </summary>
    float lastAutoTime = 0;
    /// <summary>
    /// Marks sending, waits two frames, then sends until count reaches totalCount, pausing while
    /// pause is set. Each send appends the running count in full-width parentheses. Example:
    /// message "hi" on the third send becomes "hi （3）". It waits SendRate seconds between sends and
    /// records lastAutoTime at the end.
    /// </summary>
    IEnumerator StartAutoHornC()
    {
        mCurrentAutoHorn.isSending = true;
        yield return null;
        yield return null;

        while (mCurrentAutoHorn.count < mCurrentAutoHorn.totalCount)
        {
            while (mCurrentAutoHorn.pause)
            {
                yield return null;
            }
            // count is increased before the send so the first message shows 1 and listeners see
            // the updated progress.
            mCurrentAutoHorn.count++;
            string message = string.Format("{0} （{1}）", mCurrentAutoHorn.message, mCurrentAutoHorn.count);
            SendChatMessageToServer(message, mCurrentAutoHorn.chatType, RALSAVO.SpeakerSourceType.Manual);
            WeakAction.Execute(OnAutoHornSendAction);
            yield return new WaitForSeconds(mCurrentAutoHorn.SendRate);
        }
        mCurrentAutoHorn.isSending = false;
        autoHornCoroutine = null;
        lastAutoTime = TimeManager.instance.GetServerSeconds();
    }
    #endregion
    void LoginComplete()
    {
    }



    void Start()
    {
        WeakAction.Add(RoleManager.instance.OnRoleLoginAction, LoginComplete);
        // Any game state change pauses a running auto horn; nothing in the shown code resumes it,
        // which is left to ResumeCurrentAutoHorn callers.
        WeakAction.Add<GameState, GameState>(GameManager.instance.GameStateChangeAction, (GameState oldState, GameState newstate) =>
        {
            PauseCurrentAutoHorn();
        });
    }

    /// <summary>
    /// StopAllCoroutines also ends pending network waits and the daily stamina refresh timer, so
    /// LoadChat and LoadMail have to run again to restore them.
    /// </summary>
    public void Clear()
    {
        ClearChat();
        ClearMail();
        SendStaminaRecordsFromOtherDic.Clear();
        SendStaminaRecordsDic.Clear();
        StopAllCoroutines();
        StopCurrentAutoHorn();
    }

    public void ClearChat()
    {
        // Drops chats from every index without raising OnRemoveMessageAction; the privateChatRoles
        // entries are kept.
        _records.Clear();
        TimestampChatMaps.Clear();
        //clear the member list such that the member will be lost if relogined
        chatList.Clear();
        ChatDic.Clear();
        privateChatList.Clear();
    }

    public void ClearMail()
    {
        mailList.Clear();
        MailDic.Clear();
    }

    public ChatVO[] GetAllChats(int maxChats = 50)
    {
        return chatList.ToArray();
    }

    /// <summary>
    /// System mail uses the KIKI NPC photo, guild mail builds the icon path from the sender id, and
    /// every other mail type uses the fixed photo path.
    /// </summary>
    public string GetMailIcon(MailVO mail)
    {
        if (mail.mailDetail.mailType == MailType.MailType_System)
        {
            SystemNPC npc = FriendManager.instance.GetNPC(SystemNPC.NPCType.KIKI);
            return npc.PhotoIcon;
        }
        if (mail.mailDetail.mailType == MailType.MailType_Guild)
        {
            return "Icon/guild/" + mail.mailDetail.nFromID;
        }
        return "Icon/photo/0";
    }

    /// <summary>
    /// Sorts mailList in place: unread before read, then earlier nDeleteTime first, then later
    /// nSendTime first. Example: two unread mails with equal delete times put the one sent most
    /// recently first.
    /// </summary>
    public MailVO[] GetAllMails()
    {
        mailList.Sort((MailVO m1, MailVO m2) =>
        {
            int sub = 0;
            if (m1.readed && !m2.readed)
            {
                sub = 1;
            }
            else if (!m1.readed && m2.readed)
            {
                sub = -1;
            }
            if (sub == 0)
            {
                sub = m1.mailDetail.nDeleteTime - m2.mailDetail.nDeleteTime;
            }
            if (sub == 0)
            {
                sub = m2.mailDetail.nSendTime - m1.mailDetail.nSendTime;
            }
            return sub;
        });
        return mailList.ToArray();
    }

    public IEnumerator LoadMail()
    {
        PDBGetMailListReq req = new PDBGetMailListReq();
        req.nRoleID = RoleManager.instance.RoleId;
        // Sends the ids already held in MailDic together with the request.
        req.arrMailID.AddRange(MailDic.Keys);
        var net = new WaitForResp<PDBGetMailListReq, PDBGetMailListResp>(req);
        yield return StartCoroutine(net);
        if (net.error == null)
        {
            PDBGetMailListResp(net.resp);
            yield return 1;
        }
    }

    /// <summary>
    /// A reply with a non-zero nErrorCode changes nothing. Otherwise each detail becomes a new
    /// MailVO, and any older entry with the same id is removed from mailList first, so the list
    /// holds one entry per id.
    /// </summary>
    void PDBGetMailListResp(RALSAVO.PDBGetMailListResp resp)
    {
        if (resp.nErrorCode == 0)
        {
            foreach (MailDetail detail in resp.arrMailList)
            {
                MailVO mail = new MailVO();
                mail.mailDetail = detail;
                if (MailDic.ContainsKey(detail.nMailID))
                {
                    mailList.Remove(MailDic[detail.nMailID]);
                }
                mailList.Add(mail);
                Util.TryAddValue(MailDic, detail.nMailID, mail);
            }
            CalculateUnReadMailCount();
            WeakAction.Execute(OnMailChangedAction);
        }
    }

    /// <summary>
    /// Resets the sent set before the request, so until the reply arrives CanSendStamina falls back
    /// to the remaining count alone. On success it loads who was already sent to and both remaining
    /// counts, then schedules the next daily reload. A failed request schedules nothing, which ends
    /// the refresh cycle.
    /// </summary>
    IEnumerator LoadStaminaRecordNet()
    {
        SendStaminaRecordsDic = new Dictionary<long, bool>();
        var net = new WaitForResp<RLSGetStaminaRecordReq, RLSGetStaminaRecordResp>(new RLSGetStaminaRecordReq()
        {
            roleID = RoleManager.instance.RoleId
        });
        yield return StartCoroutine(net);
        if (net.error == null)
        {
            foreach (long roleId in net.resp.friendID)
            {
                Util.TryAddValue(SendStaminaRecordsDic, roleId, true);
            }
            mReceiveStaminaCount = net.resp.nRemainReceiveCnt;
            mSendStaminaCount = net.resp.nRemainSendCnt;
            // null tells listeners that counts or sent flags changed rather than a single received
            // record.
            WeakAction.Execute<SendStaminaRecordVO>(OnSendStaminaUpdateAciton, null);
            CalculateUnReadMailCount();

            StartCoroutine(RefrushSendStaminaRecord());
        }
    }

    /// <summary>
    /// 下一天0点清零
    /// </summary>
    IEnumerator RefrushSendStaminaRecord()
    {
        // Waits until ten seconds past the next server midnight and reloads. Example: at 23:59:00
        // the target is 00:00:10, giving a 70 second delay. The reload schedules the next wait,
        // which keeps the cycle going.
        DateTime now = TimeManager.instance.GetServerTime();
        DateTime refrushTime = new DateTime(now.Year, now.Month, now.Day).AddDays(1).AddSeconds(10);
        TimeSpan ts = refrushTime - now;
        float delayTime = (float)ts.TotalSeconds;
        yield return StartCoroutine(new WaitForRealSecends(delayTime));
        yield return StartCoroutine(LoadStaminaRecordNet());
    }

    /// <summary>
    /// Placeholder remaining counts until LoadStaminaRecordNet stores the server's values.
    /// </summary>
    int mReceiveStaminaCount = 20;
    public int ReceiveStaminaCount
    {
        get
        {
            return mReceiveStaminaCount;
        }
    }
    int mSendStaminaCount = 20;
    public int SendStaminaCount
    {
        get
        {
            return mSendStaminaCount;
        }
    }


    /// <summary>
    /// An entry for the role means it was already sent to, which gives false; otherwise the answer
    /// depends only on remaining send count.
    /// </summary>
    public bool CanSendStamina(long roleId)
    {
        if (SendStaminaRecordsDic.ContainsKey(roleId))
        {
            return !SendStaminaRecordsDic[roleId];
        }
        return SendStaminaCount > 0;
    }

    /// <summary>
    /// Needs both a remaining receive count and an unclaimed gift from that role; a role with no
    /// gift record gives false.
    /// </summary>
    public bool CanReceiveStamina(long roleId)
    {
        if (ReceiveStaminaCount <= 0)
        {
            return false;
        }
        if (SendStaminaRecordsFromOtherDic.ContainsKey(roleId))
        {
            return !SendStaminaRecordsFromOtherDic[roleId].got;
        }
        return false;
    }

    /// <summary>
    /// True when at least one gift is claimable and the remaining count is above zero.
    /// </summary>
    public bool HasReceiveStamina()
    {
        if (ReceiveStaminaCount <= 0)
        {
            return false;
        }
        foreach (var item in SendStaminaRecordsFromOtherDic)
        {
            if (CanReceiveStamina(item.Key))
            {
                return true;
            }
        }
        return false;
    }

    public void ReceiveStamina(long roleId)
    {
        if (CanReceiveStamina(roleId))
        {
            StartCoroutine(ReceiveStaminaNet(roleId));
        }
    }

    /// <summary>
    /// Claims the amount stored in the gift record. Only a successful reply lowers the remaining
    /// count and marks the gift as got, and the refresh then updates the stamina red point.
    /// </summary>
    IEnumerator ReceiveStaminaNet(long roleId)
    {
        SendStaminaRecordVO record;
        if (SendStaminaRecordsFromOtherDic.TryGetValue(roleId, out record))
        {
            var net = new WaitForResp<RLSReceiveStaminaReq, RLSReceiveStaminaResp>(new RLSReceiveStaminaReq()
            {
                senderID = roleId,
                staminaCount = (long)record.Stamina
            });
            yield return StartCoroutine(net);
            if (net.error == null)
            {
                mReceiveStaminaCount--;
                record.got = true;
                CalculateUnReadMailCount();
                WeakAction.Execute<SendStaminaRecordVO>(OnSendStaminaUpdateAciton, record);
            }
        }
    }

    public void SendStamina(long roleId)
    {
        if (CanSendStamina(roleId))
        {
            StartCoroutine(SendStaminaNet(roleId));
        }
    }

    /// <summary>
    /// The local sent flag and count change only after the server reply, so several requests
    /// started before replies arrive all pass CanSendStamina.
    /// </summary>
    IEnumerator SendStaminaNet(long roleId)
    {
        var net = new WaitForResp<RLSSendStaminaReq, RLSSendStaminaResp>(new RLSSendStaminaReq()
        {
            roleID = RoleManager.instance.RoleId,
            friendID = roleId
        });
        yield return StartCoroutine(net);
        if (net.error == null)
        {
            Util.TryAddValue(SendStaminaRecordsDic, roleId, true);
            mSendStaminaCount--;
            WeakAction.Execute<SendStaminaRecordVO>(OnSendStaminaUpdateAciton, null);
            MessageBoxManager.instance.ShowMessage(StringTableReader.instance.GetItem("SendStaminaSuccess"));
        }
    }

    /// <summary>
    /// Sends back to gifters who can still be sent to. The local counter limits how many requests
    /// start because mSendStaminaCount only drops when replies arrive. Example: with 2 sends left
    /// and 5 eligible gifters, 2 requests start.
    /// </summary>
    public void RebateAllStamina()
    {
        int count = 0;
        foreach (var item in SendStaminaRecordsFromOtherDic)
        {
            if (count >= mSendStaminaCount)
            {
                break;
            }
            if (CanSendStamina(item.Key))
            {
                StartCoroutine(SendStaminaNet(item.Key));
                count++;
            }
        }
    }

    public bool HasRebateStamina()
    {
        if (SendStaminaCount <= 0)
        {
            return false;
        }
        foreach (var item in SendStaminaRecordsFromOtherDic)
        {
            if (CanSendStamina(item.Key))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Same capped loop for claiming; it checks only the got flag because the remaining count is
    /// enforced by the counter.
    /// </summary>
    public void ReceiveAllStamina()
    {
        int count = 0;
        foreach (var item in SendStaminaRecordsFromOtherDic)
        {
            if (count >= mReceiveStaminaCount)
            {
                break;
            }
            if (!item.Value.got)
            {
                StartCoroutine(ReceiveStaminaNet(item.Key));
                count++;
            }
        }
    }

    /// <summary>
    /// Unclaimed gifts first, then larger Stamina first, then newer time first.
    /// </summary>
    public SendStaminaRecordVO[] GetAllSendStaminaRecords()
    {
        List<SendStaminaRecordVO> records = new List<SendStaminaRecordVO>();
        records.AddRange(SendStaminaRecordsFromOtherDic.Values);
        records.Sort((SendStaminaRecordVO s1, SendStaminaRecordVO s2) =>
        {
            int sub = 0;
            if (s1.got && !s2.got)
            {
                sub = 1;
            }
            else if (!s1.got && s2.got)
            {
                sub = -1;
            }
            if (sub == 0)
            {
                sub = s2.Stamina - s1.Stamina;
            }
            if (sub == 0)
            {
                sub = s2.time.CompareTo(s1.time);
            }
            return sub;
        });
        return records.ToArray();
    }


    public void ClearRecordCache()
    {
        // Clears the voice cache folder that PlayWebRecord fills in its download branch.
        string path = Util.DataPath + "record";
        FileUtils.clearFolder(path);
    }

    public void PlayRecord(RecordChatVO chatvo)
    {
        StartCoroutine(PlayWebRecord(chatvo));
    }

    /// <summary>
    /// Only chats indexed in ChatDic that are RecordChatVO are played; any other id is ignored.
    /// </summary>
    public void PlayRecord(int chatId)
    {
        ChatVO chat = GetChatVO(chatId);
        if (chat != null && chat is RecordChatVO)
        {
            PlayRecord((RecordChatVO)chat);
        }
    }

    /// <summary>
    /// recordLoading blocks a second download of the same chat while one is in progress. The
    /// WaitForCOS branch fetches by guid and plays the file it returns. The other branch plays a
    /// cached record/&lt;guid&gt; file, or downloads it from ChatRecordDownloadUrl, stores it and
    /// plays it. A failed download shows a fixed expiry message.
    /// </summary>
    IEnumerator PlayWebRecord(RecordChatVO chatvo)
    {
        if (chatvo.recordLoading)
        {
            yield break;
        }
        if (SDKManager.IsSupportQCloud())
        {
            COSData COSdata = new COSData();
            COSdata.type = COS.OPType.load;
            COSdata.fileId = chatvo.guid;
            COSdata.fileUrl = String.Empty;
            WaitForCOS wfcs = new WaitForCOS(COSdata);
            chatvo.recordLoading = true;
            yield return StartCoroutine(wfcs);
            chatvo.recordLoading = false;
            if (!String.IsNullOrEmpty(wfcs.Error))
            {
                if (!String.IsNullOrEmpty(wfcs.ErrorMsg))
                {
                    MessageBoxManager.instance.ShowMessage(wfcs.ErrorMsg);
                }
                yield break;
            }
            byte[] record = File.ReadAllBytes(wfcs.FilePath);
            if (record != null)
            {
                AudioManager.instance.Play(MicroPhoneRecordManager.instance.GetRecordClip(record), transform);
            }
        }
        else
        {
            string recordDir = Util.DataPath + "record/";
            string recordPath = recordDir + chatvo.guid;
            // Stops for an empty guid or a guid that resolves outside record/. Example: "abc"
            // stays inside, while "../x" leaves the folder and is rejected.
            if (String.IsNullOrEmpty(chatvo.guid) || !IsPathInsideFolder(recordDir, recordPath))
            {
                yield break;
            }
            if (File.Exists(recordPath))
            {
                byte[] record = File.ReadAllBytes(recordPath);
                AudioManager.instance.Play(MicroPhoneRecordManager.instance.GetRecordClip(record), transform);
            }
            else
            {
                chatvo.recordLoading = true;
                WWW www = new WWW(Const.ChatRecordDownloadUrl + chatvo.guid);
                yield return www;
                if (String.IsNullOrEmpty(www.error))
                {
                    string dir = Path.GetDirectoryName(recordPath);
                    if (!Directory.Exists(dir))
                    {
                        Directory.CreateDirectory(dir);
                    }
                    // A file that appeared during the download is replaced rather than written
                    // over in place.
                    if (File.Exists(recordPath))
                    {
                        File.Delete(recordPath);
                    }
                    File.WriteAllBytes(recordPath, www.bytes);
                    byte[] record = www.bytes;
                    AudioManager.instance.Play(MicroPhoneRecordManager.instance.GetRecordClip(record), transform);
                }
                else
                {
                    MessageBoxManager.instance.ShowMessage("你的语音已经过期");
                }
                chatvo.recordLoading = false;
            }
        }

    }

    /// <summary>
    /// Resolves both paths, gives the root exactly one trailing separator and requires the path to
    /// start with it and be longer. Example: base "/d/record/" accepts "/d/record/abc". It rejects
    /// "/d/record/../x", the folder itself, and the sibling "/d/recordX/a", which the separator
    /// keeps from matching by prefix. Any exception from GetFullPath gives false.
    /// </summary>
    private static bool IsPathInsideFolder(string baseDir, string path)
    {
        try
        {
            string root = Path.GetFullPath(baseDir).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string full = Path.GetFullPath(path);
            return full.StartsWith(root, StringComparison.Ordinal) && full.Length > root.Length;
        }
        catch (Exception)
        {
            return false;
        }
    }

    public void LoadPlayerHistroyChat(long roleId)
    {
        StartCoroutine(LoadPlayerChat(roleId));
    }

    /// <summary>
    /// Finds the oldest non-zero timestamp held for this conversation and sends it in a ways = 1
    /// request; with no timestamped chats it sends int.MaxValue. The reply goes through
    /// CHSGetMsgResp, which flags the results as history.
    /// </summary>
    IEnumerator LoadPlayerChat(long roleId)
    {
        // 请求聊天
        ChatVO[] chats = GetPrivateChatList(roleId);
        int timestamp = int.MaxValue;
        foreach (ChatVO chat in chats)
        {
            if (chat.timestamp != 0 && chat.timestamp < timestamp)
            {
                timestamp = chat.timestamp;
            }
        }
        var net = new WaitForResp<CHSGetMsgReq, CHSGetMsgResp>(new CHSGetMsgReq()
        {
            ways = 1,
            chatID = roleId,
            roleID = RoleManager.instance.RoleId,
            timestamp = timestamp
        });
        yield return StartCoroutine(net);
        if (net.error == null)
        {
            // now is no chat response fun so use broadcast back the data
            CHSGetMsgResp(net.resp);
        }
    }

    /// <summary>
    /// Counts every unread chat in the conversation, including ones the local role sent.
    /// </summary>
    public int GetUnReadChatCount(long roleId)
    {
        int count = 0;
        ChatVO[] chats = GetPrivateChatList(roleId);
        foreach (ChatVO chat in chats)
        {
            if (!chat.readed)
            {
                count++;
            }
        }
        return count;
    }

    /// <summary>
    /// Counts unread private chats from others across chatList; this drives the chat red point.
    /// </summary>
    public int GetUnReadChatCount()
    {
        int count = 0;
        foreach (ChatVO chat in chatList)
        {
            if (chat.isPrivate && !chat.readed && chat.RoleId != RoleManager.instance.RoleId)
            {
                count = count + 1;
            }
        }
        return count;
    }

    public void ReadMessage(long roleId)
    {
        // A server read request is sent only when the cached unread count is positive.
        if (privateChatRoles.ContainsKey(roleId))
        {
            PrivateChatRoleVO role = privateChatRoles[roleId];
            if (role.unReadMessageCount > 0)
            {
                StartCoroutine(ReadMessageNet(roleId));
            }
        }
    }

    public void ReadMessage()
    {
        if (GetUnReadChatCount() >= 0)
        {
            // Role id 0 makes ReadMessageNet mark every chat in chatList as read once the reply
            // arrives.
            StartCoroutine(ReadMessageNet(0));
        }
    }

    public IEnumerator LoadMailDetail(MailVO mailvo)
    {
        // Only mails whose detail is not flagged read are fetched; the server's detail replaces
        // the local one.
        if (!mailvo.mailDetail.bBeRead)
        {
            var net = new WaitForResp<PDBGetMailDetailReq, PDBGetMailDetailResp>(new PDBGetMailDetailReq()
            {
                nMailID = mailvo.mailDetail.nMailID,
                nRoleID = RoleManager.instance.RoleId,
            }, true);
            yield return StartCoroutine(net);
            if (net.error == null)
            {
                PDBGetMailDetailResp resp = net.resp;
                mailvo.mailDetail = resp.stMailDetail;
                CalculateUnReadMailCount();
                WeakAction.Execute(OnMailChangedAction);
                yield break;
            }
        }
    }



    /// <summary>
    /// Removes the conversation's chats through RemoveChat, so a removal event is raised for each,
    /// and drops its list. It then clears timestamp keys for both directions between this role and
    /// the local role, so reloaded history builds new ChatVOs.
    /// </summary>
    public void ClearMessage(long roleId)
    {
        if (privateChatList.ContainsKey(roleId))
        {
            List<ChatVO> chats = privateChatList[roleId];
            RemoveChat(chats);
            privateChatList.Remove(roleId);
            // Keys are copied first because removing from a Dictionary while enumerating it
            // throws.
            List<ChatTimeStamp> removeKeys = new List<ChatTimeStamp>();
            removeKeys.AddRange(TimestampChatMaps.Keys);
            // 私聊则删除双向
            foreach (ChatTimeStamp timestamp in removeKeys)
            {
                if ((timestamp.RoleId == roleId && timestamp.DestRoleId == RoleManager.instance.RoleId)
                    || (timestamp.RoleId == RoleManager.instance.RoleId && timestamp.DestRoleId == roleId))
                {
                    if (TimestampChatMaps.ContainsKey(timestamp))
                    {
                        TimestampChatMaps.Remove(timestamp);
                    }
                }
            }
        }
        // 清空后直接标记为已读
        new WaitForResp<CHSReadMsgReq, CHSReadMsgResp>(new CHSReadMsgReq()
        {
            roleID = RoleManager.instance.RoleId,
            chatID = roleId,
            ways = 1,
        });
    }



    /// <summary>
    /// Removes only the ids the server reports as deleted; DeleteMails then reloads the list.
    /// </summary>
    public IEnumerator DeleteMail(long mailId)
    {
        var net = new WaitForResp<PDBDeleteMailReq, PDBDeleteMailResp>(new PDBDeleteMailReq()
        {
            nMailID = mailId,
            nRoleID = RoleManager.instance.RoleId,
        });
        yield return StartCoroutine(net);
        if (net.error == null)
        {
            DeleteMails(net.resp.arrSuccMailID.ToArray());
            yield break;
        }
    }

    /// <summary>
    /// Requests every claimable mail with nMailID 0. A non-zero error code shows the bag-full
    /// message but the successful ids are still processed. Their attachments are gathered into one
    /// reward view and cleared locally, and the mails are flagged read. The unread count is
    /// recomputed even when the request fails.
    /// </summary>
    public IEnumerator ReceiveAllMail(MailType mailType)
    {
        var net = new WaitForResp<PDBReceiveMailReq, PDBReceiveMailResp>(new PDBReceiveMailReq()
        {
            nRoleID = RoleManager.instance.RoleId,
            nMailID = 0,
        }, true);
        yield return StartCoroutine(net);
        if (net.error == null)
        {
            if (net.resp.nErrorCode != 0)
            {
                MessageBoxManager.instance.ShowMessage(StringTableReader.instance.GetItem("bag_full"));
            }
            Dictionary<long, MailVO> mailDic = new Dictionary<long, MailVO>();
            foreach (MailVO mail in mailList)
            {
                if (mail.mailDetail != null)
                {
                    mailDic.Add(mail.mailDetail.nMailID, mail);
                }
            }
            List<ItemBase> list = new List<ItemBase>();
            foreach (long mailId in net.resp.arrSuccMailID)
            {
                if (mailDic.ContainsKey(mailId))
                {
                    MailVO mail = mailDic[mailId];
                    if (mail.mailDetail != null)
                    {
                        list.AddRange(mail.mailDetail.arrItemBase);
                        mail.mailDetail.arrItemBase.Clear();
                    }
                    mail.mailDetail.bBeRead = true;
                }
            }
            if (list.Count > 0)
            {
                StartCoroutine(LuckyDrawMngProxy.instance.ShowRewardView(list));
            }
        }
        CalculateUnReadMailCount();
    }

    /// <summary>
    /// Fetches the detail first when it is missing and gives up if it is still absent. On success
    /// it shows the attachments, clears them and flags the mail read.
    /// </summary>
    public IEnumerator ReceiveMail(MailVO mailvo)
    {
        if (mailvo.mailDetail == null)
        {
            yield return StartCoroutine(LoadMailDetail(mailvo));
        }
        if (mailvo.mailDetail == null)
        {
            yield break;
        }
        var net = new WaitForResp<PDBReceiveMailReq, PDBReceiveMailResp>(new PDBReceiveMailReq()
        {
            nRoleID = RoleManager.instance.RoleId,
            nMailID = mailvo.mailDetail.nMailID,
        }, true);
        yield return StartCoroutine(net);
        if (net.error == null && net.resp.nErrorCode == 0 && mailvo.mailDetail != null)
        {
            List<ItemBase> list = new List<ItemBase>();
            list.AddRange(mailvo.mailDetail.arrItemBase);
            if (list.Count > 0)
            {
                StartCoroutine(LuckyDrawMngProxy.instance.ShowRewardView(list));
            }
            mailvo.mailDetail.arrItemBase.Clear();
            mailvo.mailDetail.bBeRead = true;
        }
        CalculateUnReadMailCount();
    }

    /// <summary>
    /// Counts unread mails for two red points, then counts unclaimed stamina gifts capped at the
    /// remaining receive count. Example: 5 unclaimed gifts with 3 claims left shows 3.
    /// </summary>
    void CalculateUnReadMailCount()
    {
        // 必定有多少封未读信件
        int unReadCount = 0;
        foreach (MailVO mail in mailList)
        {
            if (!mail.readed)
            {
                unReadCount++;
            }
        }
        RedpointProxy.instance.SetPointInfo(2, unReadCount);
        RedpointProxy.instance.SetPointInfo(30, unReadCount);
        // 体力 统计可以领取的
        int unReadStamina = 0;
        foreach (var item in SendStaminaRecordsFromOtherDic)
        {
            if (!item.Value.got)
            {
                unReadStamina++;
            }
        }
        if (unReadStamina >= ReceiveStaminaCount)
        {
            unReadStamina = ReceiveStaminaCount;
        }
        RedpointProxy.instance.SetPointInfo(21, unReadStamina);
    }
    void CalculateUnReadChatCount()
    {
        int unReadCount = 0;
        unReadCount = GetUnReadChatCount();
        RedpointProxy.instance.SetPointInfo(3, unReadCount);
    }

    /// <summary>
    /// With a non-zero role id it marks the reply's conversation read; with 0 it marks every chat
    /// in chatList read. Counts are recomputed only when at least one flag changed.
    /// </summary>
    IEnumerator ReadMessageNet(long roleId)
    {
        var net = new WaitForResp<CHSReadMsgReq, CHSReadMsgResp>(new CHSReadMsgReq()
        {
            roleID = RoleManager.instance.RoleId,
            chatID = roleId,
        });
        yield return StartCoroutine(net);
        if (net.error == null)
        {
            CHSReadMsgResp resp = net.resp;
            bool changed = false;
            if (roleId != 0)
            {
                ChatVO[] chats = GetPrivateChatList(resp.chatID);
                foreach (ChatVO chat in chats)
                {
                    if (!chat.readed)
                    {
                        chat.readed = true;
                        changed = true;
                    }
                }
            }
            else
            {
                // 玩家的会话应该就是0
                foreach (ChatVO chat in chatList)
                {
                    if (!chat.readed)
                    {
                        chat.readed = true;
                        changed = true;
                    }
                }
            }
            if (changed)
            {
                CalculateRoleUnReadedCount(roleId);
                CalculateUnReadChatCount();
            }
        }
    }

    public ChatVO GetChatVO(int chatId)
    {
        if (ChatDic.ContainsKey(chatId))
        {
            return ChatDic[chatId];
        }
        return null;
    }

    /// <summary>
    /// Only ChatDic and chatList are updated; the chat stays in privateChatList and
    /// TimestampChatMaps.
    /// </summary>
    public void RemoveChat(ChatVO chat)
    {
        if (ChatDic.ContainsKey(chat.ChatId))
        {
            chatList.Remove(chat);
            ChatDic.Remove(chat.ChatId);
            WeakAction.Execute<ChatVO>(OnRemoveMessageAction, chat);
        }
    }

    public void RemoveChat(List<ChatVO> chats)
    {
        foreach (ChatVO chat in chats)
        {
            RemoveChat(chat);
        }
    }

    /// <summary>
    /// Returns a copy so callers cannot change the stored list; a missing role gets an empty list
    /// stored as a side effect.
    /// </summary>
    public ChatVO[] GetPrivateChatList(long roleId)
    {
        List<ChatVO> list;
        if (!privateChatList.TryGetValue(roleId, out list))
        {
            list = new List<ChatVO>();
            privateChatList.Add(roleId, list);
        }
        return list.ToArray();
    }

    public ChatVO[] GetAllSystemChatList()
    {
        List<ChatVO> list = new List<ChatVO>();
        foreach (ChatVO chat in chatList)
        {
            if (chat.isSystem)
            {
                list.Add(chat);
            }
        }
        return list.ToArray();
    }

    /// <summary>
    /// The conversation key is the other party: the sender for incoming chats and DestId for
    /// outgoing ones. Example: with local role 10, a chat from 20 to 10 and one from 10 to 20 both
    /// go under 20. The list is re-sorted by timestamp, the role updated and saved, and the chat
    /// appended to its day file unless it is a QuestionChatVO.
    /// </summary>
    void AddPrivateChatVO(ChatVO chatvo)
    {
        List<ChatVO> list;
        long roleId = chatvo.RoleId == RoleManager.instance.RoleId ? chatvo.DestId : chatvo.RoleId;
        ChatTimeStamp queryTimestamp = new ChatTimeStamp()
        {
            RoleId = chatvo.RoleId,
            DestRoleId = chatvo.DestId,
            time = chatvo.timestamp,
        };
        Util.TryAddValue(TimestampChatMaps, queryTimestamp, chatvo);

        if (!privateChatList.TryGetValue(roleId, out list))
        {
            list = new List<ChatVO>();
            privateChatList.Add(roleId, list);
        }
        list.Add(chatvo);
        list.Sort((ChatVO x, ChatVO y) =>
        {
            return x.timestamp - y.timestamp;
        });
        SetPrivateRole(roleId, false, true, !chatvo.isHistroy);

        if (!(chatvo is QuestionChatVO))
        {
            SaveChatToLocal(chatvo);
        }
    }

    public void AddSystemMessage(string message)
    {
        ChatVO chat = new ChatVO();
        chat.type = ChatType.System;
        chat.message = message;
        // Uses the current server time, so the message sorts after chats already received.
        chat.timestamp = TimeManager.instance.GetServerSeconds();

        AddMessage(chat);
    }

    /// <summary>
    /// Returns the new ChatId so the caller can find the chat again through GetChatVO.
    /// </summary>
    public int AddQuesionChat(string style, object data, long fromRoleId)
    {
        QuestionChatVO chat = new QuestionChatVO();
        chat.chatType = RALSAVO.ChatType.ChatType_RoleChat;

        chat.stylex = style;
        chat.data = data;
        chat.RoleId = fromRoleId;
        chat.timestamp = TimeManager.instance.GetServerSeconds();
        AddMessage(chat);
        return chat.ChatId;
    }

    /// <summary>
    /// Chats from blacklisted senders and chats already in chatList are dropped before any indexing
    /// or notification.
    /// </summary>
    public void AddMessage(ChatVO chatvo)
    {
        // 黑名单不收显示消息
        if (FriendManager.instance.isBlankList(chatvo.RoleId))
        {
            return;
        }
        if (chatList.Contains(chatvo))
        {
            return;
        }
        LoadChatRoleInfo(chatvo);
    }

    /// <summary>
    /// The order matters: the chat is indexed, private chats are filed and saved, line breaks are
    /// stripped, listeners are told, unread counts refresh, chatList is re-sorted, and non-private
    /// filters are trimmed.
    /// </summary>
    void LoadChatRoleInfo(ChatVO chatvo)
    {
        if (chatvo.isSystem)
        {
            // 聊天默认系统头像
            chatvo.RolePhoto = FriendManager.instance.GetNPC(SystemNPC.NPCType.SystemMessage).PhotoIcon;
        }

        if (!chatList.Contains(chatvo))
        {
            chatList.Add(chatvo);
        }
        Util.TryAddValue(ChatDic, chatvo.ChatId, chatvo);
        if (chatvo.isPrivate)
        {
            AddPrivateChatVO(chatvo);
        }
        if (!String.IsNullOrEmpty(chatvo.message))
        {
            // Removes every CR and LF so a message always shows on one line; this happens before
            // listeners see the chat.
            chatvo.message = chatvo.message.Replace("\r", String.Empty).Replace("\n", String.Empty);
        }

        WeakAction.Execute<ChatVO>(OnGotNewMessageAction, chatvo);
        if (!chatvo.readed)
        {
            CalculateUnReadChatCount();
        }
        // 刷一遍信息
        chatList.Sort((ChatVO x, ChatVO y) =>
        {
            int sub = 0;
            sub = x.timestamp - y.timestamp;
            if (sub == 0)
            {
                sub = x.ChatId - y.ChatId;
            }
            return sub;
        });
        // Keeps at most 30 non-private chats per chatFilter, counting from the newest. Example: a
        // 31st system chat removes the oldest system chat. The walk uses a copy because RemoveChat
        // changes chatList.
        if (!chatvo.isPrivate)
        {
            int count = 0;
            List<ChatVO> lastChats = new List<ChatVO>();
            lastChats.AddRange(chatList);
            for (int i = lastChats.Count - 1; i >= 0; --i)
            {
                ChatVO chat = lastChats[i];
                if (chat.chatFilter == chatvo.chatFilter)
                {
                    count++;
                    if (count > 30)
                    {
                        RemoveChat(chat);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Local echo of the player's own text, stamped with the server time and marked read so it adds
    /// nothing to unread counts.
    /// </summary>
    public void AddMessage(string message)
    {
        ChatVO chatvo = new ChatVO();
        chatvo.RoleName = LanguageManager.Get("Me");
        chatvo.RoleId = RoleManager.instance.RoleId;
        chatvo.timestamp = TimeManager.instance.GetServerSeconds();
        chatvo.message = message;
        chatvo.readed = true;
        AddMessage(chatvo);
    }

    /// <summary>
    /// On success records the sent text for GetLastChatMessage unless chatOpt is 1, which the voice
    /// path sets. Duplicates are skipped, the list is cut to the five newest and the recall index
    /// resets. The three other overloads follow the same steps.
    /// </summary>
    IEnumerator SendChatMessage(CHSCenterMultiCastChatReq req)
    {
        req.roleID = RoleManager.instance.RoleId;
        var net0 = new WaitForResp<CHSCenterMultiCastChatReq, CHSCenterMultiCastChatResp>(req);
        yield return StartCoroutine(net0);
        if (net0.error == null)
        {
            if (req.chatOpt != 1)
            {
                if (!mLastChatMessages.Contains(req.content))
                {
                    mLastChatMessages.Add(req.content);
                    while (mLastChatMessages.Count > 5)
                    {
                        mLastChatMessages.RemoveAt(0);
                    }
                }
                lastMessageIndex = 0;
            }
        }
    }

    IEnumerator SendChatMessage(CHSCenterBroadCastChatReq req)
    {
        req.roleID = RoleManager.instance.RoleId;
        var net0 = new WaitForResp<CHSCenterBroadCastChatReq, CHSCenterBroadCastChatResp>(req);
        yield return StartCoroutine(net0);
        if (net0.error == null)
        {
            if (req.OptData != 1)
            {
                if (!mLastChatMessages.Contains(req.content))
                {
                    mLastChatMessages.Add(req.content);
                    while (mLastChatMessages.Count > 5)
                    {
                        mLastChatMessages.RemoveAt(0);
                    }
                }
                lastMessageIndex = 0;
            }

        }
    }

    IEnumerator SendChatMessage(CHSBroadCastChatReq req)
    {
        req.roleID = RoleManager.instance.RoleId;
        var net0 = new WaitForResp<CHSBroadCastChatReq, CHSBroadCastChatResp>(req);
        yield return StartCoroutine(net0);
        if (net0.error == null)
        {
            if (req.OptData != 1)
            {
                if (!mLastChatMessages.Contains(req.content))
                {
                    mLastChatMessages.Add(req.content);
                    while (mLastChatMessages.Count > 5)
                    {
                        mLastChatMessages.RemoveAt(0);
                    }
                }
                lastMessageIndex = 0;
            }
        }
    }

    IEnumerator SendChatMessage(CHSMultiCastChatReq req)
    {
        req.roleID = RoleManager.instance.RoleId;
        var net0 = new WaitForResp<CHSMultiCastChatReq, CHSMultiCastChatResp>(req);
        yield return StartCoroutine(net0);
        if (net0.error == null)
        {
            if (req.chatOpt != 1)
            {
                if (!mLastChatMessages.Contains(req.content))
                {
                    mLastChatMessages.Add(req.content);
                    while (mLastChatMessages.Count > 5)
                    {
                        mLastChatMessages.RemoveAt(0);
                    }
                }
                lastMessageIndex = 0;
            }
        }
    }

    /// <summary>
    /// Multipart form with the role id and the voice bytes under the "file" field.
    /// </summary>
    WWW GetUploadRecordWWW(byte[] datas)
    {
        WWWForm form = new WWWForm();
        form.AddField("RoleId", RoleManager.instance.RoleId.ToString());
        form.AddBinaryData("file", datas, "xxx.voice", "voice");
        return new WWW(Const.ChatRecordUploadUrl, form);
    }

    /// <summary>
    /// On an HTTP success it parses the JSON reply and, when "success" reads "0", stores its "msg"
    /// value as the record id. Any other outcome leaves msg.data empty, which makes
    /// SendChatMessageToServerC stop.
    /// </summary>
    IEnumerator UploadRecord(byte[] datas, int time, RefData<String> msg)
    {
        WWW www = GetUploadRecordWWW(datas);
        yield return www;
        if (String.IsNullOrEmpty(www.error))
        {
            DebugerLog.Log(www.text);
            JsonData json = JsonMapper.ToObject(www.text);
            if (json["success"].ToString() == 0.ToString())
            {
                msg.data = json["msg"].ToString();
            }
        }
        else
        {
            MessageBoxManager.instance.ShowMessage(www.error);
        }
    }

    /// <summary>
    /// Checked in the order big, small, ultimate, guild big, guild small; an unknown item or one
    /// with none of these flags maps to the small speaker task type.
    /// </summary>
    public RALSAVO.ChatType GetItemChatType(uint itemid)
    {
        ItemData itemData = ItemReader.instance.GetItem(itemid);
        if (itemData == null)
        {
            return RALSAVO.ChatType.ChatType_Small_Speaker_Task;
        }
        if (itemData.isBigSpeaker)
        {
            return RALSAVO.ChatType.ChatType_Big_Speaker_Task;
        }
        else if (itemData.isSmallSpeaker)
        {
            return RALSAVO.ChatType.ChatType_Small_Speaker_Task;
        }
        else if (itemData.isUSpeaker)
        {
            return RALSAVO.ChatType.ChatType_Ultimate_Speaker_Task;
        }
        else if (itemData.isLBSpeaker)
        {
            return RALSAVO.ChatType.ChatType_Guild_Big_Speaker;
        }
        else if (itemData.isLSSpeaker)
        {
            return RALSAVO.ChatType.ChatType_Guild_Small_Speaker;
        }
        return RALSAVO.ChatType.ChatType_Small_Speaker_Task;
    }

    /// <summary>
    /// Strips bracket markup, then builds the request for the chat type. Horn types need at least
    /// one of the selected card, or they open the buy panel and return false. Ultimate uses the
    /// center broadcast request, other horn types the broadcast request, and the rest the multicast
    /// request. True only means the request was started.
    /// </summary>
    public bool SendChatMessageToServer(string message, RALSAVO.ChatType chatType, RALSAVO.SpeakerSourceType source)
    {
        message = RichTextFormat.ReplaceBBCodeBracket(message, string.Empty);
        switch (chatType)
        {
            case RALSAVO.ChatType.ChatType_Ultimate_Speaker_Task:
                uint speakerCardId3 = GetCurrentSpeakerCardId(chatType);
                if (ItemProxy.instance.GetItemCountByItemID((int)speakerCardId3) <= 0)
                {
                    ItemTipsProxy.instance.ItemBuyItemPanel(speakerCardId3);
                    return false;
                }
                CHSCenterBroadCastChatReq creq = new CHSCenterBroadCastChatReq();
                creq.broadType = GetItemChatType(speakerCardId3);
                creq.content = message;
                creq.roleID = RoleManager.instance.RoleId;
                creq.isUseCard = 1;
                creq.speakerCardID = (int)speakerCardId3;
                creq.chatSytle = GetHornSpeakerCardIdSkin(speakerCardId3);
                creq.nSpeakerSourceType = source;
                StartCoroutine(SendChatMessage(creq));
                break;
            case RALSAVO.ChatType.ChatType_Guild_Big_Speaker:
            case RALSAVO.ChatType.ChatType_Guild_Small_Speaker:
            case RALSAVO.ChatType.ChatType_Big_Speaker_Task:
            case RALSAVO.ChatType.ChatType_Small_Speaker_Task:
                uint speakerCardId = GetCurrentSpeakerCardId(chatType);
                if (ItemProxy.instance.GetItemCountByItemID((int)speakerCardId) <= 0)
                {
                    ItemTipsProxy.instance.ItemBuyItemPanel(speakerCardId);
                    return false;
                }
                CHSBroadCastChatReq req = new CHSBroadCastChatReq();
                req.broadType = GetItemChatType(speakerCardId);
                req.content = message;
                req.roleID = RoleManager.instance.RoleId;
                req.isUseCard = 1;
                req.speakerCardID = (int)speakerCardId;
                req.chatSytle = GetHornSpeakerCardIdSkin(speakerCardId);
                req.nSpeakerSourceType = source;
                StartCoroutine(SendChatMessage(req));
                break;
            default:
                CHSMultiCastChatReq newReq = new CHSMultiCastChatReq();
                newReq.multiType = chatType;
                newReq.content = message;
                StartCoroutine(SendChatMessage(newReq));
                break;
        }
        // Guide and mission progress fire as soon as a request is started, without waiting for the
        // server reply.
        GuideProxy.instance.task_ChatWord(GuideStep.Step_2);
        MissionProxy.instance.sendTaskAction(PlayerActionDef.Talk, 0);
        return true;
    }

    /// <summary>
    /// Sends a private text to one role through the center multicast request; no item check is
    /// made, so it returns true.
    /// </summary>
    public bool SendChatMessageToServer(string message, long roleId)
    {
        message = RichTextFormat.ReplaceBBCodeBracket(message, string.Empty);
        CHSCenterMultiCastChatReq newReq = new CHSCenterMultiCastChatReq();
        newReq.multiType = RALSAVO.ChatType.ChatType_RoleChat;
        newReq.content = message;
        newReq.destRoleIDList.Add(roleId);
        StartCoroutine(SendChatMessage(newReq));

        return true;
    }

    public void SendChatMessageToServer(byte[] data, int time, RALSAVO.ChatType chatType)
    {
        if (data == null)
        {
            return;
        }
        StartCoroutine(SendChatMessageToServerC(data, time, chatType));
    }

    /// <summary>
    /// Uploads the voice bytes first, through WaitForCOS or the HTTP form, and stops on any upload
    /// failure. It then sends content "recordId_seconds", the form CHSGetMsgResp and CHSChatNoti
    /// split on '_'. The style encodes the Record option type plus the card skin, or skin 0 for
    /// non-horn chats.
    /// </summary>
    IEnumerator SendChatMessageToServerC(byte[] data, int time, RALSAVO.ChatType chatType, long destRoleId = 0)
    {
        if (data == null)
        {
            yield break;
        }
        string record = String.Empty;
        if (SDKManager.IsSupportQCloud())
        {
            string filePath = COSManager.GetDirectory();
            // "N" formats the Guid as 32 hex digits without dashes, giving a unique file name in
            // the upload folder.
            string fileName = System.Guid.NewGuid().ToString("N");
            if (!FileUtils.SaveAbsoluteFile(filePath + fileName, data))
            {
                yield break;
            }
            WaitForCOS wfcs = new WaitForCOS(new COSData()
            {
                type = COS.OPType.upload,
                fileType = COSManager.FileType.video,
                fileUrl = fileName
            });
            yield return StartCoroutine(wfcs);
            if (!String.IsNullOrEmpty(wfcs.Error))
            {
                if (!String.IsNullOrEmpty(wfcs.ErrorMsg))
                {
                    MessageBoxManager.instance.ShowMessage(wfcs.ErrorMsg);
                }
                yield break;
            }
            record = wfcs.FileId;
        }
        else
        {
            RefData<String> msgRefData = new RefData<String>();
            yield return StartCoroutine(UploadRecord(data, time, msgRefData));
            if (String.IsNullOrEmpty(msgRefData.data))
            {
                yield break;
            }
            record = msgRefData.data;
        }
        switch (chatType)
        {
            case RALSAVO.ChatType.ChatType_Ultimate_Speaker_Task:
                uint speakerCardId3 = GetCurrentSpeakerCardId(chatType);
                if (ItemProxy.instance.GetItemCountByItemID((int)speakerCardId3) <= 0)
                {
                    ItemTipsProxy.instance.ItemBuyItemPanel(speakerCardId3);
                    yield break;
                }
                RALSAVO.CHSCenterBroadCastChatReq creq = new RALSAVO.CHSCenterBroadCastChatReq();
                creq.broadType = GetItemChatType(speakerCardId3);
                creq.content = string.Format("{0}_{1}", record, time);
                creq.roleID = RoleManager.instance.RoleId;
                creq.isUseCard = 1;
                creq.speakerCardID = (int)speakerCardId3;
                creq.chatSytle = ChatVO.GetChatStyle(ChatOptDataType.Record, GetHornSpeakerCardIdSkin(speakerCardId3));
                StartCoroutine(SendChatMessage(creq));
                break;
            case RALSAVO.ChatType.ChatType_Guild_Big_Speaker:
            case RALSAVO.ChatType.ChatType_Guild_Small_Speaker:
            case RALSAVO.ChatType.ChatType_Big_Speaker_Task:
            case RALSAVO.ChatType.ChatType_Small_Speaker_Task:
                uint speakerCardId = GetCurrentSpeakerCardId(chatType);
                if (ItemProxy.instance.GetItemCountByItemID((int)speakerCardId) <= 0)
                {
                    ItemTipsProxy.instance.ItemBuyItemPanel(speakerCardId);
                    yield break;
                }
                CHSBroadCastChatReq req = new CHSBroadCastChatReq();
                req.broadType = GetItemChatType(speakerCardId);
                req.content =  string.Format("{0}_{1}", record, time);
                req.roleID = RoleManager.instance.RoleId;
                req.isUseCard = 1;
                req.speakerCardID = (int)speakerCardId;
                req.chatSytle = ChatVO.GetChatStyle(ChatOptDataType.Record, GetHornSpeakerCardIdSkin(speakerCardId));
                StartCoroutine(SendChatMessage(req));
                break;
            case RALSAVO.ChatType.ChatType_RoleChat:

                CHSCenterMultiCastChatReq centerReq = new CHSCenterMultiCastChatReq();
                centerReq.multiType = chatType;
                // chatOpt 1 keeps the voice content out of the recent-text history in
                // SendChatMessage.
                centerReq.chatOpt = 1;
                centerReq.chatSytle = ChatVO.GetChatStyle(ChatOptDataType.Record, 0);
                centerReq.content = string.Format("{0}_{1}", record, time);
                if (destRoleId != 0)
                {
                    centerReq.destRoleIDList.Add(destRoleId);
                }
                StartCoroutine(SendChatMessage(centerReq));
                break;
            default:
                CHSMultiCastChatReq newReq = new CHSMultiCastChatReq();
                newReq.multiType = chatType;
                newReq.content = string.Format("{0}_{1}", record, time);
                newReq.chatSytle = ChatVO.GetChatStyle(ChatOptDataType.Record, 0);
                if (destRoleId != 0)
                {
                    newReq.destRoleIDList.Add(destRoleId);
                }
                StartCoroutine(SendChatMessage(newReq));
                break;
        }
        GuideProxy.instance.task_ChatWord(GuideStep.Step_2);
        MissionProxy.instance.sendTaskAction(PlayerActionDef.Talk, 0);
    }

    public void SendChatMessageToServer(byte[] data, int time, long roleId)
    {
        StartCoroutine(SendChatMessageToServerC(data, time, RALSAVO.ChatType.ChatType_RoleChat, roleId));
    }

    /// <summary>
    /// Builds a chat from a pushed notice: the style decides plain text or voice, names prefer
    /// friend nicknames, and a timestamp of 0 becomes the current server time. Chats start as read;
    /// only incoming role chats are set unread. The chat type then sets the system and horn display
    /// flags before AddMessage.
    /// </summary>
    private void CHSChatNoti(CHSChatNoti noti)
    {
        ChatVO chat;
        ChatOptDataType optType;
        int skinId;

        ChatVO.GetChatSkinAndOptData(noti.chatSytle, out optType, out skinId);
        switch (optType)
        {
            case ChatOptDataType.None:
                chat = new ChatVO();
                chat.message = noti.content;
                break;
            case ChatOptDataType.Record:
                RecordChatVO rchat = new RecordChatVO();
                chat = rchat;
                string str = noti.content;
                // Same "guid_seconds" split as in CHSGetMsgResp; recordTime stays 0 when the
                // second part is not a number.
                string[] optStr = str.Split('_');
                int optData = 0;
                int.TryParse(optStr[1], out optData);
                rchat.recordTime = optData;
                rchat.guid = optStr[0];
                rchat.message = optData + LanguageManager.Get("Second");
                rchat.readed = false;
                break;
            default:
                chat = new ChatVO();
                chat.message = noti.content;
                break;
        }


        if (noti.srcRoleInfo != null)
        {
            chat.RoleId = noti.srcRoleInfo.roleID;
            string friendNickName = FriendManager.instance.GetFriendNickName(noti.srcRoleInfo.roleID);
            if (string.IsNullOrEmpty(friendNickName))
            {
                friendNickName = noti.srcRoleInfo.rolename;
            }
            chat.RoleName = friendNickName;
            chat.VipLevel = (int)noti.srcRoleInfo.vipLevel;
            chat.zoneId = (int)noti.srcRoleInfo.zoneid;
        }
        if (noti.timestamp == 0)
        {
            chat.timestamp = TimeManager.instance.GetServerSeconds();
        }
        else
        {
            chat.timestamp = noti.timestamp;
        }
        if (noti.dstRoleInfo != null)
        {
            chat.DestId = noti.dstRoleInfo.roleID;
            string friendNickName = FriendManager.instance.GetFriendNickName(noti.dstRoleInfo.roleID);
            if (string.IsNullOrEmpty(friendNickName))
            {
                friendNickName = noti.dstRoleInfo.rolename;
            }

            chat.DestRoleName = friendNickName;

            chat.DestVipLevel = (int)noti.dstRoleInfo.vipLevel;
        }
        chat.readed = true;
        // Each case sets only display flags or the read state; types without a case keep the
        // defaults set above.
        switch (noti.chatType)
        {
            case RALSAVO.ChatType.ChatType_Reply:
                chat.type = ChatType.System;
                chat.showInHorn = true;
                break;
            case RALSAVO.ChatType.ChatType_Peak_Send_Flower:
            case RALSAVO.ChatType.ChatType_Peak_Receipt_Flower:
            case RALSAVO.ChatType.ChatType_Peak_BestWishes_Man:
            case RALSAVO.ChatType.ChatType_Peak_BestWishes_Wom:
            case RALSAVO.ChatType.ChatType_Peak_BestWishes_All:
            case RALSAVO.ChatType.ChatType_Arena_Collected_Card:
            case RALSAVO.ChatType.ChatType_Arena_Use_Collected_Card:
            case RALSAVO.ChatType.ChatType_Arena_High_Reward:
            case RALSAVO.ChatType.ChatType_Arena_Use_Yellow_Card:
            case RALSAVO.ChatType.ChatType_EveningParty_Invite:
            case RALSAVO.ChatType.ChatType_LevelReward:
                chat.type = ChatType.System;
                chat.showInSystem = true;
                break;
            case RALSAVO.ChatType.ChatType_Easy:
            case RALSAVO.ChatType.ChatType_Ordinary:
                break;
            case RALSAVO.ChatType.ChatType_RoleChat:
                if (chat.RoleId != RoleManager.instance.RoleId)
                {
                    chat.readed = false;
                }
                break;
            case RALSAVO.ChatType.ChatType_Small_Speaker_Task:
                break;
            case RALSAVO.ChatType.ChatType_Big_Speaker_Task:
                chat.showInHorn = true;
                break;
            case RALSAVO.ChatType.ChatType_Ultimate_Speaker_Task:
            case RALSAVO.ChatType.ChatType_IsomerismCountry_Message:
                chat.showInSystem = true;
                chat.showInHorn = true;
                break;
            case RALSAVO.ChatType.ChatType_Arena_Sweep_Reward:
            case RALSAVO.ChatType.ChatType_CrownFloorAward:
            case RALSAVO.ChatType.ChatType_LevelSHPReward:
            case RALSAVO.ChatType.ChatType_VipRaffle_Reward:
            case RALSAVO.ChatType.ChatType_Raffle_Personal_Reward:
            case RALSAVO.ChatType.ChatType_EvidenceSuc_Reward:
            case RALSAVO.ChatType.ChatType_Raffle_OfficialPool_Reward:
            default:
                break;
        }
        chat.chatType = noti.chatType;
        chat.hornCardItemId = (uint)noti.speakerCardID;
        chat.style = noti.chatSytle;
        AddMessage(chat);
    }

    private void PDBDeleteMailNoti(PDBDeleteMailNoti noti)
    {
        // Notices for other roles are ignored.
        if (noti.nRoleID == RoleManager.instance.RoleId)
        {
            DeleteMails(new long[] { noti.nMailID });
        }
    }

    void DeleteMails(long[] mailIds)
    {
        // A null or empty id list returns before the reload, so no LoadMail request is sent.
        if (mailIds == null || mailIds.Length <= 0)
        {
            return;
        }
        foreach (long mailId in mailIds)
        {
            if (MailDic.ContainsKey(mailId))
            {
                mailList.Remove(MailDic[mailId]);
                MailDic.Remove(mailId);
            }
        }
        StartCoroutine(LoadMail());
    }

    private void PDBMailUpdateNoti(PDBMailUpdateNoti noti)
    {
        // Reloads the whole list, and shows a hint using the type of the first mail in the notice.
        StartCoroutine(LoadMail());
        if (noti.arrMailList.Count > 0)
        {
            GotNewMailHint hint = new GotNewMailHint(noti.arrMailList[0].mailType);
            HintProxy.instance.Register(hint, false);
        }

    }

    private void RLSSendStaminaNoti(RLSSendStaminaNoti noti)
    {
        // Stores a new unclaimed gift keyed by sender, so a later gift from the same role goes
        // through Util.TryAddValue against the existing key.
        if (noti.roleID == RoleManager.instance.RoleId)
        {
            SendStaminaRecordVO record = new SendStaminaRecordVO();
            record.got = false;
            record.roleId = noti.friendID;
            record.Stamina = noti.staminaCount;
            Util.TryAddValue(SendStaminaRecordsFromOtherDic, noti.friendID, record);
            CalculateUnReadMailCount();
            WeakAction.Execute<SendStaminaRecordVO>(OnSendStaminaUpdateAciton, record);
        }
    }

    /// <summary>
    /// 输入框的输入验证 禁止 "[" | "]" 字符
    /// </summary>
    public static char ChatInputValidate(string text, int charIndex, char addedChar)
    {
        // Returning '\0' tells the input field to reject the character, so square brackets can
        // never be typed.
        if (addedChar == '[' || addedChar == ']')
        {
            return '\0';
        }
        return addedChar;
    }

    /// <summary>
    /// Splits the link data on RichTextFormat.AttributeValueSplit into a numeric link type and its
    /// content, and returns when the type is not an int. It then dispatches to the matching action.
    /// </summary>
    public static void RichTextClickHandler(string urlData)
    {
        if (string.IsNullOrEmpty(urlData))
        {
            return;
        }
        string[] strs = urlData.Split(RichTextFormat.AttributeValueSplit);
        string chatLinkTypeStr = string.Empty;
        string content = string.Empty;
        if (strs.Length > 0)
        {
            chatLinkTypeStr = strs[0];
        }
        if (strs.Length > 1)
        {
            content = strs[1];
        }
        int value = 0;
        if (!int.TryParse(chatLinkTypeStr, out value))
        {
            return;
        }
        ChatLinkType type = (ChatLinkType)value;
        long val;
        switch (type)
        {
            case ChatLinkType.Record:
                string temppath = content;
                // Record links may carry extra data after '_'; only the part before it is parsed
                // as the chat id.
                if (content.Contains("_"))
                {
                    temppath = content.Split('_')[0];
                }
                int chatId;
                if (int.TryParse(temppath, out chatId))
                {
                    ChatManager.instance.PlayRecord(chatId);
                }
                break;
            case ChatLinkType.RoleInfo:
                if (long.TryParse(content, out val))
                {
                    // Ids of zero or below are ignored.
                    if (val <= 0)
                    {
                        return;
                    }
                    RoleManager.instance.ShowSimplePlayerInfo(val, RALSAVO.SourceChannel.SourceChannel_ChatPlayer);
                }
                break;
            case ChatLinkType.BuyGood:
                uint resId;
                if (uint.TryParse(content, out resId))
                {
                    ItemTipsProxy.instance.ItemBuyItemPanel(resId);
                }
                break;
            case ChatLinkType.ItemTip:
                uint itemId;
                if (uint.TryParse(content, out itemId))
                {
                }
                break;
            case ChatLinkType.Web:
                Application.OpenURL(content);
                break;
            case ChatLinkType.Private:
                if (long.TryParse(content, out val))
                {
                    ChatManager.instance.PrivateChat(val);
                }
                break;
            case ChatLinkType.OpenBottle:
                // The fate panel opens only after CheckAndLoadPackage reports the UI package as
                // ready; otherwise the click does nothing.
                if (!PreLoadManager.instance.CheckAndLoadPackage(MultiExternalPackage.UI))
                {
                    return;
                }
                UIManager.instance.AddPanelAsync(UIPath.FatePanel);
                break;
            default:
                break;
        }
    }
}

/*
 * Extends the head-label panel for the waiting room with a host/ready state, a guild label taken
 * from room data, name colours that mark the local player, and chat bubbles. Start runs the base
 * setup first, then subscribes to room and chat events and caches the room's game mode. A mode
 * change triggers a full redraw through RefurshAll. The SetHeatTextData override draws nothing
 * while there is no room info; otherwise it colours the name and sets the room state before the
 * base fills the shared fields. The nested RoomStateControl manages one instantiated effect object
 * under a GameObject.
 */
using UnityEngine;
using System.Collections;

public class RoomHeadTextPanel : HeadTextPanel
{
    /// <summary>
    /// Cached so RoomBaseNotiHandler redraws only when the mode actually differs.
    /// </summary>
    GamePlayMode mode;
    protected override void Start()
    {
        // Base setup runs first so labels exist before the room and chat handlers are wired.
        base.Start();
        WeakAction.Add<long>(SingletonMonoBehaviour<WaitingRoomManager>.instance.ReadyChangeNoti, ReadyStateHandler);
        WeakAction.Add<RoleRoomDetail>(SingletonMonoBehaviour<WaitingRoomManager>.instance.UpdateRoomRoleInfoAction, UpdateRoleInfoHandler);
        WeakAction.Add(SingletonMonoBehaviour<WaitingRoomManager>.instance.RoomInfoChange, RoomBaseNotiHandler);

        WeakAction.Add<ChatVO>(SingletonMonoBehaviour<ChatManager>.instance.OnGotNewMessageAction, OnGotNewMessageHandler);
        if (SingletonMonoBehaviour<WaitingRoomManager>.instance.roomInfo != null)
            mode = SingletonMonoBehaviour<WaitingRoomManager>.instance.roomInfo.mode;
    }

    /// <summary>
    /// Only chats flagged isCurrent get a bubble.
    /// </summary>
    void OnGotNewMessageHandler(ChatVO chat)
    {
        if (chat.isCurrent)
            StartCoroutine(LoadChatSkin(chat));
    }
    /// <summary>
    /// With id fixed at 1, the path is "UI/ChatSkin/ChatSkin1" and the name "ChatSkin1"; the loaded
    /// skin is cloned under the sender label's "Chat" anchor and given the chat.
    /// </summary>
    IEnumerator LoadChatSkin(ChatVO chat)
    {
        GameObject go = GetHeadText(chat.RoleId);
        if (go == null)
            yield break;

        GameObject chatPos = GameUtils.FindGameObjectInChildrenByName(go, "Chat");
        if (chatPos == null)
            yield break;

        int id = 1;
        string path = "UI/ChatSkin/ChatSkin" + id;
        string hornSkinName = "ChatSkin" + id;

        // An older bubble on this label is removed before the new one loads.
        Util.ClearChild(chatPos.transform);

        RefData<GameObject> getData = new RefData<GameObject>();

        yield return StartCoroutine(Singleton<ResourceManager>.instance.LoadGameObject(path, hornSkinName, getData));
        GameObject temp = getData.data;

        if (temp != null)
        {
            // Set on the loaded object before cloning, so the copy added under the anchor carries
            // the same DelayTime.
            DelayDestroy.Get(temp).DelayTime = 5;
            GameObject hornBoxGo = NGUITools.AddChild(chatPos, temp);
            if (hornBoxGo != null)
            {
                ChatSkin chatskin = hornBoxGo.GetComponent<ChatSkin>();
                if (chatskin != null)
                    chatskin.SetChat(chat);
            }
        }
    }



    void RoomBaseNotiHandler()
    {
        // Compares against the cached mode; an unchanged mode causes no redraw.
        if (mode != SingletonMonoBehaviour<WaitingRoomManager>.instance.roomInfo.mode)
        {
            mode = SingletonMonoBehaviour<WaitingRoomManager>.instance.roomInfo.mode;
            RefurshAll();
        }
    }
    /// <summary>
    /// Room detail updates carry their own player info, so the label is drawn from it rather than
    /// from the role cache.
    /// </summary>
    void UpdateRoleInfoHandler(RoleRoomDetail detail)
    {
        GameObject go = GetHeadText(detail.generalInfo.nRoleID);
        if (go != null)
        {
            SetHeatTextData(go, detail.player);
        }
    }
    void ReadyStateHandler(long roleId)
    {
        if (SingletonMonoBehaviour<WaitingRoomManager>.instance.roomInfo == null)
        {
            return;
        }
        RoleRoomDetail rrd = SingletonMonoBehaviour<WaitingRoomManager>.instance.roomInfo.GetRoleRoomDetailByRoleId(roleId);
        if (rrd == null)
        {
            return;
        }

        SetRomeState(roleId);
    }
    /// <summary>
    /// Host outranks ready: a host gets "room_host" with colors[0], a ready player gets "ready"
    /// with colors[1], anyone else gets empty text with colors[2]. The guild label shows the room
    /// detail's guild name and is hidden when the name is missing or empty.
    /// </summary>
    void SetRomeState(long roleId)
    {
        RoleRoomDetail rrd = SingletonMonoBehaviour<WaitingRoomManager>.instance.roomInfo.GetRoleRoomDetailByRoleId(roleId);

        if (rrd == null)
            return;

        RoleKey key = new RoleKey();
        key.roleId = roleId;
        Player player = SingletonMonoBehaviour<StageManager>.instance.GetPlayer(key);
        GameObject go = GetHeadText(key);
        if (go != null)
        {
            UILabel label = GameUtils.GetComponentInChildrenByName<UILabel>(go, "StateLabel");
            ColorStorage colors = label.GetComponent<ColorStorage>();
            if (label != null)
            {
                if (rrd.generalInfo.bIsHost)
                {
                    label.text = Singleton<StringTableReader>.instance.GetItem("room_host");
                    label.color = colors.colors[0];
                }
                else if (rrd.generalInfo.playerRoomState == RALSAVO.PlayerRoomState.PRS_YES)
                {
                    label.text = Singleton<StringTableReader>.instance.GetItem("ready");
                    label.color = colors.colors[1];
                }
                else
                {
                    label.text = string.Empty;
                    label.color = colors.colors[2];
                }
            }
            UILabel guild = GameUtils.GetComponentInChildrenByName<UILabel>(go, "GuildLabel");
            if (rrd != null && rrd.guildInfo != null && !string.IsNullOrEmpty(rrd.guildInfo.szGuildName))
            {
                Utility.Show(guild.gameObject);
                guild.text = rrd.guildInfo.szGuildName;
            }
            else
            {
                Utility.Hide(guild.gameObject);
            }
            RepositionTable(go);
        }
    }
    
    /// <summary>
    /// Keeps at most one effect instance under its GameObject, built from a template. Get reuses an
    /// existing component. A new template destroys the old effect and instantiates a child with a
    /// reset transform, and null just clears it. Update forwards the effect to LuaOutputInterface
    /// each frame while it exists.
    /// </summary>
    public class RoomStateControl : MonoBehaviour
    {
        GameObject effect;
        GameObject mTemp;
        public static RoomStateControl Get(GameObject go)
        {
            RoomStateControl control = go.GetComponent<RoomStateControl>();
            if (control == null)
                control = go.AddComponent<RoomStateControl>();

            return control;
        }

        public void SetRoomStateTemp(GameObject temp)
        {
            // mTemp is updated before RemoveTemp, so passing the same template again keeps the
            // current effect.
            if (temp == mTemp)
                return;
            mTemp = temp;
            RemoveTemp();
            if (temp != null)
            {
                effect = (GameObject)GameObject.Instantiate(temp);
                effect.transform.SetParent(transform);
                CSTransform.Reset(effect.transform);
            }
        }
        void Update()
        {
            if (effect == null)
                return;
            LuaOutputInterface.UpdateActorGroundEffect(gameObject, effect);
        }
        public void RemoveTemp()
        {
            if (effect != null)
            {
                Destroy(effect);
                effect = null;
            }
        }
        void OnDestroy()
        {
            RemoveTemp();
        }
    }



    protected override void CreateHeatText(RoleKey key)
    {
        base.CreateHeatText(key);        
    }

    /// <summary>
    /// The local player's name gets colors[0] and others get colors[1]; SetRomeState runs before
    /// the base, whose closing RepositionTable then covers both sets of changes.
    /// </summary>
    protected override void SetHeatTextData(GameObject go, PlayerPublicInfo role)
    {
        if (SingletonMonoBehaviour<WaitingRoomManager>.instance.roomInfo == null)
            return;

        UILabel label = GameUtils.GetComponentInChildrenByName<UILabel>(go, "PlayNameLabel");
        ColorStorage colors = label.GetComponent<ColorStorage>();
        if (colors != null)
        {
            if (role.RoleID == SingletonMonoBehaviour<RoleManager>.instance.RoleId)
            {
                label.color = colors.colors[0];
            }
            else
            {
                label.color = colors.colors[1];
            }
        }

        SetRomeState(role.RoleID);
        base.SetHeatTextData(go, role);
    }
}

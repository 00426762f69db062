/*
 * Head-label panel for the wedding waiting room. It adds wedding role labels taken from
 * WeddingRoomInfo, a guild label from room data, name colours that mark the local player, and chat
 * bubbles. Start finds the "mask" child, runs the base setup, then subscribes to chat.
 * SetHeatTextData draws nothing while there is no room info; otherwise it colours the name and
 * sets the wedding state before the base fills the shared fields. FadeIn and FadeOut tween the
 * mask's alpha.
 */
using UnityEngine;
using System.Collections;

public class WeddingRoomHeadTextPanel : HeadTextPanel
{
    GameObject mask;
    protected override void Start()
    {
        mask = GameUtils.FindGameObjectInChildrenByName(gameObject, "mask");
        base.Start();
        // Subscribed after base.Start, so labels exist before chat bubbles target them.
        WeakAction.Add<ChatVO>(SingletonMonoBehaviour<ChatManager>.instance.OnGotNewMessageAction, OnGotNewMessageHandler);
    }

    void OnGotNewMessageHandler(ChatVO chat)
    {
        if (chat.isCurrent)
            StartCoroutine(LoadChatSkin(chat));
    }
    /// <summary>
    /// With id fixed at 1, this always loads "UI/ChatSkin/ChatSkin1" and clones it under the sender
    /// label's "Chat" anchor.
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
            // Set on the loaded object before cloning, so the added copy carries the same
            // DelayTime.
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

    /// <summary>
    /// The groom and bride are found by comparing this detail with roomInfo.Groom and
    /// roomInfo.Bride, and they get colors[0]. Everyone else is labelled by gender, MALE →
    /// Groomsman and any other → Bridesmaid, with colors[1]. The guild label is hidden when the
    /// guild name is missing or empty.
    /// </summary>
    void SetRomeState(long roleId)
    {
        WeddingRoomInfo roomInfo = SingletonMonoBehaviour<WaitingRoomManager>.instance.roomInfo as WeddingRoomInfo;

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
                if (rrd == roomInfo.Groom)
                {
                    label.text = Singleton<StringTableReader>.instance.GetItem("Groom");
                    label.color = colors.colors[0];
                }
                else if (rrd == roomInfo.Bride)
                {
                    label.text = Singleton<StringTableReader>.instance.GetItem("Bride");
                    label.color = colors.colors[0];
                }
                else if (rrd.player.Gender == GenderPolicy.MALE)
                {
                    label.text = Singleton<StringTableReader>.instance.GetItem("Groomsman");
                    label.color = colors.colors[1];
                }
                else
                {
                    label.text = Singleton<StringTableReader>.instance.GetItem("Bridesmaid");
                    label.color = colors.colors[1];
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
    /// The local player's name gets colors[0] and others get colors[1]; the wedding state is set
    /// before the base, whose RepositionTable lays out both.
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
    /// <summary>
    /// Activates the mask and tweens its alpha to 0 with ease-out; FadeOut tweens it to 1 with
    /// ease-in.
    /// </summary>
    void FadeIn(float time)
    {
        if (mask != null)
        {
            NGUITools.SetActive(mask, true);
            TweenAlpha.Begin(mask, time, 0f).method = UITweener.Method.EaseOut;
        }
    }
    void FadeOut(float time)
    {
        if (mask != null)
        {
            NGUITools.SetActive(mask, true);
            TweenAlpha.Begin(mask, time, 1f).method = UITweener.Method.EaseIn;
        }
    }
}

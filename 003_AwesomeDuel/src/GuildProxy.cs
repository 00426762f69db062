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

    public GuildProxy()
    {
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
    /// The guild panel for a member, the join panel otherwise.
    /// </summary>
    public void PendingShowGuildPanel()
    {
        SingletonBehaviour<UIManager>.instance.AddPanelAsync(myGuildInfo != null ? UIPath.GuildPanel : UIPath.JoinGuildPanel);
    }

    public void PendingShowDonatePanel()
    {
        taskNum = -1;
        SingletonBehaviour<UIManager>.instance.AddPanelAsync(UIPath.DonatePanel);
    }

    /// <summary>
    /// Opened from a guild task: remain is what the task still needs.
    /// </summary>
    public void PendingShowDonatePanel(long remain, long taskSubType, long taskType, string desc)
    {
        taskNum = (int)remain;
        SingletonBehaviour<UIManager>.instance.AddPanelAsync(UIPath.DonatePanel);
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
    /// medal id from the answer.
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

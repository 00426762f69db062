/*
 * Keeps the current lover task and today's task counts for the local role. Requests to the
 * relation server fill it, as do completion notifications. Each update goes into LoverTaskPanel
 * through UpDateInfo, which reads the task table for text and rewards. RegisterEvent has to run
 * first, so that the panel's go-to action and the completion notification reach this object.
 * Reward lists come from the table's Prize string, and the claim and fetch requests chain into
 * each other so the panel reflects the new state.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using RALSAVO;
using UnityEngine;

public class LoverTaskPanelProxy : Singleton<LoverTaskPanelProxy>
{
    /// <summary>
    /// Holds the task from the last response or notification, and is null when none is loaded or it
    /// was cleared. GetLoverTaskPrizeReq reads it directly, so a task must be loaded before a
    /// claim.
    /// </summary>
    public LoverTask m_LoveTaskVo;
    public List<LoverTask> m_LoveTaskVoList;
    /// <summary>
    /// These show in the panel title as "current/total". They start at 5 and 0 until
    /// GetTodayLoverTaskCount replaces them. nCurCount also rises when a notification reports state
    /// 2, and ClearTask resets it.
    /// </summary>
    public int nTotalCount = 5;
    public int nCurCount = 0;

    public LoverTaskPanelProxy()
    {

    }

    public void RegisterEvent()
    {
        // Without this call the go-to button and the completion notification reach nothing here.
        LoverTaskPanel.Action_LoverTaskGoto += GuildTaskGoto;
        SingletonBehaviour<NetworkManager>.instance.Register(Convert.ToUInt16(MSGID_RELATIONSERVER.MSGID_RELATIONSERVER_COMPLETELOVERTASK_NOTI), CompleteLoverTaskNoti);
    }

    void GuildTaskGoto()
    {
        if (m_LoveTaskVo == null)
        {
            return;
        }
        // Type 1 needs the song package before it opens the lover invite. Type 3 opens the horn
        // panel, prefilled with a title made from the player's and the lover's nicks and with item
        // 206. Type 4 opens the lover-task invite. Type 2 and any other type do nothing.
        switch (m_LoveTaskVo.nTaskType)
        {
            case 1:
                if (!PreLoadManager.instance.HasPackage(MultiExternalPackage.Song))
                {
                    MessageBoxManager.instance.ShowMessage(StringTableReader.instance.GetItem("downsong"));
                    return;
                }
                InviteFriendsProxy.instance.ShowPanelViewForLover();
                break;
            case 2:
                break;
            case 3:
                ChatHornData data = new ChatHornData();
                data.title = string.Format(StringTableReader.instance.GetItem("LoverTaskTitle"), RoleManager.instance.myPlayerData.publicInfo.Nick, FriendManager.instance.lover.NickName);
                data.message = StringTableReader.instance.GetItem("LoverTaskSpeak");
                data.selectItemId = 206;
                data.source = SpeakerSourceType.SPEAKER_SOURCE_SYSTEM;
                SingletonBehaviour<UIManager>.instance.AddPanelAsync<ChatHornData>(UIPath.ChatHornPanel, new UIData<ChatHornData>(data));
                break;
            case 4:
                InviteFriendsProxy.instance.ShowPanelViewForLoverTask();
                break;
            default:
                break;
        }
    }

    public void LoverBuyPanelShow()
    {
        // The panel is filled in the load callback, because its component exists only after
        // loading.
        SingletonBehaviour<UIManager>.instance.AddPanelAsync(UIPath.GuildBuyPanel, (GameObject go) =>
        {
            int linkloveShop = 3516;
            string itemnametop = StringTableReader.instance.GetItem("addlover1");
            string itemdescriptiontop = StringTableReader.instance.GetItem("addlover2");
            string itemdescriptionmiddle = StringTableReader.instance.GetItem("addlover3");
            int viplv = RoleManager.instance.RoleVipLevel;
            VIPConfigType viptype = VIPConfigType.VIP_CONFIG_TYPE_FAMILY_HAS;
            GuildBuyPanel panel = UIManager.instance.GetPanelComp<GuildBuyPanel>(UIPath.GuildBuyPanel, false);
            panel.SetInfo(linkloveShop, itemnametop, itemdescriptiontop,viplv,viptype, itemdescriptionmiddle);
        });
       
    }

     public void CloseLoverPanel()
    {
        LoverTaskPanel panel = UIManager.instance.GetPanelComp<LoverTaskPanel>(UIPath.LoverTaskPanel, false);
        if (panel != null)
        {
            panel.Close();
        }
    }

     public int GetCurTaskType()
     {
         // Returns 0 when no task is loaded.
         if (m_LoveTaskVo == null)
             return 0;
         return m_LoveTaskVo.nTaskType;
     }

    public void ShowLoverTaskpanel()
    {
        // Passes 0 as the refresh flag and opens the panel once the response arrives.
        SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(GetLoverTaskReq(0,true));
    }

    public List<ItemBase> GetGiftItemList(uint key)
    {
        // An example: Prize "101-2|205-1" yields item 101 x2 and item 205 x1. Each piece must be
        // "id-quantity", and a key missing from the table returns null.
        List<ItemBase> Itemlist = new List<ItemBase>();
        if (LoveTaskTable.instance.GetItem(key) == null)
        {
            return null;
        }
        string item = LoveTaskTable.instance.GetItem(key).Prize;
        string[] sourceItem = item.Split(new char[] { '|' });
        for (int j = 0; j < sourceItem.Length; j++)
        {
            string[] strTemp = sourceItem[j].Split(new char[] { '-' });
            ItemBase newItem = new ItemBase();
            newItem.nItemID = Convert.ToInt32(strTemp[0]);
            newItem.nQuantity = Convert.ToUInt32(strTemp[1]);
            Itemlist.Add(newItem);
        }
        return Itemlist;
    }

    void ShowPanel(LoverTask taskInfo)
    {
        // The task is applied in the load callback, because GetPanelComp finds the panel only once
        // it is loaded.
        SingletonBehaviour<UIManager>.instance.AddPanelAsync(UIPath.LoverTaskPanel, (GameObject go) =>
        {
            UpDateInfo(taskInfo);
        });
    }

    void UpDateInfo(LoverTask LoveTaskVo)
    {
        // Fills the panel only if it is loaded. A missing table row logs the id in debug builds
        // and leaves the panel unchanged.
        DailyActiveProxy.instance.UpdateLinkPanel();
        LoverTaskPanel panel = UIManager.instance.GetPanelComp<LoverTaskPanel>(UIPath.LoverTaskPanel, false);
        if (panel != null)
        {
            var tblInfo = LoveTaskTable.instance.GetItem((uint)LoveTaskVo.nTaskID);
            if (tblInfo == null)
            {
                if (Debug.isDebugBuild)
                {
                    Debug.LogError(LoveTaskVo.nTaskID);
                }
                return;
            }
            List<ItemBase> itemlist = GetGiftItemList((uint)LoveTaskVo.nTaskID);
            string progress = LoveTaskVo.nTaskArgv + "/" + LoveTaskVo.nStdValue;
            string time;
            float value;
            // Remaining is nStdValue minus nTaskArgv. For example, 600 and 150 give a time
            // formatted from 450 and a bar at 0.25. Once the argument reaches the standard value,
            // the time is empty and the bar full, which also keeps a zero standard value out of
            // the division.
            if (LoveTaskVo.nStdValue - LoveTaskVo.nTaskArgv > 0)
            {
                time = DateTimeUtils.TimeFormat4(LoveTaskVo.nStdValue - LoveTaskVo.nTaskArgv);
                value = (float)LoveTaskVo.nTaskArgv / (float)LoveTaskVo.nStdValue;
            }
            else
            {
                time = "";
                value = 1;
            }
            string desc = tblInfo.Desc;
            string tips = tblInfo.tip;
            // For dance tasks, the "musicName" and "musicPlayMode" tokens in the description take
            // the song's name and play-mode label, and they become empty if the song is unknown.
            if (LoveTaskVo.nTaskType == 1)
            {
                string mucisName = "";
                string playModeName = "";
                if (MusicInfoManager.instance.GetSongInfo(LoveTaskVo.nDanceMusicID) != null)
                {
                    mucisName = MusicInfoManager.instance.GetSongInfo(LoveTaskVo.nDanceMusicID).songName;
                    playModeName = StringTableReader.instance.GetItem(WaitingRoomManager.instance.allPlayMode[(int)MusicInfoManager.instance.GetSongInfo(LoveTaskVo.nDanceMusicID).playType]);
                }
                desc = desc.Replace("musicName", mucisName);
                desc = desc.Replace("musicPlayMode", playModeName);
            }
            // The title is the table text followed by, for example, "2/5".
            string title = StringTableReader.instance.GetItem("LoveTaskPanelProxy_3") + nCurCount + "/" + LoverTaskPanelProxy.instance.nTotalCount;
            panel.SetState(LoveTaskVo.nState, LoveTaskVo.nTaskType);
            panel.SetTaskInfo(desc, tblInfo.TypeName, progress, time, value, title,tips);
            panel.SetGift(itemlist);
            // False for dance tasks, true otherwise.
            panel.SetInfoPos(LoveTaskVo.nTaskType == 1 ? false : true);
            // The first price is fixed at "20"; the second is the task's force-complete cost.
            panel.SetPrice("20", LoveTaskVo.nForceCompleteMoney.ToString());
        }
    }

#region SendReq

    public IEnumerator GetLoverTaskReq(int type, bool isShow =  true)
    {
        RLSGetLoverTaskReq req = new RLSGetLoverTaskReq();
        req.nNeedRefresh = type;
        var net = new WaitForResp<RLSGetLoverTaskReq, RLSGetLoverTaskResp>(req);
        yield return SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(net);
        if(!net.error.HasValue)
        {
            // Any error code of zero or more counts as success here, while the other requests here
            // need exactly 0. isShow chooses between loading the panel and refreshing one already
            // open.
            if (net.resp.nErrorCode >= 0)
            {
                m_LoveTaskVo = net.resp.stLoverTask;
                if (isShow)
                {
                    ShowPanel(net.resp.stLoverTask);
                }
                else
                {
                    UpDateInfo(net.resp.stLoverTask);   
                }
            }
        }
    }

    void GetLoverTaskResp()
    {
    }

    void CompleteLoverTaskNoti(object _noti)
    {
        RLSCompleteLoverTaskNoti noti = (RLSCompleteLoverTaskNoti)_noti;
        m_LoveTaskVo = noti.stLoverTask;
        // State 2 counts as one more task done today. The panel is refreshed only if it is already
        // loaded.
        if (noti.stLoverTask.nState == 2)
        {
            nCurCount++;
        }
        LoverTaskPanel panel = UIManager.instance.GetPanelComp<LoverTaskPanel>(UIPath.LoverTaskPanel, false);
        if (panel != null)
        {
            UpDateInfo(noti.stLoverTask);
        }
    }

    void GetLoverTaskNoti(object _noti)
    {
        // Same as the completion notification, but without counting.
        RLSGetLoverTaskNoti noti = (RLSGetLoverTaskNoti)_noti;
        m_LoveTaskVo = noti.stLoverTask;
        LoverTaskPanel panel = UIManager.instance.GetPanelComp<LoverTaskPanel>(UIPath.LoverTaskPanel, false);
        if (panel != null)
        {
            UpDateInfo(noti.stLoverTask);
        }
    }
    //领取奖励
    public IEnumerator GetLoverTaskPrizeReq()
    {
        RLSGetLoverTaskPrizeReq req = new RLSGetLoverTaskPrizeReq();
        // Claims the reward for the current task. Code 0 shows the table's prize list after a 0.5
        // delay. Any reply without a transport error then refetches the task without opening the
        // panel.
        req.nTaskID = m_LoveTaskVo.nTaskID;
        var net = new WaitForResp<RLSGetLoverTaskPrizeReq, RLSGetLoverTaskPrizeResp>(req);
        yield return SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(net);
        if(!net.error.HasValue)
        {
            if (net.resp.nErrorCode == 0)
            {
                SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(LuckyDrawMngProxy.instance.ShowRewardView(GetGiftItemList((uint)m_LoveTaskVo.nTaskID),0.5f,null,null,string.Empty));
            }
            SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(GetLoverTaskReq(0,false));
        }
    }

    void GetLoverTaskPrizeResp()
    {
    }

    public IEnumerator ForceCompleteLoverTaskReq()
    {
        // Sends no fields, and a reply changes no local state here.
        RLSForceCompleteLoverTaskReq req = new RLSForceCompleteLoverTaskReq();
        var net = new WaitForResp<RLSForceCompleteLoverTaskReq, RLSForceCompleteLoverTaskResp>(req);
        yield return SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(net);
        if(!net.error.HasValue)
        {
        }
    }

    public IEnumerator GetLoverTaskInfo()
    {
        // Sends the request without setting the refresh flag. Code 0 stores the task and starts
        // the count fetch without waiting for it, and any other outcome clears the task. It yields
        // 1 after a reply and 0 on transport error, which a caller stepping the enumerator can
        // read.
        RLSGetLoverTaskReq req = new RLSGetLoverTaskReq();
        var net = new WaitForResp<RLSGetLoverTaskReq, RLSGetLoverTaskResp>(req);
        yield return SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(net);
        if(!net.error.HasValue)
        {
            if (net.resp.nErrorCode == 0)
            {
                m_LoveTaskVo = null;
                m_LoveTaskVo = net.resp.stLoverTask;
                SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(GetTodayLoverTaskCount());
            }
            else
            {
                m_LoveTaskVo = null;
            }
            yield return 1;
        }
        else
        {
            m_LoveTaskVo = null;
            yield return 0;
        }
    }
    public void ClearTask()
    {
        // Also destroys the panel, so a later show has to load it again.
        m_LoveTaskVo = null;
        nCurCount = 0;

        SingletonBehaviour<UIManager>.instance.DestroyPanel(UIPath.LoverTaskPanel, false);
    }
    void ForceCompleteLoverTaskResp()
    { 
    }
        
    public LoverTask GetLinkLoveInfo()
    {
        return m_LoveTaskVo;
    }

    IEnumerator GetTodayLoverTaskCount()
    {
        RLSGetTodayLoverTaskCountReq req = new RLSGetTodayLoverTaskCountReq();
        req.nRoleID = RoleManager.instance.myPlayerData.publicInfo.RoleID;
        var net = new WaitForResp<RLSGetTodayLoverTaskCountReq, RLSGetTodayLoverTaskCountResp>(req);
        yield return SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(net);
        if(!net.error.HasValue)
        {
            // The counts change only on code 0; otherwise the previous values stay.
            if (net.resp.nErrorCode == 0)
            {
                nCurCount = net.resp.nCurCount;
                nTotalCount = net.resp.nTotalCount;
            }
        }
    }
#endregion
}

/*
 * Keeps the player's activity data in a two-level cache, big type then activity type, and sends
 * the activity server's requests for info, prizes, raffles and actions. RegisterEvent connects the
 * panel events and the server message handlers. Responses and notices update cached statuses,
 * values or sub entries, refresh the panel tips, and then call back every PageInfo registered
 * under the affected big type. Pages register through RegisterPage, and each supplies only the
 * callbacks it needs. ActivitystateChange tells any other listeners which activity type changed.
 */
using ProtoBuf;
using RALSAVO;
using alvatro;
using System;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// One page's registration: its activity type, its UI path and optional callbacks. Each callback
/// left null is simply skipped when events are dispatched.
/// </summary>
public class PageInfo
{
    public ActivityType eType;
    public string path;
    public Action<List<ActSubInfo>> activeNotiCallBack;
    public Action<Dictionary<ActivityType, RoleActInfo>,  bool>  activeCallBack;
    public Action<ACSRecvPrizeResp> RecvPrizeCallBack;
    public Action<ACSRaffleResp> RaffleCallBack;
    public Action<ACSActionResp> ActionCallBack;
}

public class ActivityProxy : Singleton<ActivityProxy>
{

    /// <summary>
    /// Raised once for each activity type in a sub-info notice, and once per successful status
    /// change, after the pages have been called back.
    /// </summary>
    public Action<ActivityType> ActivitystateChange;
    
	/// <summary>
	/// uint.MaxValue means that no big type is selected. ShowActivityPanel then selects the first
	/// list entry instead.
	/// </summary>
	private uint m_iSelectBigType = uint.MaxValue;

    private Dictionary<ActivityType, uint> m_ActivityToBig = new Dictionary<ActivityType, uint>();

    /// <summary>
    /// Big type, then activity type, then that activity's role info. This is the cache read by the
    /// pages and the tip checks.
    /// </summary>
    private Dictionary<uint, Dictionary<ActivityType, RoleActInfo>> m_Activitys = new Dictionary<uint, Dictionary<ActivityType, RoleActInfo>>();
    /// <summary>
    /// Big types in panel list order. A big type's position here is the index used for selection
    /// and for tips.
    /// </summary>
    private List<UInt32> m_ShowingActivitys = new List<UInt32>();
    /// <summary>
    /// Pages grouped by big type. A big type may hold several pages, and all of them are called
    /// back for it.
    /// </summary>
    private Dictionary<uint, List<PageInfo>> m_RegisteredPages = new Dictionary<uint,List<PageInfo>>();

    public ActivityProxy()
    {
    }

    public void RegisterPage()
    {

    }

    ~ActivityProxy()
    {

    }

    public void RegisterEvent()
    {
        ActivityPanel.Action_Destroy += DestroyActivityPanel;
        ActivityPanel.Action_Exit += ExitActivityPanel;
        ActivityPanel.Action_ActivitySelected += ActivitySelected;
        ActivityPanel.Action_ShowActivityItem += ShowActivityItem;

        NetworkManager.instance.Register(Convert.ToUInt16(RALSAVO.MSGID_ACTIVITYSERVER.ACSREQ_GETACTINFO), Resp_GetActInfo);
        NetworkManager.instance.Register(Convert.ToUInt16(RALSAVO.MSGID_ACTIVITYSERVER.ACSNOTIFY_ACTINFO), Noti_ActInfo);
        NetworkManager.instance.Register(Convert.ToUInt16(RALSAVO.MSGID_ACTIVITYSERVER.ACSREQ_RECVPRIZE), Resp_GetRecvPrize);
        NetworkManager.instance.Register(Convert.ToUInt16(RALSAVO.MSGID_ACTIVITYSERVER.ACSREQ_RAFFLE), Resp_Raffle);
        NetworkManager.instance.Register(Convert.ToUInt16(RALSAVO.MSGID_ACTIVITYSERVER.ACSNOTIFY_RAFFLE), Noti_Raffle);
        NetworkManager.instance.Register(Convert.ToUInt16(RALSAVO.MSGID_ACTIVITYSERVER.ACS_RESP_ACTION), Resp_Action);
        NetworkManager.instance.Register(Convert.ToUInt16(RALSAVO.MSGID_ACTIVITYSERVER.ACSNOTIFY_ACTION), Noti_Action);
        NetworkManager.instance.Register(Convert.ToUInt16(RALSAVO.MSGID_ACTIVITYSERVER.ACSNOTIFY_ACTDATA), Noti_ActData);
    }

    /// <summary>
    /// Pages are appended with no duplicate check, so registering the same info twice makes its
    /// callbacks run twice.
    /// </summary>
    public void RegisterPage(PageInfo info)
    {
        uint iBigType = ActivityTypeToBigType(info.eType);
        if (!m_RegisteredPages.ContainsKey(iBigType))
        {
            m_RegisteredPages[iBigType] = new List<PageInfo>();
        }

        m_RegisteredPages[iBigType].Add(info);
    }

    /// <summary>
    /// 显示活动面板
    /// </summary>
    /// <param name="index_select"></param>
    public void ShowActivityPanel(UInt32 index_select = 0)
    {
        // Passing 0 keeps the current selection, so 0 can never be chosen as a big type here.
        if (index_select != 0)
        {
            m_iSelectBigType = index_select;
        }

        // The rest runs only after the panel has loaded, so the panel is looked up inside the
        // callback.
        UIManager.instance.AddPanelAsync(UIPath.ActivityPanel, (UnityEngine.GameObject go) =>
        {
            ActivityPanel panel = UIManager.instance.GetPanelComp<ActivityPanel>(UIPath.ActivityPanel);

            Int32 iSeconds = TimeManager.instance.GetServerSeconds();
            string sTime = DateTimeUtils.TimeFormat(iSeconds, StringTableReader.instance.GetItem("yyyy_mm_dd"));
            panel.SetTime(sTime);


            // With an empty cache, the list is cleared and the info request starts; the list is
            // not filled from this path.
            if (0 == m_Activitys.Count)
            {
                panel.ResetActivitys(0, true);
                CoroutineProvider.instance
                    .StartCoroutine(Req_GetActInfo());
            }
            else if (m_iSelectBigType != uint.MaxValue)
            {
                // The stored big type is converted to its list position. If it is not showing, the
                // index stays -1 and that is what gets selected.
                int index = -1;
                for (int i = 0; i < m_ShowingActivitys.Count; i++)
                {
                    if (m_ShowingActivitys[i] == m_iSelectBigType)
                    {
                        index = i;
                        break;
                    }
                }

                ActivitySelected(index);
                panel.ResetActivitys(m_ShowingActivitys.Count, false);
            }
            else
            {
                panel.ResetActivitys(m_ShowingActivitys.Count, true);
                ActivitySelected(0);
            }
        });
    }

    private void ExitActivityPanel()
    {
		UIManager.instance.DestroyPanel(UIPath.ActivityPanel);
    }

    /// <summary>
    /// Clearing the selection here means the next ShowActivityPanel call without an argument opens
    /// at the first entry.
    /// </summary>
    private void DestroyActivityPanel()
    {
       
		m_iSelectBigType = uint.MaxValue;
    }

    /// <summary>
    /// 选择活动
    /// </summary>
    /// <param name="index"></param>
    private void ActivitySelected(int index)
    {
      
    }

    private string GetBigName(uint bigType)
    {
       

        return string.Empty;
    }

    /// <summary>
    /// Turns the tip on for the big type's list row when any of its sub activities has ACT_AVAIL
    /// status. Nothing is done if the panel is closed or the big type is not cached.
    /// </summary>
    private void UpdateActivityTips(uint bigType)
    {
        ActivityPanel panel = UIManager.instance.GetPanelComp < ActivityPanel >(UIPath.ActivityPanel);
        if (panel == null)
        {
            return;
        }

        if (!m_Activitys.ContainsKey(bigType))
        {
            return;
        }

        // If the big type is cached but not shown in the list, SetTips still receives -1.
        int index = -1;
        for (int i = 0; i < m_ShowingActivitys.Count; i++)
        {
            if (m_ShowingActivitys[i] == bigType)
            {
                index = i;
                break;
            }
        }

        bool isTip = CanReceive(bigType);

        panel.SetTips(index, isTip);
    }

    /// <summary>
    /// Sends the selected big type's data to its pages with the flag true, while data updates send
    /// false.
    /// </summary>
    private void CallBackActivitySelected()
    {
        if (!m_RegisteredPages.ContainsKey(m_iSelectBigType))
        {
            return;
        }

        foreach (PageInfo index in m_RegisteredPages[m_iSelectBigType])
        {
            if (index.activeCallBack != null)
            {
                Dictionary<ActivityType, RoleActInfo> mRoleActInfo = GetActivityInfo(m_iSelectBigType);
                index.activeCallBack(mRoleActInfo, true);
            }
        }
    }

    private void ShowActivityItem(int index, int deindex)
    {

    }

    //用于活动页面调用
    public RALSAVO.RoleActInfo GetActivityInfo(RALSAVO.ActivityType eType)
    {
        uint iBigType = ActivityTypeToBigType(eType);
        if (!m_Activitys.ContainsKey(iBigType))
        {
            return null;
        }

        if (!m_Activitys[iBigType].ContainsKey(eType))
        {
            return null;
        }

        return m_Activitys[iBigType][eType];
    }

    public void SetPanelMask(bool ismask)
    {
        ActivityPanel panel = UIManager.instance.GetPanelComp<ActivityPanel>(UIPath.ActivityPanel);
        if (panel != null)
        {
            panel.SetMask(ismask);
        }
    }

    /// <summary>
    /// Returns the cached dictionary itself and not a copy, so callers that change it change the
    /// cache.
    /// </summary>
    public Dictionary<ActivityType, RoleActInfo> GetActivityInfo(uint bigType)
    {
       
        if (!m_Activitys.ContainsKey(bigType))
        {
            return null;
        }

        return m_Activitys[bigType];
    }

    public bool CanReceive(uint bigType)
    {
        if (!m_Activitys.ContainsKey(bigType))
        {
            return false;
        }

        foreach (KeyValuePair<ActivityType, RoleActInfo> its in m_Activitys[bigType])
        {
            foreach (ActSubInfo it in its.Value.actSubInfoList)
            {
                if (it.actStatus == RALSAVO.ActStatus.ACT_AVAIL)
                {
                    return true;
                }
            }
        }

        return false;
    }

    bool CanReceive(RALSAVO.RoleActInfo info)
    {
        foreach (ActSubInfo it in info.actSubInfoList)
        {
            if (it.actStatus == RALSAVO.ActStatus.ACT_AVAIL)
            {
                return true;
            }
        }
        return false;
    }

    private Int32 Compare_Member(uint a, uint b)
    {
		if (GetBigKey(a) > GetBigKey(b))
        {
            return 1;
        }
        else
        {
            return -1;
        }
    }

    private UInt32 GetBigKey(uint bigtype)
    {
      

        return 0;
    }

    public uint ActivityTypeToBigType(RALSAVO.ActivityType eType)
    {

        return 0;
    }

    private void UpdateActivity(List<RALSAVO.RoleActInfo> roleActInfoList)
    {
    }

    /// <summary>
    /// Replaces cached sub entries that have the same actSubType. Every match in the list is
    /// replaced, and each replacement calls upDateActSubConfig with the frame's actNum. Sub infos
    /// whose big type or activity type is not cached are dropped.
    /// </summary>
    private void UpdateSubActInfo(List<RALSAVO.ActSubInfo> actSubInfos)
    {
        List<uint> refresh_boxs = new List<uint>();

        foreach (RALSAVO.ActSubInfo subinfo in actSubInfos)
        {
            uint iGegType = ActivityTypeToBigType(subinfo.actType);

            if (!m_Activitys.ContainsKey(iGegType))
            {
                continue;
            }

            if (!m_Activitys[iGegType].ContainsKey(subinfo.actType))
            {
                continue;
            }

            for (int i = 0; i < m_Activitys[iGegType][subinfo.actType].actSubInfoList.Count; i++)
            {
                if (subinfo.actSubType == m_Activitys[iGegType][subinfo.actType].actSubInfoList[i].actSubType)
                {
                    m_Activitys[iGegType][subinfo.actType].actSubInfoList[i] = subinfo;

                    upDateActSubConfig(subinfo, (uint)m_Activitys[iGegType][subinfo.actType].actFrameInfo.actNum);
                }
            }

            // A big type is queued once even when several sub infos, or none that matched, belong
            // to it. This keeps the refresh below to one pass per big type.
            if (!refresh_boxs.Contains(iGegType))
            {
                refresh_boxs.Add(iGegType);
            }
        }

        foreach (uint iBigType in refresh_boxs)
        {
            UpdateActivityTips(iBigType);

            if (m_RegisteredPages.ContainsKey(iBigType))
            {
                foreach (PageInfo index in m_RegisteredPages[iBigType])
                {
                    if (index.activeCallBack != null)
                    {
                        Dictionary<ActivityType, RoleActInfo> mRoleActInfo = GetActivityInfo(iBigType);
                        index.activeCallBack(mRoleActInfo, false);
                    }
                    if (index.activeNotiCallBack != null)
                    {
                        // Each notice callback gets the whole incoming list, not only the entries
                        // for its own big type.
                        index.activeNotiCallBack(actSubInfos);
                    }

                }
            }
        }

		// The event fires for every incoming sub info, so one activity type can be reported more
		// than once.
		foreach (var item in actSubInfos) 
		{
			if (ActivitystateChange != null)
			{
				ActivitystateChange(item.actType);
			}
		}
    }

    /// <summary>
    /// Sets the status of the first cached sub entry with the given sub type, then refreshes tips,
    /// pages and listeners. A VOID status, or an activity that is not cached, changes nothing and
    /// notifies no one.
    /// </summary>
    private void UpdateActivityState(RALSAVO.ActivityType eType, int eSubType, RALSAVO.ActStatus eStatus)
    {
        uint iBigType = ActivityTypeToBigType(eType);

        if (!m_Activitys.ContainsKey(iBigType))
        {
            return;
        }

        if (!m_Activitys[iBigType].ContainsKey(eType))
        {
            return;
        }
        if (eStatus == RALSAVO.ActStatus.VOID)
        {
            return;
        }

        foreach (RALSAVO.ActSubInfo subinfo in m_Activitys[iBigType][eType].actSubInfoList)
        {
            if (subinfo.actSubType == eSubType)
            {
                subinfo.actStatus = eStatus;
                break;
            }
        }

        UpdateActivityTips(iBigType);

        if (m_RegisteredPages.ContainsKey(iBigType))
        {


            foreach (PageInfo index in m_RegisteredPages[iBigType])
            {
                if (index.activeCallBack != null)
                {
                    Dictionary<ActivityType, RoleActInfo> mRoleActInfo = GetActivityInfo(iBigType);
                    index.activeCallBack(mRoleActInfo, false);
                }
            }
        }


		if (ActivitystateChange != null)
		{
			ActivitystateChange(eType);
		}
    }

    /// <summary>
    /// Sends the request and returns at once. The reply goes to Resp_GetActInfo through the handler
    /// added in RegisterEvent.
    /// </summary>
    public void Req_GetActInfo(int mode, List<RALSAVO.ActivityType> activitys)
    {
        RALSAVO.ACSGetActInfoReq urlReq = new RALSAVO.ACSGetActInfoReq();
        urlReq.roleID = RoleManager.instance.RoleId;
        urlReq.mode = mode;        // 0:不返回活动基本信息ActRoleInfo; 1:返回活动基本信息表ActRoleInfoList
        urlReq.actType.AddRange(activitys);
        
        NetworkManager.instance.sendOneMsg(urlReq);
    }

    /// <summary>
    /// Coroutine form that always asks for mode 0. On success it passes the reply straight to
    /// Resp_GetActInfo, and on a network error it does nothing.
    /// </summary>
    public System.Collections.IEnumerator Req_GetActInfo()
    {
        WaitForResp<RALSAVO.ACSGetActInfoReq, RALSAVO.ACSGetActInfoResp> net = new WaitForResp<RALSAVO.ACSGetActInfoReq, RALSAVO.ACSGetActInfoResp>(
         new RALSAVO.ACSGetActInfoReq()
         {
             roleID = RoleManager.instance.RoleId,
             mode = 0        // 0:不返回活动基本信息ActRoleInfo; 1:返回活动基本信息表ActRoleInfoList
         }
        );

        yield return CoroutineProvider.instance
            .StartCoroutine(net);

        if (!net.error.HasValue)
            Resp_GetActInfo(net.resp);
    }

    private void Resp_GetActInfo(object resp_)
    {
        RALSAVO.ACSGetActInfoResp msg = (RALSAVO.ACSGetActInfoResp)resp_;
        if (msg.nErrorCode == 0)
        {
            alvatro.DebugerLog.Log("Resp_GetActInfo Success!!!");
            // Only mode 1 replies are passed to UpdateActivity and to the daily mission notice.
            if (msg.mode == 0)
            {
       
            }
            else if (msg.mode == 1)
            {
                UpdateActivity(msg.roleActInfoList);

                Singleton<DailyActiveProxy>.instance.missionChange();            //每日任务通知
            }
        }
        else
        {
            alvatro.DebugerLog.Log("Resp_GetActInfo error: " + msg.nErrorCode);
        }
    }

    private void Noti_ActInfo(object noti_)
    {
        RALSAVO.ACSActInfoNoti msg = (RALSAVO.ACSActInfoNoti)noti_;
      
        UpdateSubActInfo(msg.actSubInfo);


    }

    public void Req_GetRecvPrize(RALSAVO.ActivityType eType, int iActSubType, int itemId, int iPrizeIndex)
    {
        RALSAVO.ACSRecvPrizeReq urlReq = new RALSAVO.ACSRecvPrizeReq();
        urlReq.actType = eType;
        urlReq.actSubType =iActSubType;
        urlReq.itemID = itemId;
        urlReq.prizeIndex = iPrizeIndex;

        NetworkManager.instance.sendOneMsg(urlReq);
    }

    public void Req_GetRecvPrize(RALSAVO.ACSRecvPrizeReq req)
    {
        NetworkManager.instance.sendOneMsg(req);
    }

    /// <summary>
    /// On success the cached status is updated before RecvPrizeCallBack runs, so pages see the new
    /// status. Errors are only logged.
    /// </summary>
    private void Resp_GetRecvPrize(object resp_)
    {
        RALSAVO.ACSRecvPrizeResp msg = (RALSAVO.ACSRecvPrizeResp)resp_;
        if (msg.nErrorCode == 0)
        {
            alvatro.DebugerLog.Log("Resp_GetRecvPrize Success!!!");
            UpdateActivityState(msg.actType, msg.actSubType, msg.actNewStatus);

            uint iBigType = ActivityTypeToBigType(msg.actType);
            if (m_RegisteredPages.ContainsKey(iBigType))
            {
                foreach (PageInfo index in m_RegisteredPages[iBigType])
                {
                    if (index.RecvPrizeCallBack != null)
                    {
                        index.RecvPrizeCallBack(msg);
                    }
                }
            }
        }
        else
        {
            alvatro.DebugerLog.Log("Resp_GetRecvPrize error: " + msg.nErrorCode);
        }
    }

    /// <summary>
    /// Only the first five options are sent, as option1 to option5. Extra elements are ignored, and
    /// a null or short array leaves the remaining fields unset.
    /// </summary>
    public void Req_Raffle(RALSAVO.ActivityType eType, int iActSubType, int[] options)
    {
        RALSAVO.ACSRaffleReq urlReq = new RALSAVO.ACSRaffleReq();
        urlReq.actType=eType;
        urlReq.actSubType=iActSubType;

        if (null != options)
        {
            if (options.Length > 0)
            {
                urlReq.option1 = options[0];
            }
            if (options.Length > 1)
            {
                urlReq.option2 = options[1];
            }
            if (options.Length > 2)
            {
                urlReq.option3 = options[2];
            }
            if (options.Length > 3)
            {
                urlReq.option4 = options[3];
            }
            if (options.Length > 4)
            {
                urlReq.option5 = options[4];
            }
        }
        NetworkManager.instance.sendOneMsg(urlReq);
    }

    /// <summary>
    /// Unlike the prize and action replies, RaffleCallBack runs before the status update, and it
    /// also runs on errors so that pages can react to a failed raffle.
    /// </summary>
    private void Resp_Raffle(object resp_)
    {
        RALSAVO.ACSRaffleResp msg = (RALSAVO.ACSRaffleResp)resp_;
        if (msg.nErrorCode == 0)
        {


            alvatro.DebugerLog.Log("Resp_Raffle Success!!!");

            uint iBigType = ActivityTypeToBigType(msg.actType);
            if (m_RegisteredPages.ContainsKey(iBigType))
            {
                foreach (PageInfo index in m_RegisteredPages[iBigType])
                {
                    if (index.RaffleCallBack != null)
                    {
                        index.RaffleCallBack(msg);
                    }
                }
            }
          
            
            UpdateActivityState(msg.actType, msg.actSubType, msg.actNewStatus);
        }
        else
        {

            uint iBigType = ActivityTypeToBigType(msg.actType);
            if (m_RegisteredPages.ContainsKey(iBigType))
            {
                foreach (PageInfo index in m_RegisteredPages[iBigType])
                {
                    if (index.RaffleCallBack != null)
                    {
                        index.RaffleCallBack(msg);
                    }
                }
            }

            alvatro.DebugerLog.Log("Resp_Raffle error: " + msg.nErrorCode);
        }
    }

    private void Noti_Raffle(object noti_)
    {

    }

    /// <summary>
    /// Builds the request from its parts: destIDList and message are added only when not null, and
    /// the options follow the same five-slot rule as Req_Raffle.
    /// </summary>
    public void Req_Action(RALSAVO.ActivityType eType, int iActSubType, int iItemId, int quantity, List<Int64> destIDList, string message, int[] options)
    {
        RALSAVO.ACSActionReq urlReq = new RALSAVO.ACSActionReq();
        urlReq.actType = eType;
        urlReq.actSubType = iActSubType;
        urlReq.itemID = iItemId;
        urlReq.quantity = quantity;
        if (null != destIDList)
        {
            urlReq.destIDList.AddRange(destIDList);
        }
        if (null != message)
        {
            urlReq.message = message;
        }
        if (null != options)
        {
            if (options.Length > 0)
            {
                urlReq.option1 = options[0];
            }
            if (options.Length > 1)
            {
                urlReq.option2 = options[1];
            }
            if (options.Length > 2)
            {
                urlReq.option3 = options[2];
            }
            if (options.Length > 3)
            {
                urlReq.option4 = options[3];
            }
            if (options.Length > 4)
            {
                urlReq.option5 = options[4];
            }
        }

        NetworkManager.instance.sendOneMsg(urlReq);
    }

    public void Req_Action(RALSAVO.ACSActionReq req)
    {
        NetworkManager.instance.sendOneMsg(req, true);
    }

    /// <summary>
    /// On success the status is updated first and then ActionCallBack runs. Errors are only logged,
    /// and the pages are not called back.
    /// </summary>
    private void Resp_Action(object resp_)
    {
        RALSAVO.ACSActionResp msg = (RALSAVO.ACSActionResp)resp_;
        if (msg.nErrorCode == 0)
        {

            
            alvatro.DebugerLog.Log("Resp_Action Success!!!");

            UpdateActivityState(msg.actType, msg.actSubType, msg.actNewStatus);
            uint iBigType = ActivityTypeToBigType(msg.actType);
            if (m_RegisteredPages.ContainsKey(iBigType))
            {
                foreach (PageInfo index in m_RegisteredPages[iBigType])
                {
                    if (index.ActionCallBack != null)
                    {
                        index.ActionCallBack(msg);
                    }
                }
            }
        }
        else
        {
            alvatro.DebugerLog.Log("Resp_Action error: " + msg.nErrorCode);
        }
    }

    private void Noti_Action(object noti_)
    {
        alvatro.DebugerLog.Log("Noti_Action ");
      
    }

    /// <summary>
    /// Merges incoming values into the activity's parallel lists, where valueTypeList[i] names
    /// valueDataList[i]. A type already present has its value overwritten at the same index. A new
    /// type is appended to both lists, which keeps them aligned. For example, types [3,5] with data
    /// [10,20], merged with types [5,7] and data [25,1], become [3,5,7] and [10,25,1].
    /// </summary>
    private void UpdateActivityValue(RALSAVO.ActValueInfo valueInfo)
    {
        uint iBigType = ActivityTypeToBigType(valueInfo.actType);

        if (!m_Activitys.ContainsKey(iBigType))
        {
            return;
        }

        // The loop looks at every cached activity in the big type and merges only into those whose
        // actType matches.
        foreach (KeyValuePair<ActivityType, RoleActInfo> its in m_Activitys[iBigType])
        {
            if (its.Value.actType == valueInfo.actType)
            {
                for (int i = 0; i < valueInfo.valueTypeList.Count; i++)
			    {
				    int valueType = valueInfo.valueTypeList[i];
				
				    if (its.Value.actValueInfo.valueTypeList.Contains(valueType))
				    {
					    int index = its.Value.actValueInfo.valueTypeList.IndexOf(valueType);
					    its.Value.actValueInfo.valueDataList[index] = valueInfo.valueDataList[i];
				    }
				    else
				    {
					    its.Value.actValueInfo.valueTypeList.Add(valueType);
					    its.Value.actValueInfo.valueDataList.Add(valueInfo.valueDataList[i]);
				    }
			    }
            }
        }

        // Only activeCallBack is called here, with the flag false. Tips and ActivitystateChange
        // are not touched by value updates.
        if (m_RegisteredPages.ContainsKey(iBigType))
        {
            foreach (PageInfo index in m_RegisteredPages[iBigType])
            {
                if (index.activeCallBack != null)
                {
                    Dictionary<ActivityType, RoleActInfo> mRoleActInfo = GetActivityInfo(iBigType);
                    index.activeCallBack(mRoleActInfo, false);
                }
            }
        }
    }

    private void Noti_ActData(object noti_)
    {
        RALSAVO.ACSActDataNoti msg = (RALSAVO.ACSActDataNoti)noti_;

        alvatro.DebugerLog.Log("Noti_ActData ");

        UpdateActivityValue(msg.actValueInfo);
    }


    private void upDateActSubConfig(RALSAVO.ActSubInfo subinfo, uint actNum)
    { 
    }
}

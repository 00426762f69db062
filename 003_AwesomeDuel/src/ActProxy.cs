/*
 * Caches the player's activity data sent by the server and uses it to drive the activity panel and
 * the world-map menu buttons. GetActivityInfoReq fills the frame, per-ID and grouped caches, then
 * InitActInfo registers the sub-proxies and ResetActivity chooses which activity keys are listed
 * and in what order; GetSpecialActInfoReq fills the special-activity cache and runs InitActInfo2.
 * Panel events come back into ActivitySelected and ShowActivityItem, which turn a list index into
 * a key and load the page registered for it through RegisterPage. Claim, action and special-action
 * replies and server notifications update cached entries in place, then call the UpdateInfo
 * callbacks of pages registered under the current selection and the activeUpdate event.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

using RALSAVO;
using ResClass = RoleStandAloneResource;

/// <summary>
/// Singleton shared by the activity panel, the gift panels and the sub-proxies; all of them read
/// its caches, so they must be refilled by GetActivityInfoReq before the panel is opened.
/// </summary>
public class ActProxy : Singleton<ActProxy> {
	/// <summary>
	/// Frame info per (bigtype, type) key; when the server sends several frames for one key, only
	/// the first one is kept.
	/// </summary>
	private Dictionary<ActivityAllInfokey, ActivityFrameInfo> m_ActFrameInfo = new Dictionary<ActivityAllInfokey, ActivityFrameInfo>();
	/// <summary>
	/// Every ActivityInfo from the last full fetch, keyed by ID, including entries that have no
	/// config row or no frame and so were left out of m_ActivityAllInfo.
	/// </summary>
	private Dictionary<int, ActivityInfo> m_ActInfo = new Dictionary<int, ActivityInfo>();
	/// <summary>
	/// Activities grouped by key, each joined with its config row and frame. Sorting through
	/// GetListActivityAllInfo reorders these lists in place, which changes which entry is at index
	/// 0 for ResetActivity and GetBigKey.
	/// </summary>
	private Dictionary<ActivityAllInfokey, List<ActivityAllInfo>> m_ActivityAllInfo = new Dictionary<ActivityAllInfokey, List<ActivityAllInfo>>();
    /// <summary>
    /// Page descriptors per key, appended by RegisterPage; a key can hold several, and the first
    /// with a non-empty path is the one loaded.
    /// </summary>
    private Dictionary<ActivityAllInfokey, List<ActPageInfo>> m_RegisteredPages = new Dictionary<ActivityAllInfokey, List<ActPageInfo>>();
	public System.Action<ActivityAllInfokey> activeUpdate;
	public System.Action<SpecialActType> activeUpdateRaff;
	/// <summary>
	/// Key of the selected activity; update notifications are forwarded only to pages registered
	/// under this key.
	/// </summary>
	private ActivityAllInfokey m_iSelectBigType = new ActivityAllInfokey(ActBigtype.None,0);
	/// <summary>
	/// Keys that passed the ResetActivity filter, each mapped to a one-entry dictionary holding
	/// that same key and its first grouped activity; GetBigName reads the name from it.
	/// </summary>
	private Dictionary<ActivityAllInfokey,Dictionary<ActivityAllInfokey, ActivityAllInfo>> m_Activitys = new Dictionary<ActivityAllInfokey, Dictionary<ActivityAllInfokey, ActivityAllInfo>>();
	/// <summary>
	/// Keys shown in the panel, in list order; the panel's item indexes are positions in this list.
	/// </summary>
	private List<ActivityAllInfokey> m_ShowingActivitys = new List<ActivityAllInfokey>();
	public Dictionary<SpecialActType, SpecialActInfo> m_SpecialInfo = new Dictionary<SpecialActType, SpecialActInfo>();
	public bool actInfoSate = false;
	public List<int> OnLinePointTime = new List<int>();
	
	
	/// <summary>
	/// Subscribes panel, gift and network events to this instance. Each call adds another
	/// subscription, so it is meant to run once; otherwise each event would be handled twice.
	/// </summary>
	public void InitRegisterEvent()
	{

		ActivityPanel.Action_Destroy +=new System.Action( DestroyActivityPanel)   ;
		ActivityPanel.Action_Exit +=new System.Action( ExitActivityPanel)   ;
		ActivityPanel.Action_ActivitySelected += new System.Action<int>(ActivitySelected);
		ActivityPanel.Action_ShowActivityItem += new System.Action<int,int>(ShowActivityItem);
	
		// The two server pushes: one updates a single activity in place, the other triggers a full
		// refetch.
		NetworkManager.instance.Register(Convert.ToUInt16(MSGID_ACTIVITYSERVER.MSGID_ACTIVITYSERVER_NOTI_GET_ACTIVITYINFOLIST), GetActivityInfoNoti);
		NetworkManager.instance.Register(Convert.ToUInt16(MSGID_ACTIVITYSERVER.MSGID_ACSC_NOTI_REGETACT), ReGetActivityInfoNoti);

	    LevelGift.Action_Reveive +=new System.Action<int>(receive);
		LevelGift.Action_TODO +=new System.Action<int,string>(share);

		ActGiftPanel.Action_Reveive+=receive;
		ActGiftPanel.Action_Share+=share;
	
		InvGiftPanel.Action_Reveive+=receive;

		SignInProxy.instance.RegisterEvent();
		
		ShareGift.Action_Rechange +=Rechange;
		TitleGift.Action_Rechange +=Rechange;

		ActGiftPanel.Action_Rechange +=Rechange;
		
	
	}

	/// <summary>
	/// The id is ignored; every recharge button from these gift panels opens the same pay panel.
	/// </summary>
	private void Rechange(int i)
    {
        VipPayProxy.instance.ShowPayPanel(true);
    }

    private bool GetTest(){
		return false;
	}
    /// <summary>
    /// True when the key (EActivityRechangeMoney, 1) has at least one entry that is not closed. The
    /// list is sorted by state rank with Close ranked last (5), so its first entry is Close only
    /// when every entry is Close. Returns false when the key is missing or hidden by the share
    /// check.
    /// </summary>
    public bool GetIsFirst()
    {
        ActivityAllInfokey k = new ActivityAllInfokey();
        k.bigtype = ActBigtype.EActivityRechangeMoney;
        k.type = 1;
        List<ActivityAllInfo> id = ActProxy.instance.GetListActivityAllInfo(k, true);
        if (id != null)
            return id[0].ActInfo.State != ActivityState.AS_State_Close;

        return false;
    }

	/// <summary>
	/// Returns null rather than throwing when the key is not cached.
	/// </summary>
	public ActivityFrameInfo GetActivityFrameInfo(ActivityAllInfokey key){

		if(m_ActFrameInfo.ContainsKey(key)){
			return m_ActFrameInfo[key];
		}
		return null;
	}
	public Dictionary<ActivityAllInfokey, ActivityFrameInfo> Getm_ActFrameInfo(  )
    {
		return m_ActFrameInfo;
	}	

	public ActivityInfo GetActivityInfo(int key){

		if(m_ActInfo.ContainsKey(key)){
			return m_ActInfo[key];
		}
		return null;
	}

	public SpecialActInfo GetSpecialActInfo(SpecialActType key){
		if(m_SpecialInfo.ContainsKey(key)){
			return m_SpecialInfo[key];
		}
		
		return null;
	}

	/// <summary>
	/// Returns the cached list itself, sorted in place: by state rank then ID when state is true,
	/// by ID alone otherwise. Returns null when the key is missing, or when its first entry belongs
	/// to batch 1 while sharing is closed.
	/// </summary>
	public List<ActivityAllInfo> GetListActivityAllInfo(ActivityAllInfokey key,bool state = true){
		if(m_ActivityAllInfo.ContainsKey(key)){
			List<ActivityAllInfo> ss = m_ActivityAllInfo[key];
            if (ss[0].act.ActBatch == 1 && !ShareProxy.IsOpen())
				     return null;
			if(state){
				ss.Sort(Compare_Member);
			}else{
				ss.Sort(Compare_MemberID);
			}
			return ss;
		}
		return null;
	}

	public Dictionary<ActivityAllInfokey, List<ActivityAllInfo>> GetActivityAllInfo(){
		return m_ActivityAllInfo;
	}

	/// <summary>
	/// Runs after every successful reply to GetActivityInfoReq, even when the reply carries an
	/// error code: it registers the sub-proxies, rebuilds the three shown-activity sets, then swaps
	/// the FirstPay and Recharge menus.
	/// </summary>
	void InitActInfo(){
		
		Singleton<UpDateInfoProxy>.instance.ClosePanel();
        Singleton<ActiveHappy7DayProxy>.instance.RegisterEvent();
		
		Singleton<LevelGiftProxy>.instance.RegisterEvent();	

		Singleton<ActGiftProxy>.instance.RegisterEvent();
        Singleton<InvGiftProxy>.instance.RegisterEvent();

        Singleton<ActivityBuyItemProxy>.instance.RegisterEvent();
		Singleton<OpenGiftProxy>.instance.RegisterEvent();	

		Singleton<CardGiftProxy>.instance.RegisterEvent();

		Singleton<ShareGiftProxy>.instance.RegisterEvent();

		Singleton<DailyActiveProxy>.instance.RegisterEvent();

		
		
		Singleton<VipPayProxy>.instance.RegisterGiftInfo();

		Singleton<VipPayProxy>.instance.RegisterGiftInfoRechange();

		Singleton<TitleGiftProxy>.instance.RegisterEvent();
        Singleton<WishingStarProxy>.instance.RegisterEvent();
		
		Singleton<OnePayproxy>.instance.RegisterEvent();

		Singleton<WeixinCDkProxy>.instance.RegisterEvent();
		Singleton<GuildDonatActProxy>.instance.RegisterEvent();
		


		// The sub-proxies are registered before the resets so that the rebuilt data is used by
		// registered handlers.
		ResetActivity();
		Singleton<ActRechangeProxy>.instance.ResetActivity();
		Singleton<ActOpenProxy>.instance.ResetActivity();		
		
		
		// Exactly one of FirstPay and Recharge stays on the world map, chosen by GetIsFirst.
		if(GetIsFirst()){
			WorldMapManager.instance.AddMenu(WorldMapManager.MenuType.FirstPay);    	
	    	WorldMapManager.instance.RemoveMenu(WorldMapManager.MenuType.Recharge);
		}else{
			WorldMapManager.instance.AddMenu(WorldMapManager.MenuType.Recharge);    	
	    	WorldMapManager.instance.RemoveMenu(WorldMapManager.MenuType.FirstPay);
			
		}		
	}	
	
	/// <summary>
	/// Runs after a successful special-activity fetch; registers the proxies that read
	/// m_SpecialInfo, then redoes the FirstPay/Recharge swap.
	/// </summary>
	void InitActInfo2(){
	
       LuckyDrawGiftProxy.instance.RegisterEvent();
		
		Singleton<RandGiftProxy>.instance.RegisterEvent();

		PowerGiftProxy.instance.RegisterEvent();
		
		Singleton<TigerGiftProxy>.instance.RegisterEvent();

		Singleton<CdkGiftProxy>.instance.RegisterEvent();	
		Singleton<MoneyRankActProxy>.instance.RegisterEvent();
		
		Singleton<ActivityCumulativeLoginProxy>.instance.RegisterEvent();
		
		if(GetIsFirst()){
			WorldMapManager.instance.AddMenu(WorldMapManager.MenuType.FirstPay);    	
	    	WorldMapManager.instance.RemoveMenu(WorldMapManager.MenuType.Recharge);
		}else{
			WorldMapManager.instance.AddMenu(WorldMapManager.MenuType.Recharge);    	
	    	WorldMapManager.instance.RemoveMenu(WorldMapManager.MenuType.FirstPay);
			
		}
	}
	/// <summary>
	/// The tip defaults to empty, so the two-argument panel events and a direct call with only an
	/// id reach the same handler.
	/// </summary>
	private void share(int id,string tip=""){
        DailyActiveProxy.instance.DailyGotoPanel(id,tip);
    }
	/// <summary>
	/// Claiming runs as a coroutine through CoroutineProvider; the cache update and reward display
	/// happen when the reply arrives.
	/// </summary>
	private void receive(int id){
		CoroutineProvider.instance.StartCoroutine(GetPrizeInfoReq(id));
	}

	/// <summary>
	/// Appends without checking for duplicates, so registering the same page twice makes its
	/// callbacks run twice.
	/// </summary>
	public void RegisterPage(ActPageInfo info)
	{
        ActivityAllInfokey eType = info.eType;
        if (!m_RegisteredPages.ContainsKey(eType))
        {
            m_RegisteredPages[eType] = new List<ActPageInfo>();
        }

        m_RegisteredPages[eType].Add(info);
	}

	/// <summary>
	/// Stores the wanted selection, then opens the panel asynchronously; the callback finds the
	/// key's position in m_ShowingActivitys and selects it. A key with bigtype None selects the
	/// first item instead.
	/// </summary>
	public void ShowActivityPanel(ActivityAllInfokey index_select)
	{
		m_iSelectBigType = index_select;
		UIManager.instance.AddPanelAsync(UIPath.ActivityPanel, delegate(GameObject go)
		{
			ActivityPanel comp = UIManager.instance.GetPanelComp<ActivityPanel>(UIPath.ActivityPanel,false);
		    int curTime = Singleton<TimeManager>.instance.GetServerSeconds();
            String time = DateTimeUtils.TimeFormat(curTime, Singleton<StringTableReader>.instance.GetItem("yyyy_mm_dd"));
			comp.SetTime(time);
			
            if (m_iSelectBigType.bigtype != ActBigtype.None)
            {
				// Stays -1 when the wanted key is not listed, and ActivitySelected then returns
				// without changing the selection.
				int index = -1;
				int count = m_ShowingActivitys.Count;
				for(int i =0; i < count; i ++){
					if(m_ShowingActivitys[i].bigtype == m_iSelectBigType.bigtype)
					{
						if( m_ShowingActivitys[i].type == m_iSelectBigType.type){
							index = i;
							break;
						}
					}
				}
				ActivitySelected(index);
				comp.ResetActivitys(m_ShowingActivitys.Count, false);

            }
            else
            {
                comp.ResetActivitys(m_ShowingActivitys.Count, true);
				ActivitySelected(0);
            }
		});
	}
	/// <summary>
	/// Fills one panel row. Indexes outside m_ShowingActivitys and keys missing from m_Activitys
	/// are ignored.
	/// </summary>
	private void ShowActivityItem(int index , int deindex)
    {
        if (index < 0 || index >= m_ShowingActivitys.Count)
        {
            return;
        }
        ActivityPanel panel = UIManager.instance.GetPanelComp<ActivityPanel>(UIPath.ActivityPanel, false);
        if (panel == null)
        {
            return;
        }
		ActivityAllInfokey key = m_ShowingActivitys[index];

        if (!m_Activitys.ContainsKey(key))
        {
            return;
        }
        String name = GetBigName(key);
		
        Boolean bSelected =( key.bigtype == m_iSelectBigType.bigtype && key.type == m_iSelectBigType.type);
		// Types 30 to 39, 40 to 49 and 50 to 59 share one icon each; for example type 35 under
		// bigtype 2 gives icon "activity219", while type 7 under bigtype 2 gives "activity27". The
		// same ranges pick the menus in ResetActivity.
		int type = 0;
		if(key.type >= 30 && key.type<40){
			type =19;
		}else if(key.type >= 40 && key.type<50){
			type =20;
		}else if(key.type >= 50 && key.type<60){
			type =21;
		}else{
			type = key.type;
		}

        string icon = "activity" + (int)key.bigtype + type;
   


        panel.SetActivityItem(index,icon, name, true, bSelected, key);
    }
    /// <summary>
    /// Makes the item at index the selection, hides all pages, then shows the page registered for
    /// the key or the open-soon view when there is none.
    /// </summary>
    private void ActivitySelected(int index)
    {
        ActivityPanel panel = UIManager.instance.GetPanelComp<ActivityPanel>(UIPath.ActivityPanel,false);
        if (panel == null)
        {
            return;
        }

        if (index < 0 || index >= m_ShowingActivitys.Count)
        {
            return;
        }

        // The selection changes before the m_Activitys check below, so an index whose key lacks an
        // entry still becomes selected.
        m_iSelectBigType = m_ShowingActivitys[index];
		
        if (!m_Activitys.ContainsKey(m_iSelectBigType))
        {
            return;
        }
        String name = GetBigName(m_iSelectBigType);
		
		int type = 0;
		if(m_iSelectBigType.type >= 30 && m_iSelectBigType.type<40){
			type =19;
		}else if(m_iSelectBigType.type >= 40 && m_iSelectBigType.type<50){
			type =20;
		}else if(m_iSelectBigType.type >= 50 && m_iSelectBigType.type<60){
			type =21;
		}else{
			type = m_iSelectBigType.type;
		}
        string icon = "activity" + (int)m_iSelectBigType.bigtype + type;
        panel.SetActivityItem(index, icon, name, true, true, m_iSelectBigType);

        panel.HideAllPage();

        if (!m_RegisteredPages.ContainsKey(m_iSelectBigType))
        {
            panel.SetOpenSoon(true);
			return;
        }
        panel.SetOpenSoon(false);

		// Takes the path of the first registered page that has one; pages with no path only
		// contribute callbacks.
		string panelName = string.Empty;
		foreach (ActPageInfo info in m_RegisteredPages[m_iSelectBigType])
		{
			if (info.path != null && info.path != string.Empty)
			{
				panelName = info.path;
				break;
			}
		}
		if (panelName == string.Empty)
		{
			panel.SetOpenSoon(true);
			return;
		}

		GameObject page = UIManager.instance.GetPanel(panelName);
		// An already loaded page has its ShowPanel callbacks run before it is activated; a new one
		// is loaded, marked Static and added to the panel before the callbacks run.
		if (page != null)
		{
			CallBackActivitySelected();
			page.SetActive(true);
		}
		else
		{
			UIManager.instance.AddPanelAsync( panelName, delegate(GameObject go)
			{
				BasePanel comp = UIManager.instance.GetPanelComp<BasePanel>(panelName, false);
				comp.panelType = PanelType.Static;

			    panel.AddPage( go );

				CallBackActivitySelected();
			});
		}        
    }

    /// <summary>
    /// Reads TypeDesc from the first grouped activity that ResetActivity stored under the key;
    /// empty for keys not shown.
    /// </summary>
    private String GetBigName(ActivityAllInfokey key)
    {
        if (!m_Activitys.ContainsKey(key))
            return string.Empty;
        return m_Activitys[key][key].act.TypeDesc;
    }

    /// <summary>
    /// Calls every ShowPanel callback registered under the current selection, in registration
    /// order.
    /// </summary>
    private void CallBackActivitySelected()
    {
        if (!m_RegisteredPages.ContainsKey(m_iSelectBigType))
            return;

        if (m_RegisteredPages.ContainsKey(m_iSelectBigType))
        {
			List<ActPageInfo> ss = m_RegisteredPages[m_iSelectBigType];
			foreach (ActPageInfo one in ss)
			{
				if (one.ShowPanel != null)
				{
					one.ShowPanel( m_iSelectBigType );
				}
			}
        }
    }

    /// <summary>
    /// Rebuilds the shown activity list from the cached data. Only keys of bigtype EActivity,
    /// EActivityRechangeAct or EActivityOpen pass, apart from (EActivity, 3), and each needs an
    /// open frame, config rows, a prize time not yet passed and a start time minus the pre-time
    /// already reached.
    /// </summary>
    public void ResetActivity()
    {

        m_ShowingActivitys.Clear();
        m_Activitys.Clear();
		List<ActivityAllInfokey> temp = new List<ActivityAllInfokey>();
	
		// The three bonus menus are removed first and added back below only for keys that still
		// pass the filter.
		WorldMapManager.instance.RemoveMenu(WorldMapManager.MenuType.DoubleExp);    	
        WorldMapManager.instance.RemoveMenu(WorldMapManager.MenuType.DoubleGift);    	
        WorldMapManager.instance.RemoveMenu(WorldMapManager.MenuType.DoubleDance);    	
    	foreach (KeyValuePair<ActivityAllInfokey, List<ActivityAllInfo>> one in m_ActivityAllInfo)
    	{
			if(one.Key.bigtype != ActBigtype.EActivity && one.Key.bigtype != ActBigtype.EActivityRechangeAct && one.Key.bigtype != ActBigtype.EActivityOpen)
				continue;
			if(one.Key.bigtype == ActBigtype.EActivity && one.Key.type == 3)
				continue;
            if (one.Value[0].act.ActBatch == 1 && !ShareProxy.IsOpen())
				continue;
    		// Example: StartTime 1000 and PreTime 200 make the key visible from server second 800
    		// until PrizeTime.
    		if(!m_ActFrameInfo.ContainsKey(one.Key) || m_ActFrameInfo[one.Key].Open != 1 || 
                Singleton<ActConfigTable>.instance.GetItemList((uint)one.Key.bigtype, (uint)one.Key.type).Count == 0
                || m_ActFrameInfo[one.Key].PrizeTime < Singleton<TimeManager>.instance.GetServerSeconds()
				|| m_ActFrameInfo[one.Key].StartTime - (int)one.Value[0].act.PreTime > Singleton<TimeManager>.instance.GetServerSeconds()){
				continue;	
			}
			


            ActivityAllInfokey key = one.Key;
			if(!m_Activitys.ContainsKey(key)){
				m_Activitys[key] = new Dictionary<ActivityAllInfokey, ActivityAllInfo>();
			}
			
			// A passing key in 30 to 39, 40 to 49 or 50 to 59 with an open frame adds the matching
			// bonus menu and records the key's type on TitleGiftProxy; when several keys fall in
			// one range, the last one iterated wins.
			if(one.Key.type >= 30){
				if(one.Key.type < 40 && one.Value[0].Frameinfo.Open == 1){
					WorldMapManager.instance.AddMenu(WorldMapManager.MenuType.DoubleExp);
					Singleton<TitleGiftProxy>.instance.DoubelIndex19 = one.Key.type;
				}
			}
			if(one.Key.type >= 40){
				if(one.Key.type < 50 && one.Value[0].Frameinfo.Open == 1){
					WorldMapManager.instance.AddMenu(WorldMapManager.MenuType.DoubleGift);
					Singleton<TitleGiftProxy>.instance.DoubelIndex20 = one.Key.type;
				}
			}
			if(one.Key.type >= 50){
				if(one.Key.type < 60 && one.Value[0].Frameinfo.Open == 1){
					WorldMapManager.instance.AddMenu(WorldMapManager.MenuType.DoubleDance);
					Singleton<TitleGiftProxy>.instance.DoubelIndex21= one.Key.type;
				}
			}
			
			
			m_Activitys[key].Add(one.Key,one.Value[0]);
			if(!m_ShowingActivitys.Contains(key)){
				m_ShowingActivitys.Add(key);
				// Ordered by the Option_8 value of each key's first activity config row; see
				// Compare_Member below.
				m_ShowingActivitys.Sort(Compare_Member);
			}
			temp.Add(one.Key);
    	}
    	
	
    	ActivityPanel panel = UIManager.instance.GetPanelComp<ActivityPanel>(UIPath.ActivityPanel,false);
        if (panel != null)
        {
            panel.ResetActivitys(m_ShowingActivitys.Count,false);
        }

        // The Activity menu is shown only while at least one key passes the filter.
        if (m_ShowingActivitys.Count == 0)
        {
            WorldMapManager.instance.RemoveMenu(WorldMapManager.MenuType.Activity);
        }
        else
        {
            WorldMapManager.instance.AddMenu(WorldMapManager.MenuType.Activity);
        }
		
        // Selects the first item; this does nothing when the panel is not loaded.
        ActivitySelected(0);
    }
	/// <summary>
	/// Orders keys by GetBigKey ascending; keys whose first activity has no config row get 0 and
	/// come first.
	/// </summary>
	int Compare_Member(ActivityAllInfokey a,ActivityAllInfokey b)
	{
		return GetBigKey(a).CompareTo(GetBigKey(b));
	}
	private uint GetBigKey(ActivityAllInfokey bigtype)
	{
		// Reads the first entry of the key's grouped list, so the key must be in
		// m_ActivityAllInfo; every key in m_ShowingActivitys comes from it.
		ActVo item = Singleton<ActConfigTable>.instance.GetItem((uint)m_ActivityAllInfo[bigtype][0].ActInfo.ID);
		if (item == null)
        {
            return 0;
        }
		return item.Option_8;	
	}
	
	/// <summary>
	/// Fetches special activities. On success the cache is replaced and InitActInfo2 runs; on a
	/// failed request or an error code the Raffle and CumulativeLogin menus are removed and the
	/// lucky-draw building is disabled.
	/// </summary>
	public IEnumerator GetSpecialActInfoReq()
	{
		RALSAVO.ACSGetSpecialActInfoReq req = new RALSAVO.ACSGetSpecialActInfoReq();
		req.nRoleID = SingletonMonoBehaviour<RoleManager>.instance.myPlayerData.publicInfo.RoleID;
		WaitForResp<RALSAVO.ACSGetSpecialActInfoReq, RALSAVO.ACSGetSpecialActInfoResp> net = new WaitForResp<RALSAVO.ACSGetSpecialActInfoReq, RALSAVO.ACSGetSpecialActInfoResp>(req);
		yield return CoroutineProvider.instance.StartCoroutine(net);
		
		if (net.error == null)
		{
			// GetTest returns false here, so only the error code decides.
			if (net.resp.nErrorCode == 0 && !GetTest())
			{
				m_SpecialInfo.Clear();
				// Dictionary.Add needs each actType to appear once in the response.
				foreach (SpecialActInfo one in net.resp.arrSpecialActInfo)
				{
					m_SpecialInfo.Add(one.actType,one);
				}
				InitActInfo2();

			}else{
               	WorldMapManager.instance.RemoveMenu(WorldMapManager.MenuType.Raffle);
            	SetRaffShow(false);
				WorldMapManager.instance.RemoveMenu(WorldMapManager.MenuType.CumulativeLogin);

			}
			// These yields do not end the coroutine, so the Garden menu check below runs on every
			// path.
			yield return 1;
		}else{
			
			WorldMapManager.instance.RemoveMenu(WorldMapManager.MenuType.Raffle);
			SetRaffShow(false);
			WorldMapManager.instance.RemoveMenu(WorldMapManager.MenuType.CumulativeLogin);

			yield return 0;
		}
        if (NoticProxy.instance.IsUnLockForLockIndex(LockIndex.Garden))
            WorldMapManager.instance.AddMenu(WorldMapManager.MenuType.Garden);
        else
            WorldMapManager.instance.RemoveMenu(WorldMapManager.MenuType.Garden);
		
	}
	private void GetSpecialActInfoNoti(object noti)
	{}
	
    /// <summary>
    /// The building may not exist yet, so the switch is deferred to a coroutine.
    /// </summary>
    public void SetRaffShow(bool state)
    {
        CoroutineProvider.instance.StartCoroutine(SetRaffShowStuck(state));        
    }

    /// <summary>
    /// Waits one frame at a time until the world map view is loaded, then turns the lucky-draw
    /// building's collider on or off.
    /// </summary>
    private IEnumerator SetRaffShowStuck(Boolean state)
    {
        while (RalsavoSceneManager.instance.GetGameSceneComponet<WorldMapView>() == null )
        {
            yield return null;
        }        
        WorldMapView kWorldMapView = RalsavoSceneManager.instance.GetGameSceneComponet<WorldMapView>();
        if (kWorldMapView != null)
        {
            kWorldMapView.SetBulidBoxColider(WorldMapView.BuildingType.LuckyDraw, state);
        }
    }
	/// <summary>
	/// Sorts by GetSort rank ascending, then by ID. Example: an Open entry with ID 5 against a
	/// Close entry with ID 2 gives 3 - 5 = -2, so the Open one comes first.
	/// </summary>
	public int Compare_Member(ActivityAllInfo a,ActivityAllInfo b)
	{
		if(GetSort(a.ActInfo.State) != GetSort(b.ActInfo.State)) {
			return (GetSort(a.ActInfo.State)-GetSort(b.ActInfo.State));
		}
		return a.ActInfo.ID-b.ActInfo.ID;
	}	
	public int Compare_Member(ActivityInfo a,ActivityInfo b)
	{
		if(GetSort(a.State) != GetSort(b.State)) {
			return (GetSort(a.State)-GetSort(b.State));
		}
		return a.ID-b.ID;
	}
	/// <summary>
	/// Pure ID order, used when the caller asks for an unsorted-by-state list.
	/// </summary>
	private int Compare_MemberID(ActivityAllInfo a,ActivityAllInfo b)
	{
		return a.ActInfo.ID -b.ActInfo.ID;
	}
	private int Compare_MemberID(ActivityInfo a,ActivityInfo b)
	{
		return a.ID-b.ID;
	}
	
	/// <summary>
	/// Rank used for ordering: Over 1, DuiJiang 2, Open 3, End 4, Close 5; any other state ranks 0
	/// and so sorts before all of these.
	/// </summary>
	private int GetSort(ActivityState state)
	{
		switch (state) {
			case ActivityState.AS_State_Over:
	        	return 1;
				break;
			case ActivityState.AS_State_DuiJiang:
	        	return 2;
				break;
			case ActivityState.AS_State_Open:
	        	return 3;
				break;
			case ActivityState.AS_State_End:
	        	return 4;
				break;
			case ActivityState.AS_State_Close:
	        	return 5;
				break;
			default:
				break;
		}
		return 0;
	}
	
	/// <summary>
	/// Full fetch of the player's activities. On success with no error code, all three caches are
	/// cleared and rebuilt and DailyActive is shown; with an error code, the menus are removed and
	/// the caches kept. InitActInfo runs in both of those cases, but not when the request itself
	/// failed.
	/// </summary>
	public IEnumerator GetActivityInfoReq()
	{
		RALSAVO.ACSGetActivityInfoReq req = new RALSAVO.ACSGetActivityInfoReq();
		req.nRoleID = SingletonMonoBehaviour<RoleManager>.instance.myPlayerData.publicInfo.RoleID;
		WaitForResp<RALSAVO.ACSGetActivityInfoReq, RALSAVO.ACSGetActivityInfoResp> net = new WaitForResp<RALSAVO.ACSGetActivityInfoReq, RALSAVO.ACSGetActivityInfoResp>(req,true);
		yield return CoroutineProvider.instance.StartCoroutine(net);
		
		if (net.error == null)
		{
			if (net.resp.nErrorCode == 0)
			{
				m_ActFrameInfo.Clear();
				m_ActivityAllInfo.Clear();
				m_ActInfo.Clear();
				
				// Frames go in first, because each activity below is joined to the frame of its
				// key.
				foreach (ActivityFrameInfo info in net.resp.arrFrameInfo)
				{
					ActivityAllInfokey key = new ActivityAllInfokey();
					key.bigtype = (ActBigtype)info.BigType;
					key.type = info.Type;
					if(!m_ActFrameInfo.ContainsKey(key)){
						m_ActFrameInfo.Add(key,info);
					}
				}

				foreach (ActivityInfo info in net.resp.arrActivityInfo)
				{
					ActivityAllInfo all =  new ActivityAllInfo();	
					ActivityAllInfokey key = new ActivityAllInfokey();
					key.bigtype = (ActBigtype)info.BigType;
					key.type = info.Type;
					// Every activity lands in m_ActInfo, even one skipped below for lacking a
					// config row or a frame.
					Util.TryAddValue<int,ActivityInfo>(m_ActInfo, info.ID, info);
					all.act = Singleton<ActConfigTable>.instance.GetItem((uint)info.ID);
                    if (all.act == null)
                    {
                        continue;
                    }
					all.ActInfo = info;
					if(!m_ActFrameInfo.ContainsKey(key)){
						continue;
					}
					all.Frameinfo = m_ActFrameInfo[key];
					if(m_ActivityAllInfo.ContainsKey(key)){
						m_ActivityAllInfo[key].Add(all);	
					}else{
						List<ActivityAllInfo> temp_list = new List<ActivityAllInfo>();
						temp_list.Add(all);
						m_ActivityAllInfo.Add(key,temp_list);
					}
					
				}
                WorldMapManager.instance.AddMenu(WorldMapManager.MenuType.DailyActive);    	
			}else{
                WorldMapManager.instance.RemoveMenu(WorldMapManager.MenuType.Recharge);    	
                WorldMapManager.instance.RemoveMenu(WorldMapManager.MenuType.FirstPay);    	
                WorldMapManager.instance.RemoveMenu(WorldMapManager.MenuType.DailyActive);    	
                WorldMapManager.instance.RemoveMenu(WorldMapManager.MenuType.RechargeActive);    	
                WorldMapManager.instance.RemoveMenu(WorldMapManager.MenuType.Activity);    	
                WorldMapManager.instance.RemoveMenu(WorldMapManager.MenuType.OnePay); 
			}

			InitActInfo();			
			yield return 1;	
		}else{
	    	WorldMapManager.instance.RemoveMenu(WorldMapManager.MenuType.Recharge);    	
	    	WorldMapManager.instance.RemoveMenu(WorldMapManager.MenuType.FirstPay);    	
	    	WorldMapManager.instance.RemoveMenu(WorldMapManager.MenuType.DailyActive);    	
			WorldMapManager.instance.RemoveMenu(WorldMapManager.MenuType.RechargeActive);
	    	WorldMapManager.instance.RemoveMenu(WorldMapManager.MenuType.Activity);
			WorldMapManager.instance.RemoveMenu(WorldMapManager.MenuType.OnePay);
					    	
			
			yield return 0;
		}
	}
	
	/// <summary>
	/// The server's word that the activities have changed: they are fetched again, as the daily
	/// refresh does (UpDateInfoProxy).
	/// </summary>
	private void ReGetActivityInfoNoti(object noti)
	{
		CoroutineProvider.instance.StartCoroutine(GetActivityInfoReq());
		CoroutineProvider.instance.StartCoroutine(GetSpecialActInfoReq());
	}

	/// <summary>
	/// Applies a pushed change to one activity. IDs not seen in the last full fetch are ignored, so
	/// new activities only arrive through a refetch.
	/// </summary>
	private void GetActivityInfoNoti(object Noti)
    {
        ACSGetActivityInfoNoti noti = (ACSGetActivityInfoNoti)Noti;
		if(!m_ActInfo.ContainsKey(noti.activityInfo.ID)){
			return;
		}
		
		// The notification object replaces the m_ActInfo entry, while the grouped entry keeps its
		// own object and receives copies of the state, options and progress fields.
		m_ActInfo[noti.activityInfo.ID] = noti.activityInfo;
		ActivityAllInfokey key = new ActivityAllInfokey();
		key.bigtype = (ActBigtype)noti.activityInfo.BigType;
		key.type = noti.activityInfo.Type;
        if (!m_ActivityAllInfo.ContainsKey(key))
        {
            return;
        }
		List<ActivityAllInfo> list = m_ActivityAllInfo[key];
        foreach (ActivityAllInfo one in list)
        {
            if (one.ActInfo.ID == noti.activityInfo.ID)
            {
                one.ActInfo.State = noti.activityInfo.State;
                one.ActInfo.option_1 = noti.activityInfo.option_1;
                one.ActInfo.option_2 = noti.activityInfo.option_2;
                one.ActInfo.option_3 = noti.activityInfo.option_3;
                one.ActInfo.option_4 = noti.activityInfo.option_4;
                one.ActInfo.option_5 = noti.activityInfo.option_5;
                one.ActInfo.Progress_1 = noti.activityInfo.Progress_1;
                one.ActInfo.Progress_2 = noti.activityInfo.Progress_2;
                one.ActInfo.Progress_3 = noti.activityInfo.Progress_3;
                break;
            }
        }
        // Pages under the current selection are told about the changed key even when it is a
        // different key, so each page must check the key it is given.
        if (m_RegisteredPages.ContainsKey(m_iSelectBigType))
        {
			foreach (ActPageInfo observer in m_RegisteredPages[m_iSelectBigType])
			{
				if (observer.UpdateInfo != null)
				{
					observer.UpdateInfo( key );
				}
			}
        }
        if (activeUpdate != null)
        {
		//页面的通知函数
			activeUpdate( key );

        }
    }

    /// <summary>
    /// Builds a new list from m_ActInfo for one (bigtype, type), sorted like
    /// GetListActivityAllInfo; unlike it, the result includes activities without a config row or
    /// frame and ignores the share check.
    /// </summary>
    public List<ActivityInfo> GetItemList(ActBigtype bigtype, int type, bool state = true)
    {
        List<ActivityInfo> ss = new List<ActivityInfo>();
        foreach (KeyValuePair<int, ActivityInfo> one in m_ActInfo)
        {
            if (one.Value.BigType == (int)bigtype && one.Value.Type == type)
            {
                
                    ss.Add(one.Value);
            }
        }
        if (state)
        {
            ss.Sort(Compare_Member);
        }
        else
        {
            ss.Sort(Compare_MemberID);
        }
        return ss;
    }
	
	/// <summary>
	/// Claims the prize of activity id. On success the activity is marked Close in both caches,
	/// pages and activeUpdate are notified, and the reward view shows UsePrizeList when config
	/// Option_6 is above 0, else PrizeList, filtered by gender. The id must be in m_ActInfo and its
	/// key in m_ActivityAllInfo.
	/// </summary>
	public IEnumerator GetPrizeInfoReq(int id)
	{
		RALSAVO.ACSGetPrizeReq req = new RALSAVO.ACSGetPrizeReq();
		req.nID = id;
		WaitForResp<RALSAVO.ACSGetPrizeReq, RALSAVO.ACSGetPrizeResp> net = new WaitForResp<RALSAVO.ACSGetPrizeReq, RALSAVO.ACSGetPrizeResp>(req, true);
		yield return CoroutineProvider.instance.StartCoroutine(net);
		if (net.error == null)        
		{
            if (net.resp.nErrorCode == 0)
            {
				m_ActInfo[id].State = ActivityState.AS_State_Close;
				ActivityAllInfokey key = new ActivityAllInfokey();
				key.bigtype = (ActBigtype)m_ActInfo[id].BigType;
				key.type = m_ActInfo[id].Type;
                foreach (ActivityAllInfo one in m_ActivityAllInfo[key])
                {
                    if (one.ActInfo.ID == id)
                    {
                        one.ActInfo.State = ActivityState.AS_State_Close;
                        break;
                    }
                }
                if (m_RegisteredPages.ContainsKey(m_iSelectBigType))
                {
                    foreach (ActPageInfo observer in m_RegisteredPages[m_iSelectBigType])
                    {
                        if (observer.UpdateInfo != null)
                        {
                            observer.UpdateInfo( key );
                        }
                    }
                }
                if (activeUpdate != null)
                {
                    activeUpdate( key );

                }
				if(Singleton<ActConfigTable>.instance.GetItem((uint)id).Option_6 > 0){
					CoroutineProvider.instance.StartCoroutine(Singleton<LuckyDrawMngProxy>.instance.ShowRewardView(GetPrizeCount(Singleton<ActConfigTable>.instance.GetItem((uint)id).UsePrizeList),0f,null,null));
				}else{
					CoroutineProvider.instance.StartCoroutine(Singleton<LuckyDrawMngProxy>.instance.ShowRewardView(GetPrizeCount(Singleton<ActConfigTable>.instance.GetItem((uint)id).PrizeList),0f,null,null));
				}
            }
		}
		
	}
    /// <summary>
    /// Keeps the prizes that suit the role's gender: a male role drops female items and a female
    /// role drops male items, while items of any other gender value are kept. A chip is judged by
    /// the gender of the item it converts to. Unknown item IDs are dropped.
    /// </summary>
    public List<ItemBase> GetPrizeCount(List<ItemBase> PrizeList)
    {
        List<ItemBase> ss = new List<ItemBase>();
        
        foreach (ItemBase Item in PrizeList)
        {
            ItemData item = Singleton<ItemReader>.instance.GetItem((uint)Item.nItemID);
            if (item == null) continue;
            if(item.isChip)
            {
                if (SingletonMonoBehaviour<RoleManager>.instance.RoleGender == (uint)ResClass.Gender.Male)
                {
                    if (Singleton<ItemReader>.instance.GetItem(Singleton<ItemReader>.instance.GetChipToItem(item.Id)).Gender != (uint)ResClass.Gender.Female)
                        ss.Add(Item);
                }
                else
                {
                    if (Singleton<ItemReader>.instance.GetItem(Singleton<ItemReader>.instance.GetChipToItem(item.Id)).Gender != (uint)ResClass.Gender.Male)
                        ss.Add(Item);
                }
                continue;
            }
            if (SingletonMonoBehaviour<RoleManager>.instance.RoleGender == (uint)ResClass.Gender.Male)
            {
                if (item.Gender != (uint)ResClass.Gender.Female)
                    ss.Add(Item);
            }
            else
            {
                if (item.Gender != (uint)ResClass.Gender.Male)
                    ss.Add(Item);
            }          
        }
        return ss;
    }
	
	/// <summary>
	/// Performs the action of activity id; on success copies option_1, option_2 and State from the
	/// reply into the grouped entry, notifies pages and activeUpdate, and shows the reward only
	/// when isShowGift is true. The same cache preconditions as GetPrizeInfoReq hold.
	/// </summary>
	public IEnumerator ActActionReq(int id, bool isShowGift = true)
	{
		RALSAVO.ACSActActionReq req = new RALSAVO.ACSActActionReq();
		req.nID = id;
		WaitForResp<RALSAVO.ACSActActionReq, RALSAVO.ACSActActionResp> net = new WaitForResp<RALSAVO.ACSActActionReq, RALSAVO.ACSActActionResp>(req, true);
		yield return CoroutineProvider.instance.StartCoroutine(net);
		if (net.error == null)        
		{
            if (net.resp.nErrorCode == 0)
            {
				ActivityAllInfokey key = new ActivityAllInfokey();
				key.bigtype = (ActBigtype)m_ActInfo[id].BigType;
				key.type = m_ActInfo[id].Type;
                foreach (ActivityAllInfo one in m_ActivityAllInfo[key])
                {
                    if (one.ActInfo.ID == id)
                    {
						one.ActInfo.option_1 = net.resp.activityInfo.option_1;
						one.ActInfo.option_2 = net.resp.activityInfo.option_2;
                        one.ActInfo.State = net.resp.activityInfo.State;
						break;
                    }
                }
                if (m_RegisteredPages.ContainsKey(m_iSelectBigType))
                {
                    foreach (ActPageInfo observer in m_RegisteredPages[m_iSelectBigType])
                    {
                        if (observer.UpdateInfo != null)
                        {
                            observer.UpdateInfo( key );
                        }
                    }
                }
                if (activeUpdate != null)
                {
                    activeUpdate( key );

                }
				if(isShowGift)
				{
                    if (Singleton<ActConfigTable>.instance.GetItem((uint)id).Option_6 > 0)
                    {
                        CoroutineProvider.instance.StartCoroutine(Singleton<LuckyDrawMngProxy>.instance.ShowRewardView(GetPrizeCount(Singleton<ActConfigTable>.instance.GetItem((uint)id).UsePrizeList), 0f, null, null));
                    }
                    else
                    {
                        CoroutineProvider.instance.StartCoroutine(Singleton<LuckyDrawMngProxy>.instance.ShowRewardView(GetPrizeCount(Singleton<ActConfigTable>.instance.GetItem((uint)id).PrizeList), 0f, null, null));
                    }
				}
				
            }
		}
		
	}
	/// <summary>
	/// Performs a special action; nUseRaffleCard is sent as is and index is sent as createRoleDays
	/// and also picks the login or time-segment entry to update. The cache changes only when the
	/// reply's actType is already cached.
	/// </summary>
	public IEnumerator SpecialActionReq(SpecialActType type, int nUseRaffleCard = 0,int index=0)
	{
		RALSAVO.ACSSpecialActionReq req = new RALSAVO.ACSSpecialActionReq();
		req.nRoleID = SingletonMonoBehaviour<RoleManager>.instance.myPlayerData.publicInfo.RoleID;
		req.nActType = type;
		req.nUseRaffleCard = nUseRaffleCard;
		req.createRoleDays = index;
		WaitForResp<RALSAVO.ACSSpecialActionReq, RALSAVO.ACSSpecialActionResp> net = new WaitForResp<RALSAVO.ACSSpecialActionReq, RALSAVO.ACSSpecialActionResp>(req, true);
		yield return CoroutineProvider.instance.StartCoroutine(net);
		if (net.error == null)
        {
			if(net.resp.nErrorCode == 0)
			{
				ActivityAllInfokey key = new ActivityAllInfokey();
				key.bigtype = (ActBigtype)net.resp.stSpecialActInfo.BigType;
				key.type = net.resp.stSpecialActInfo.Type;
				if(m_SpecialInfo.ContainsKey(net.resp.stSpecialActInfo.actType)){
					switch(net.resp.stSpecialActInfo.actType){
						case SpecialActType.ESAT_LuckyDraw:
						case SpecialActType.ESAT_RandGift:
						case SpecialActType.ESAT_TigerGift:
						case SpecialActType.ESAT_PowerGift:
							// A zero nextCDTime in the reply leaves the cached cooldown as it was;
							// the free count and item list are always replaced.
							if(net.resp.stSpecialActInfo.nextCDTime != 0)
								m_SpecialInfo[net.resp.stSpecialActInfo.actType].nextCDTime = net.resp.stSpecialActInfo.nextCDTime;
							
							m_SpecialInfo[net.resp.stSpecialActInfo.actType].freeTimes = net.resp.stSpecialActInfo.freeTimes;
							m_SpecialInfo[net.resp.stSpecialActInfo.actType].itemsToGet.Clear();
							foreach(ItemBase item in net.resp.stSpecialActInfo.itemsToGet){
								m_SpecialInfo[net.resp.stSpecialActInfo.actType].itemsToGet.Add(item);
							}
							break;
						case SpecialActType.ESAT_CumulativeLogin:
						// Marks login entry index claimed and shows its items with a 1 second
						// delay argument; index must be within arrtotalLogin.
						m_SpecialInfo[net.resp.stSpecialActInfo.actType].arrtotalLogin[index].State = ActivityState.AS_State_Close;
						CoroutineProvider.instance.StartCoroutine(Singleton<LuckyDrawMngProxy>.instance.ShowRewardView(m_SpecialInfo[net.resp.stSpecialActInfo.actType].arrtotalLogin[index].arrItem,1f,null,null));

							break;
						case SpecialActType.ESAT_LuckyGift:
						m_SpecialInfo[net.resp.stSpecialActInfo.actType].timeSegment[index].nIfGot = 1;
						break;
						case SpecialActType.ESAT_Exp_lijin:
						m_SpecialInfo[net.resp.stSpecialActInfo.actType] = net.resp.stSpecialActInfo;
						break;
						case SpecialActType.ESAT_Belle_lijin:
						m_SpecialInfo[net.resp.stSpecialActInfo.actType] = net.resp.stSpecialActInfo;
						break;
						default:
							m_SpecialInfo[net.resp.stSpecialActInfo.actType] = net.resp.stSpecialActInfo;
							break;

					}
					
				}

                if (m_RegisteredPages.ContainsKey(m_iSelectBigType))
                {
                    foreach (ActPageInfo observer in m_RegisteredPages[m_iSelectBigType])
                    {
                        if (observer.UpdateInfo != null)
                        {
                            observer.UpdateInfo( key );
                        }
                    }
                }
                if (activeUpdate != null)
                {
                    activeUpdate( key );

                }
                // activeUpdateRaff receives the type that was requested, not the one in the reply.
                if (activeUpdateRaff != null)
                {
                    activeUpdateRaff(type);
                }
			}else{
				// On failure the lucky-draw gift panel is closed, if open, and any running guide
				// is cleared.
				LuckyDrawGift panelGift = UIManager.instance.GetPanelComp<LuckyDrawGift>(UIPath.LuckyDrawGift_prefabName, false);
				if (panelGift != null)
				{
					UIManager.instance.DestroyPanel(UIPath.LuckyDrawGift_prefabName, false);
				}
                if (GuideProxy.instance.curType != GuideType.TypeNull)
                {
                    GuideProxy.instance.curType = GuideType.TypeNull;
                }
			}
        }else{
			LuckyDrawGift panelGift = UIManager.instance.GetPanelComp<LuckyDrawGift>(UIPath.LuckyDrawGift_prefabName, false);
			if (panelGift != null)
			{
				UIManager.instance.DestroyPanel(UIPath.LuckyDrawGift_prefabName, false);
			}
            if (GuideProxy.instance.curType != GuideType.TypeNull)
            {
                GuideProxy.instance.curType = GuideType.TypeNull;
            }
		}
	}
	
	/// <summary>
	/// Replaces OnLinePointTime with the server's time points on success; on any failure the
	/// previous list is kept.
	/// </summary>
	public IEnumerator GetPointOnlineActReq()
	{
		RALSAVO.ACSGetPointOnlineActReq req = new RALSAVO.ACSGetPointOnlineActReq();
		WaitForResp<RALSAVO.ACSGetPointOnlineActReq, RALSAVO.ACSGetPointOnlineActResp> net = new WaitForResp<RALSAVO.ACSGetPointOnlineActReq, RALSAVO.ACSGetPointOnlineActResp>(req);
		yield return CoroutineProvider.instance.StartCoroutine(net);
		if (net.error == null)
        {
			if(net.resp.nErrorCode == 0){
				OnLinePointTime.Clear();
				foreach(Int32 time in net.resp.arrTimePoint){
					OnLinePointTime.Add(time);
				}
			}
		}
	}
	
	public void UpdateAssetToUI()
	{
		SingletonMonoBehaviour<RoleManager>.instance.UpdateAssetToUI();
	}
	
	/// <summary>
	/// Closes the panel and then rebuilds the shown list, so expired activities drop out before it
	/// is opened again.
	/// </summary>
	void ExitActivityPanel()
	{
		UIManager.instance.DestroyPanel(UIPath.ActivityPanel, false);				
		ResetActivity();
	}


	/// <summary>
	/// No listed key matches this selection, so update notifications skip page callbacks until
	/// another item is selected, unless a page was registered under this same key.
	/// </summary>
	void DestroyActivityPanel()
	{
		m_iSelectBigType = new ActivityAllInfokey(ActBigtype.None,int.MaxValue);
	}
	
}

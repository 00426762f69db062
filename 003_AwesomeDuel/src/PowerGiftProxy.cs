/*
 * Runs a stamina-claim activity (bigtype EActivity, type 11) whose claim windows are the
 * SpecialActFactType_RealName time segments from ActProxy. RegisterEvent registers the page and
 * the panel's receive action, and ShowPanel passes the segments to the panel. Update rechecks them
 * about once a second: it lights red point 311 for an open unclaimed window, and it auto-claims
 * when stamina is under 500 and the VIP level has the matching privilege.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Collections;
using RALSAVO;

public class PowerGiftProxy : SingletonMonoBehaviour<PowerGiftProxy> {
	
	public ActivityVo m_activty;
	
	List<TimeSegment> Powertime;
	bool State;

	bool update = true;
	
	public void RegisterEvent()
	{
		ActivityAllInfokey  key=new ActivityAllInfokey();
		key.type = 11;
		key.bigtype = ActBigtype.EActivity;
		List<ActivityAllInfo> info = Singleton<ActProxy>.instance.GetListActivityAllInfo(key, true);
		if(info == null)
			return;
		
		ActPageInfo pageinfo = new ActPageInfo ();
		pageinfo.eType = key;
		pageinfo.path = UIPath.PowerGift_prefabName;
		pageinfo.ShowPanel = ShowPanel;
		pageinfo.UpdateInfo = UpdatePanel;
		Singleton<ActProxy>.instance.RegisterPage (pageinfo);

		// Removing before adding keeps repeated RegisterEvent calls from attaching receive twice.
		PowerGift.Action_RecrivePower -= receive;
		PowerGift.Action_RecrivePower += receive;

		if(!Singleton<ActProxy>.instance.m_SpecialInfo.ContainsKey(SpecialActType.SpecialActFactType_RealName))
		    return;

        Powertime = Singleton<ActProxy>.instance.m_SpecialInfo[SpecialActType.SpecialActFactType_RealName].timeSegment;		
			

	}
	

	void ShowPanel(ActivityAllInfokey key)
	{
		if(!Singleton<ActProxy>.instance.m_SpecialInfo.ContainsKey(SpecialActType.SpecialActFactType_RealName))
			return;

        Powertime = Singleton<ActProxy>.instance.m_SpecialInfo[SpecialActType.SpecialActFactType_RealName].timeSegment;
	
		PowerGift panel = SingletonBehaviour<UIManager>.instance.GetPanelComp<PowerGift>(UIPath.PowerGift_prefabName);
		if(panel != null)
			panel.initview (Powertime);
		
	}
	
	void UpdatePanel(ActivityAllInfokey key)
	{
	}
	
	void receive(ActivityType type, int index)
	{
		// A claim is sent only below 500 stamina; otherwise the "stamina_full" string is shown.
		if(SingletonMonoBehaviour<RoleManager>.instance.myPlayerData.privateInfo.privateInfo.nStamina < 500)
		{
			SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(Singleton<ActProxy>.instance.SpecialActionReq(SpecialActType.SpecialActFactType_RealName, 0, index));
		} else {
			Singleton<MessageBoxManager>.instance.ShowMessage(Singleton<StringTableReader>.instance.GetItem("stamina_full"));
		}
	}

	IEnumerator BoolUpdate()
	{
		yield return new WaitForSeconds(1f);
		update = true;
	}

	
	void Update()
	{	
		// The update flag is cleared here and set again by BoolUpdate one second later, so the
		// scan runs at most about once per second instead of every frame.
		if(!update)
			return;

		update = false;
		State = false;
		
		// With no segments yet, the coroutine is restarted so the check runs again later.
		if(Powertime == null)
		{
			StartCoroutine(BoolUpdate());
			return;
		}
		
		for(int i=0;i<Powertime.Count;i++)
		{
			TimeSegment timeSegment = Powertime[i];
			
			// A window is open when nStart ≤ server seconds < nEnd. Unclaimed windows light 311
			// and set State, and claimed ones clear it, so within the loop the last open window
			// decides the point.
			if(Singleton<TimeManager>.instance.GetServerTime2().TotalSeconds >= timeSegment.nStart)
			{
				if(Singleton<TimeManager>.instance.GetServerTime2().TotalSeconds < timeSegment.nEnd)
				{
					if(timeSegment.nIfGot != 1)
					{
						Singleton<RedpointProxy>.instance.ActivityPointRed(311,1);

						State = true;

						if(SingletonMonoBehaviour<RoleManager>.instance.RoleStamina < 500 
						   && VipPayProxy.CheckVip_Privilege(VIPConfigType.VIPCONFIGTYPE_EXCHANGE_STAMINA_WHILERSTAMINA, SingletonMonoBehaviour<RoleManager>.instance.RoleVipLevel))
						{				           
							receive(ActivityType.EActivity_LoginDay,i);		
						}
					}
					if(timeSegment.nIfGot == 1)
					{
						Singleton<RedpointProxy>.instance.ActivityPointRed(311,0);
					
					}
				}
			}
		}
		
		// With no open unclaimed window, the point is cleared.
		if(!State)
		{
			Singleton<RedpointProxy>.instance.ActivityPointRed(311,0);		
		}
		StartCoroutine(BoolUpdate());
	}
}

/*
 * Serves two activity lists of bigtype EActivity, type 3 and type 4, through one gift panel.
 * RegisterEvent subscribes to the panel's buy and receive actions, caches both lists for red-point
 * counts, and registers ShowPanel and UpdatePanel under the type-4 key with ActProxy. CurInfoTable
 * picks the list shown: "openbtn" selects type 3, and any other value selects type 4. ShowPanel
 * and InitView fill the panel with prize quantities summed by activity state.
 */
using System.Collections.Generic;
using UnityEngine;
using RALSAVO;
public class OpenGiftProxy : Singleton<OpenGiftProxy>
{
	public List<ItemBase> m_prizeList;
	List<ActivityAllInfo> info;
	
	/// <summary>
	/// Cached type-3 list; OpenReChange buys its first entry, and Setpoint counts from it.
	/// </summary>
	List<ActivityAllInfo> actOpeninfo;
	/// <summary>
	/// Cached type-4 list, read only for red-point counts.
	/// </summary>
	List<ActivityAllInfo> actAllinfo; 

	OpenGift panel;
	int PersonNum;
    int Buytime;
	ActivityAllInfokey curKey;
	/// <summary>
	/// "openbtn" selects the type-3 list and sums item 188; any other value selects the type-4 list
	/// and sums item 184.
	/// </summary>
	public string CurInfoTable = "openbtn";
    public int Diamond = 188;
    public int BDiamond = 189;
	
	public void RegisterEvent()
    {
        OpenGift.Action_OpenBuyGift += OpenReChange;
		OpenGift.Action_OpenGiftRecrive += ReceiveChange;

		ActivityAllInfokey key1=new ActivityAllInfokey();
		key1.type = 3;
		key1.bigtype = ActBigtype.EActivity;
		actOpeninfo = Singleton<ActProxy>.instance.GetListActivityAllInfo(key1, true);

		ActivityAllInfokey key2=new ActivityAllInfokey();
		key2.type = 4;
		key2.bigtype = ActBigtype.EActivity;
		actAllinfo = Singleton<ActProxy>.instance.GetListActivityAllInfo (key2,true);
		// Setpoint needs both lists, so if either is missing no page is registered.
		if(actAllinfo!=null && actOpeninfo!=null )
		{
		// Setpoint runs once for each of the two points, and each call also sets red points 9 and
		// 10.
		Singleton<RedpointProxy>.instance.SetPointInfo(304,Setpoint());
		Singleton<RedpointProxy>.instance.SetPointInfo(303,Setpoint());
		}
		else 
			return;
		ActivityAllInfokey  key=new ActivityAllInfokey();
		key.type = 4;
		key.bigtype = ActBigtype.EActivity;
		ActPageInfo pageinfo = new ActPageInfo ();
		pageinfo.eType = key;
		pageinfo.path = UIPath.OpenGift_prefabName;
		pageinfo.ShowPanel = ShowPanel;
		pageinfo.UpdateInfo = UpdatePanel;
		Singleton<ActProxy>.instance.RegisterPage (pageinfo);
		
  
    }
	void ShowPanel(ActivityAllInfokey key)
	{
		if(CurInfoTable == "openbtn")
		{
			ActivityAllInfokey  key1=new ActivityAllInfokey();
			key1.type = 3;
			key1.bigtype = ActBigtype.EActivity;
			// curKey is set only when the type-3 list is selected.
			curKey = key1;
			info = Singleton<ActProxy>.instance.GetListActivityAllInfo(
				key1, 
				true);
		}
		else 
		{
			ActivityAllInfokey  key1=new ActivityAllInfokey();
			key1.type = 4;
			key1.bigtype = ActBigtype.EActivity;
			info = Singleton<ActProxy>.instance.GetListActivityAllInfo(
				key1, 
				true);
		}
		if(info == null)
			return;
	
		panel = SingletonBehaviour<UIManager>.instance.GetPanelComp<OpenGift>(UIPath.OpenGift_prefabName);
		if(panel != null)
			panel.initview (info);
		// Finished entries add the tab's item to num and item 189 to buynum2; entries in sign-up
		// or executing add the tab's item to buynum and 189 to num2; other states add nothing.
		// Example: on "openbtn", a finished entry with 188 ×10 and an executing one with 189 ×5
		// give num 10, buynum 0, buynum2 0, num2 5.
		uint num = 0, buynum = 0;
		uint num2 = 0, buynum2 = 0;
		foreach(ActivityAllInfo inf in info)
		{
			if(inf.ActInfo.State == ActivityState.ACTIVITY_STATED_FINISH)
			{
				foreach(ItemBase pri in inf.act.PrizeList)
				{
					int id = 188;
					if(CurInfoTable!="openbtn") id = 184;
					if(pri.nItemID == id)
						num += pri.nQuantity;
					if(pri.nItemID == 189)
						buynum2+= pri.nQuantity;
				}
			}
			else if(inf.ActInfo.State == ActivityState.ACTIVITY_STATED_SIGN_UP
			   || inf.ActInfo.State == ActivityState.ACTIVITY_STATED_EXECUTING )
			{
				foreach(ItemBase pri in inf.act.PrizeList)
				{
					int id = 188;
					if(CurInfoTable!="openbtn") id = 184;
					if(pri.nItemID == id)   
						buynum+= pri.nQuantity;
					if(pri.nItemID == 189)
						num2+= pri.nQuantity;
				}
			}
		}
		// The first entry's option_2 and option_1 are passed to the panel as PersonNum and
		// Buytime.
		PersonNum = info[0].ActInfo.option_2;
        Buytime = info[0].ActInfo.option_1;
		if(panel != null)
			panel.InitConcent (PersonNum, Buytime, num, buynum, buynum2, num2);
	}
	/// <summary>
	/// Counts the entries that are executing with frame flag 1: count3 for the type-4 list and
	/// count2 for type-3. It sets red points 10 and 9 to these and returns their sum.
	/// </summary>
	int Setpoint()
	{
		int count = 0;
		int count2 = 0;
		int count3 = 0;
		foreach(ActivityAllInfo act in actAllinfo)
		{
			if(act.ActInfo.State == ActivityState.ACTIVITY_STATED_EXECUTING && act.Frameinfo.Open == 1)
			{
				count++;
				count3++;
			}
		}
		
		foreach(ActivityAllInfo act in actOpeninfo)
		{
			if(act.ActInfo.State == ActivityState.ACTIVITY_STATED_EXECUTING && act.Frameinfo.Open == 1)
			{
				count++;
				count2++;
			}
		}
		Singleton<RedpointProxy>.instance.SetPointInfo(9,count2);
		Singleton<RedpointProxy>.instance.SetPointInfo(10,count3);
		return count2+count3;
	}
	void UpdatePanel(ActivityAllInfokey key)
	{	
		// ShowPanel ignores the passed key and refetches by CurInfoTable, while the red points use
		// the lists cached in RegisterEvent.
		ShowPanel (key);
		if(actAllinfo!=null && actOpeninfo!=null )
		{
			 Singleton<RedpointProxy>.instance.SetPointInfo(304,Setpoint());
			 Singleton<RedpointProxy>.instance.SetPointInfo(303,Setpoint());
		}
	}
	void ReceiveChange(int ID)
	{
		SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(Singleton<ActProxy>.instance.GetPrizeInfoReq(ID));
	}
	void OpenReChange()
	{
		// Buying targets the first cached type-3 activity.
		SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(Singleton<ActProxy>.instance.ActActionReq(actOpeninfo [0].ActInfo.ID,false));
	}
	void RefreshPage(Dictionary<ActivityType, RoleActInfo> info, bool isShow)
	{	
	}
	/// <summary>
	/// Repeats the ShowPanel fill with freshly fetched lists and sets red points 9 and 10 itself;
	/// unlike Setpoint, it ignores the frame flag and leaves points 303 and 304 alone.
	/// </summary>
	public void InitView()
	{
		List<ActivityAllInfo> info;List<ActivityAllInfo> act1; List<ActivityAllInfo> act2;
		ActivityAllInfokey  key1=new ActivityAllInfokey();
		key1.type = 3;
		key1.bigtype = ActBigtype.EActivity;
		act1 = Singleton<ActProxy>.instance.GetListActivityAllInfo(
			key1, 
			true);
		
		ActivityAllInfokey  key2=new ActivityAllInfokey();
		key2.type = 4;
		key2.bigtype = ActBigtype.EActivity;
		act2 = Singleton<ActProxy>.instance.GetListActivityAllInfo(
			key2, 
			true);
		if(CurInfoTable == "openbtn")
		{
			ActivityAllInfokey  key=new ActivityAllInfokey();
			key.type = 3;
			key.bigtype = ActBigtype.EActivity;
			curKey = key;
			info = Singleton<ActProxy>.instance.GetListActivityAllInfo(
				key, 
				true);
		}
		else 
		{
			ActivityAllInfokey  key=new ActivityAllInfokey();
			key.type = 4;
			key.bigtype = ActBigtype.EActivity;
			info = Singleton<ActProxy>.instance.GetListActivityAllInfo(
				key, 
				true);
		}
		if(info == null)
			return;
		
		panel =  SingletonBehaviour<UIManager>.instance.GetPanelComp<OpenGift>(UIPath.OpenGift_prefabName);
		if(panel != null)
			panel.initview (info);
		
		uint num = 0, buynum = 0;
		uint num2 = 0, buynum2 = 0;
		foreach(ActivityAllInfo inf in info)
		{
			if(inf.ActInfo.State == ActivityState.ACTIVITY_STATED_FINISH)
			{
				foreach(ItemBase pri in inf.act.PrizeList)
				{
					int id = 188;
					if(CurInfoTable!="openbtn") id = 184;
					if(pri.nItemID == id)
						num += pri.nQuantity;
					if(pri.nItemID == 189)
						buynum2+= pri.nQuantity;
				}
			}
			else if(inf.ActInfo.State == ActivityState.ACTIVITY_STATED_SIGN_UP
			        || inf.ActInfo.State == ActivityState.ACTIVITY_STATED_EXECUTING )
			{
				foreach(ItemBase pri in inf.act.PrizeList)
				{
					int id = 188;
					if(CurInfoTable!="openbtn") id = 184;
					if(pri.nItemID == id)
						buynum+= pri.nQuantity;
					if(pri.nItemID == 189)
						num2+= pri.nQuantity;
				}
			}
		}
		PersonNum = info[0].ActInfo.option_2;
		Buytime = info[0].ActInfo.option_1;
		if(panel != null)
			panel.InitConcent (PersonNum, Buytime, num, buynum, buynum2, num2);
		uint count = 0;
		uint count2 = 0;
		uint count3 = 0;
		// A missing act1 or act2 list counts as zero.
		if(act2 != null)
		foreach(ActivityAllInfo act in act2)
		{
			if(act.ActInfo.State == ActivityState.ACTIVITY_STATED_EXECUTING)
			{
				count++;
				count3++;
			}
		}

		if(act1 != null)
		foreach(ActivityAllInfo act in act1)
		{
			if(act.ActInfo.State == ActivityState.ACTIVITY_STATED_EXECUTING)
			{
				count++;
				count2++;
			}
		}
		Singleton<RedpointProxy>.instance.SetPointInfo(9,(int)count2);
		Singleton<RedpointProxy>.instance.SetPointInfo(10,(int)count3);
	} 

}

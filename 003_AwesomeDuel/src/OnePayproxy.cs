/*
 * Drives a one-time recharge activity page (bigtype EActivityRechangeAct, type 4). RegisterEvent
 * fetches the activity list, registers ShowPanel and UpdatePanel with ActRechangeProxy, and adds
 * or removes the world-map OnePay menu from the first entry's state and open flag. The list is
 * kept in info and shared by every method: ShowPanel and UpdatePanel refetch it before drawing,
 * and BuyItem reads it by index. Prizes pass through the gender filter in GetPrizeCount before the
 * panel's count and slots are filled, so slot indexes follow the filtered list.
 */
using System.Collections.Generic;
using UnityEngine;
using RALSAVO;

public class OnePayproxy : Singleton<OnePayproxy>
{
	/// <summary>
	/// Latest activity list for the key; element 0 supplies the state, config and prizes for the
	/// menu, red point and panel.
	/// </summary>
	private List<ActivityAllInfo> info;

	public void RegisterEvent()
	{
		ActivityAllInfokey key=new ActivityAllInfokey();
		key.type = 4;
		key.bigtype = ActBigtype.EActivityRechangeAct;

		// When the list is null nothing is registered, so the page callbacks are wired up only
		// once an activity exists.
		info = Singleton<ActProxy>.instance.GetListActivityAllInfo(key, true);
		if(info==null)
			return;

		ActPageInfo pageinfo = new ActPageInfo();
		pageinfo.eType = key;
		pageinfo.path = UIPath.oneBuy;
		pageinfo.ShowPanel = ShowPanel;
		pageinfo.UpdateInfo = UpdatePanel;
		Singleton<ActRechangeProxy>.instance.RegisterPage(pageinfo);
	
		// The menu entry appears only while the first activity is in sign-up and its frame flag is
		// 1; any other combination removes it.
		if(info!=null && info[0].ActInfo.State==ActivityState.ACTIVITY_STATED_SIGN_UP
			&& info[0].Frameinfo.Open==1 ) 
		{
			SingletonMonoBehaviour<WorldMapManager>.instance.AddMenu(WorldMapManager.MenuType.OnePay);
			if(info!=null && info[0].act.Option_7!=0)
			{
				// The PlayerPrefs flag keyed by Option_7 defaults to 1, so the red point (key.type
				// + 400, here 404) stays lit until ShowPanel writes 0 under the same key.
				int value = PlayerPrefs.GetInt("act_"+info[0].act.Option_7,1);
				Singleton<RedpointProxy>.instance.SetPointInfo(key.type+400,value); 
			}
		}
		else
			SingletonMonoBehaviour<WorldMapManager>.instance.RemoveMenu(WorldMapManager.MenuType.OnePay);
	}
	
	void BuyItem(int index)
	{
		// index selects the activity in info, and the request runs as a coroutine on the shared
		// provider.
		SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(Singleton<ActProxy>.instance.ActActionReq(info[index].ActInfo.ID,true));
	}

	void ShowPanel(ActivityAllInfokey key)
	{
		if(info!=null)
		{
			List<ActivityAllInfo> fresh = Singleton<ActProxy>.instance.GetListActivityAllInfo(key, true);
			if(fresh==null)
				return;
			// If the refetch returns null, the previous list and panel are left untouched.
			info = fresh;
			
			// Opening the page clears both the stored flag and the red point, so the point also
			// stays off on later launches.
			PlayerPrefs.SetInt("act_"+info[0].act.Option_7,0);

			Singleton<RedpointProxy>.instance.SetPointInfo(key.type+400,0); 

			OnePayPanel t_panel = SingletonBehaviour<UIManager>.instance.GetPanelComp<OnePayPanel>(UIPath.oneBuy);
			if(t_panel==null)
				return;
			
			t_panel.SetCount(GetPrizeCount(info[0].act.PrizeList).Count,info[0].ActInfo.State,info[0].act.Mainttl);
			
			// The filtered list is rebuilt on each access; prizes whose item has no config are
			// skipped, which leaves that slot index unset.
			for(int i=0; i<GetPrizeCount(info[0].act.PrizeList).Count; i++)
			{
				ItemData itemdata = Singleton<ItemReader>.instance.GetItem((uint)GetPrizeCount((info[0].act.PrizeList))[i].nItemID);
				if (itemdata == null)
				{
					continue;
				}
				string path = StoreProxy.GetItemIconPath(itemdata);

				string count = string.Empty;
				// Counted and time-limited item kinds get an "x" before the quantity text, while
				// other kinds show the text alone.
				if (itemdata.useMeans == GoodsUseMeans.EnmUseMeans_Count
				    || itemdata.useMeans == GoodsUseMeans.EnmUseMeans_Trigger
				    || itemdata.useMeans == GoodsUseMeans.EnmUseMeans_DayTimeProps
				    || itemdata.useMeans == GoodsUseMeans.EnmUseMeans_WeekTimeProps
				    || itemdata.useMeans == GoodsUseMeans.EnmUseMeans_MouthTimeProps
				    )
				{
					count = "x" +ItemProxy.GetItemQuantityDesc((uint)GetPrizeCount((info[0].act.PrizeList))[i].nItemID, (int)GetPrizeCount((info[0].act.PrizeList))[i].nQuantity);
				}
				else
				{
					count = ItemProxy.GetItemQuantityDesc((uint)GetPrizeCount((info[0].act.PrizeList))[i].nItemID, (int)GetPrizeCount((info[0].act.PrizeList))[i].nQuantity);
				}

				t_panel.SetItem(i,count,(uint)GetPrizeCount((info[0].act.PrizeList))[i].nItemID,string.Empty,path);
			}
		}
	}
	/// <summary>
	/// Builds a new list of the prizes the current role may receive. Items with no config are
	/// dropped, chips are judged by the gender of the item they convert to, and other items by
	/// their own gender. Role gender 1 excludes gender 2, and any other role gender excludes gender
	/// 1. Example: for role gender 1, prizes of gender 0, 1 and 2 keep the first two.
	/// </summary>
	List<ItemBase> GetPrizeCount(List<ItemBase> PrizeList)
	{
		List<ItemBase>  list = new List<ItemBase> ();

		for(int index=0; index<PrizeList.Count; index++)
		{
			ItemBase item = PrizeList[index];
			ItemData itemdata = Singleton<ItemReader>.instance.GetItem((uint)item.nItemID);
			if (itemdata == null)
			{
				continue;
			}
			
			if(itemdata.isChip)
			{
			
				if( SingletonMonoBehaviour<RoleManager>.instance.RoleGender==1)
				{
					uint uiitempid = Singleton<ItemReader>.instance.GetChipToItem(itemdata.Id);
					if(Singleton<ItemReader>.instance.GetItem(uiitempid).Gender!=2)
					{			
						list.Add(item);
					}
				}
				else
				{
					uint uiitempid = Singleton<ItemReader>.instance.GetChipToItem(itemdata.Id);
					if(Singleton<ItemReader>.instance.GetItem(uiitempid).Gender!=1)
					{			
						list.Add(item);
					}
				}
				
			}
			else
			{
				if (SingletonMonoBehaviour<RoleManager>.instance.RoleGender == 1)
				{
					if (itemdata.Gender != 2)
					{					
						list.Add(item);
					}
					
				}
				else
				{
					if (itemdata.Gender != 1)
					{					
						list.Add(item);
					}

				}
			}
		}
		
		return list;
	}
	void UpdatePanel(ActivityAllInfokey key)
	{			
		// Only the key registered in RegisterEvent is handled; any other key is ignored.
		if(key.bigtype == ActBigtype.EActivityRechangeAct &&
		  key.type == 4)
		{	
			// This state comes from the list held before the refresh. If the activity had left
			// sign-up, the reward view shows the filtered prizes from the config entry for that
			// activity ID.
			if(info[0].ActInfo.State!=ActivityState.ACTIVITY_STATED_SIGN_UP)
			{
				SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(Singleton<LuckyDrawMngProxy>.instance.ShowRewardView(GetPrizeCount(Singleton<ActConfigTable>.instance.GetItem((uint)info[0].ActInfo.ID).PrizeList), 0.0f));	
			}

			info = Singleton<ActProxy>.instance.GetListActivityAllInfo(key, true);
		
            if (info != null)
            {
                // Any refreshed state other than finished lights red point 404; a finished state
                // clears it.
                if (info[0].ActInfo.State != ActivityState.ACTIVITY_STATED_FINISH)
                {
                    Singleton<RedpointProxy>.instance.SetPointInfo(4 + 400, 1);
                }
                else
                {
                    Singleton<RedpointProxy>.instance.SetPointInfo(4 + 400, 0);
                }
            }


			if(info!=null)
			{
				OnePayPanel t_panel = SingletonBehaviour<UIManager>.instance.GetPanelComp<OnePayPanel>(UIPath.oneBuy);
				if(t_panel==null)
					return;
				
				t_panel.SetCount(GetPrizeCount(info[0].act.PrizeList).Count,info[0].ActInfo.State,info[0].act.Mainttl);
				
				for(int i=0; i<GetPrizeCount(info[0].act.PrizeList).Count; i++)
				{
					ItemData itemdata = Singleton<ItemReader>.instance.GetItem((uint)GetPrizeCount((info[0].act.PrizeList))[i].nItemID);
					if (itemdata == null)
					{
						continue;
					}
					string path = StoreProxy.GetItemIconPath(itemdata);

					string count = string.Empty;
					if (itemdata.useMeans == GoodsUseMeans.EnmUseMeans_Count
					    || itemdata.useMeans == GoodsUseMeans.EnmUseMeans_Trigger
					    || itemdata.useMeans == GoodsUseMeans.EnmUseMeans_DayTimeProps
					    || itemdata.useMeans == GoodsUseMeans.EnmUseMeans_WeekTimeProps
					    || itemdata.useMeans == GoodsUseMeans.EnmUseMeans_MouthTimeProps
					    )
					{
						count = "x" + ItemProxy.GetItemQuantityDesc((uint)GetPrizeCount((info[0].act.PrizeList))[i].nItemID, (int)GetPrizeCount((info[0].act.PrizeList))[i].nQuantity);
					}
					else
					{
						count = ItemProxy.GetItemQuantityDesc((uint)GetPrizeCount((info[0].act.PrizeList))[i].nItemID, (int)GetPrizeCount((info[0].act.PrizeList))[i].nQuantity);
					}
					t_panel.SetItem(i,count,(uint)GetPrizeCount((info[0].act.PrizeList))[i].nItemID,string.Empty,path);
				}
			}
		}
	}
	
	void ShowActivityItem(int index, int deindex)
	{
	}
}

/*
 * Runs the lucky-draw screens by listening for tab, buy and raffle-result events, charging or
 * spending cards for a draw, and replaying results in reward panels. RefreshPage copies the
 * special-activity state from ActProxy into the six-slot list and the four cost fields, and the
 * buy path, the draw panels and LuckyDrawMngProxy all read them. initdata builds the
 * reward-preview table once on first use, and ShowLuckyReward shows rarity-sorted slices of it.
 * Update also ticks about once a second to drive the online-time and seven-day menu entries on the
 * world map.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


public class LuckyDrawGiftProxy : SingletonMonoBehaviour<LuckyDrawGiftProxy>
{
	/// <summary>
	/// Key for the reward-preview table: type is 1 for entries taken through the table's High
	/// column and 0 for Low, and index is 1 for clothes, 2 for beauty items and 3 for anything
	/// else. As a struct of two ints it compares by value, so a freshly built key finds an existing
	/// entry.
	/// </summary>
	public struct Rewardkey{
		public int type;
		public int index;
	}
	public List<RALSAVO.ItemBase> m_prizeList;
	public RALSAVO.ActValueInfo valueInfo;
	/// <summary>
	/// The draw panel that RefreshPage pushes the list to; initView points it at the high panel
	/// whenever that one is open.
	/// </summary>
	LuckyDrawMng panel;
	public ActivityVo m_activty;
	List<LuckyItemID> luckTabel;
	List<LuckyItemID> luckTabelMaterial;
	/// <summary>
	/// Filled by initdata, which skips rebuilding while it holds any entry.
	/// </summary>
	public Dictionary<Rewardkey,List<ItemData>> ListReward;
	public LuckRewardView LuckyReward;
	/// <summary>
	/// Assigned only inside ShowGiftPanel's load callback; RandRaffleCallBack plays results only
	/// while it is non-null.
	/// </summary>
	LuckyDrawGift panelGift;
	/// <summary>
	/// Per-draw costs copied from itemsToUse by RefreshPage: CoinRaffle_1 from type 1,
	/// CoinRaffle_10 from type 2, AdvancedRaffle_1 from type 3 and AdvancedRaffle_10 from type 4.
	/// </summary>
	public int CoinRaffle_1;
	public int CoinRaffle_10;
	public int AdvancedRaffle_1;
	public int AdvancedRaffle_10;
	/// <summary>
	/// Six slots once RefreshPage succeeds: [0] type 1 freeTimes, [1] type 1 nextCDTime, [2] type 3
	/// freeTimes, [3] type 3 nextCDTime, [4] type 1 timesToBigPrize, [5] type 2 freeTimes. It stays
	/// empty when an activity is missing, and LuckyDrawMngProxy treats a count of 6 as ready.
	/// </summary>
	public List<int> list = new List<int>();


	public LuckyDrawGiftProxy()
	{
		// luckTabelMaterial stays null until initdata assigns it.
		luckTabel = new List<LuckyItemID>();
		ListReward = new Dictionary<Rewardkey, List<ItemData>>();
	}
	public void RegisterEvent()
	{
		// Removing each handler before adding it keeps one subscription even if RegisterEvent runs
		// more than once.
		LuckRewardView.Action_SelectLuckTab -= ShowLuckyReward;
		LuckRewardView.Action_SelectLuckTab += ShowLuckyReward;

		LuckyDrawMng.Action_LuckyBuy -= RandReChange;
		LuckyDrawMng.Action_LuckyBuy += RandReChange;

		Singleton<ActProxy>.instance.activeUpdateRaff -= RandRaffleCallBack;
		Singleton<ActProxy>.instance.activeUpdateRaff += RandRaffleCallBack;

		// Both branches remove the Raffle menu entry; only the SetRaffShow flag differs, true when
		// the type 1 activity exists and is open.
		if( Singleton<ActProxy>.instance.m_SpecialInfo[(RALSAVO.SpecialActType)1] == null || 
		   Singleton<ActProxy>.instance.m_SpecialInfo[(RALSAVO.SpecialActType)1].ifOpen == 0)
		{
			SingletonMonoBehaviour<WorldMapManager>.instance.RemoveMenu( WorldMapManager.MenuType.Raffle );
				Singleton<ActProxy>.instance.SetRaffShow(false);
		}
		else
		{
			Singleton<ActProxy>.instance.SetRaffShow(true);
			SingletonMonoBehaviour<WorldMapManager>.instance.RemoveMenu( WorldMapManager.MenuType.Raffle );
		}

		// Runs last so the cost fields and list are filled before any buy event reads them.
		RefreshPage();
	}
	
	/// <summary>
	/// Starts a draw of the given type. With cards (useCard &gt; 0) it sends the request straight
	/// away; without them it first checks the diamond-type asset cost and hands the same three
	/// steps to the check as a callback.
	/// </summary>
	void RandReChange(RALSAVO.SpecialActType type,int useCard)
	{
		if(useCard > 0)
		{
			// Sends the request, leaves the ten-draw guide if it is active, and opens the gift
			// panel that will play the result.
			CoroutineProvider.instance.StartCoroutine( Singleton<ActProxy>.instance.SpecialActionReq(type, useCard, 0 ) );

			if(Singleton<GuideProxy>.instance.curType == GuideType.RaffTenCion)
			{
				Singleton<GuideProxy>.instance.ExitGuide();
			}
			ShowGiftPanel( type , useCard );
			return;
		}
		
		Dictionary<RALSAVO.AssetType,int> assetItems = new Dictionary<RALSAVO.AssetType, int>();
		if( type == (RALSAVO.SpecialActType)3)
		{
			// Reads list[3], so RefreshPage must have filled the list. Example: nextCDTime 1000 at
			// server second 900 leaves 100 > 0, so AdvancedRaffle_1 is charged; once the cooldown
			// has passed the cost is 0, a free draw.
			assetItems.Add( (RALSAVO.AssetType)2, list[3] - Singleton<TimeManager>.instance.GetServerSeconds() > 0 ? AdvancedRaffle_1 : 0 );
		}
		else if( type == (RALSAVO.SpecialActType)4 )
		{
			assetItems.Add( (RALSAVO.AssetType)2, AdvancedRaffle_10 );
		}
		else
		{
			// Coin draws (types 1 and 2) are entered with a cost of 0 under this asset type.
			assetItems.Add( (RALSAVO.AssetType)2, 0 );
		}
		
		bool flag = StoreProxy.CheckEnoughAsset_AndAction(assetItems,()=>{
			CoroutineProvider.instance.StartCoroutine( Singleton<ActProxy>.instance.SpecialActionReq(type, useCard, 0 ) );
			if(Singleton<GuideProxy>.instance.curType == GuideType.RaffTenCion)
			{
				Singleton<GuideProxy>.instance.ExitGuide();
			}
			ShowGiftPanel( type , useCard );
		}
		);
		if (!flag) { return; }
	}


	/// <summary>
	/// Opens the gift panel only when ActProxy holds any special-activity info at all; the panel is
	/// loaded asynchronously.
	/// </summary>
	void ShowGiftPanel( RALSAVO.SpecialActType type , int useCard )
	{
		if( Singleton<ActProxy>.instance.m_SpecialInfo.Count>0 )
		{
			SingletonBehaviour<UIManager>.instance.AddPanelAsync( UIPath.LuckyDrawGift_prefabName, (GameObject go)=>{
				panelGift = SingletonBehaviour<UIManager>.instance.GetPanelComp<LuckyDrawGift>( UIPath.LuckyDrawGift_prefabName, false );
				panelGift.Init( type );
			});
		}



	}
	/// <summary>
	/// Handles a raffle result from ActProxy: if the gift panel exists it starts its play state and
	/// shows the items to get after a delay, 2.7 seconds for types 1 and 3 and 4.2 seconds for
	/// types 2 and 4. The page and open panels are then refreshed for every type.
	/// </summary>
	void RandRaffleCallBack( RALSAVO.SpecialActType type )
	{
		if( type == (RALSAVO.SpecialActType)1)
		{
			
			
			if( panelGift != null )
			{
				panelGift.SetGiftPlay();

				RALSAVO.SpecialActInfo info = Singleton<ActProxy>.instance.GetSpecialActInfo( (RALSAVO.SpecialActType)1 );
				// The coroutine waits the given seconds before opening RewardView, which gives the
				// gift animation time to play.
				CoroutineProvider.instance.StartCoroutine( Singleton<LuckyDrawMngProxy>.instance.ShowRewardRaffView( info.itemsToGet , 2.7f,SetOnClick,RewardGiftHigh(info.itemsToGet)));
			}
		}
		else if( type == (RALSAVO.SpecialActType)2)
		{
			if( panelGift != null )
			{
				panelGift.SetGiftPlay();


				RALSAVO.SpecialActInfo info = Singleton<ActProxy>.instance.GetSpecialActInfo( (RALSAVO.SpecialActType)2 );
				CoroutineProvider.instance.StartCoroutine(Singleton<LuckyDrawMngProxy>.instance.ShowRewardRaffView( info.itemsToGet , 4.2f , SetOnClick , RewardGiftHigh(info.itemsToGet) ) );
			}
		}
		else if( type == (RALSAVO.SpecialActType)3)
		{
			if( panelGift != null )
			{
				panelGift.SetGiftPlay();
				
				RALSAVO.SpecialActInfo info = Singleton<ActProxy>.instance.GetSpecialActInfo( (RALSAVO.SpecialActType)3 );
				CoroutineProvider.instance.StartCoroutine(Singleton<LuckyDrawMngProxy>.instance.ShowRewardRaffView( info.itemsToGet, 2.7f, SetOnClick, RewardGiftHigh(info.itemsToGet)));
			}
		}
		else if( type == (RALSAVO.SpecialActType)4)
		{
			if( panelGift != null )
			{
				panelGift.SetGiftPlay();
				
				RALSAVO.SpecialActInfo info = Singleton<ActProxy>.instance.GetSpecialActInfo( (RALSAVO.SpecialActType)4 );
				CoroutineProvider.instance.StartCoroutine(Singleton<LuckyDrawMngProxy>.instance.ShowRewardRaffView( info.itemsToGet, 4.2f, SetOnClick, RewardGiftHigh(info.itemsToGet) ) );
			}
		}
		// Reloads free counts, cooldowns and costs after every result, so the panels show
		// post-draw values.
		RefreshPage();

		initView();
	}

	/// <summary>
	/// Reinitialises whichever draw panels are open with the current costs. If both the normal and
	/// the high panel are open, the high one wins and becomes the panel that RefreshPage updates.
	/// </summary>
	public void initView()
	{
		this.panel = SingletonBehaviour<UIManager>.instance.GetPanelComp<LuckyDrawMng>( UIPath.LuckyDrawMng_prefabName, false );
		if (this.panel != null)
		{
			this.panel.InitView(CoinRaffle_1, CoinRaffle_10, AdvancedRaffle_1, AdvancedRaffle_10);
		}
		LuckyDrawMng highPanel = SingletonBehaviour<UIManager>.instance.GetPanelComp<LuckyDrawMng>( UIPath.LuckyDrawHighMng, false );
		if (highPanel != null)
		{
			highPanel.InitView(CoinRaffle_1, CoinRaffle_10, AdvancedRaffle_1, AdvancedRaffle_10);
			this.panel = highPanel;
		}
	}

	List<RALSAVO.ItemBase> RewardGiftHigh( List<RALSAVO.ItemBase> list)
	{
		List<RALSAVO.ItemBase> tmp = new List<RALSAVO.ItemBase>();

		foreach( RALSAVO.ItemBase item in list)
		{
			ItemData itemData = Singleton<ItemReader>.instance.GetItem(Convert.ToUInt32(item.nItemID));
			
			if (itemData == null)
			{
				continue;			
			}
			else 
			{
				if( itemData.useMeans == GoodsUseMeans.EnmUseMeans_Time && item.nQuantity == Int32.MaxValue )
				{
					tmp.Add(item);
				}
			}

		}
		return list;
	}
	void SetOnClick()
	{

	}


	/// <summary>
	/// Builds ListReward once from two tables. Material entries always go to index 3, Low == 2 adds
	/// them to type 0 and High == 3 to type 1, and one item can land in both. Main-table items are
	/// filed by High &gt; 0 and Low &gt; 0 into types 1 and 0 and by kind into indexes 1 to 3.
	/// </summary>
	void initdata()
	{
		if( ListReward.Count != 0 )
		{
			return;
		}
		luckTabel = Singleton<LuckRewardViewTable>.instance.datas;
		// Items whose Gender equals otherSex are skipped. Example: a player with Gender 1 gets
		// otherSex 2, so items of gender 2 are left out and items of gender 0 or 1 are kept; any
		// other player gender gives otherSex 1.
		uint otherSex = (uint)(SingletonMonoBehaviour<RoleManager>.instance.myPlayerData.publicInfo.Gender == 1 ? 2 : 1);
		luckTabelMaterial = Singleton<LuckRewardViewMaterialTable>.instance.datas;
		
		foreach( LuckyItemID data in luckTabelMaterial )
		{
			ItemData itemData = Singleton<ItemReader>.instance.GetItem(data.itemID);
			
			Rewardkey key = new Rewardkey();
			key.index = 3;
			
			if (itemData == null)
			{
				continue;			
			}
			else 
			{
				
				if( data.Low == 2 )
				{
					key.type = 0;
					if(ListReward.ContainsKey(key))
					{
						// Appending goes through a copy that then replaces the stored list, so
						// lists handed out earlier do not grow.
						List<ItemData> lst = new List<ItemData>(ListReward[key].ToArray());
						lst.Add(itemData);
						ListReward[key] = lst;
					}
					else
					{
						List<ItemData> lst = new List<ItemData>();
						lst.Add(itemData);
						ListReward.Add(key,lst);
					}
				}
				if( data.High == 3 )
				{
					key.type = 1;
					if(ListReward.ContainsKey(key))
					{
						List<ItemData> lst = new List<ItemData>(ListReward[key].ToArray());
						lst.Add(itemData);
						ListReward[key] = lst;
					}
					else
					{
						List<ItemData> lst = new List<ItemData>();
						lst.Add(itemData);
						ListReward.Add(key,lst);
					}
				}
				
				
			}
		}
		
		foreach( LuckyItemID data in luckTabel )
		{
			ItemData itemData = Singleton<ItemReader>.instance.GetItem(data.itemID);
			
			if (itemData == null)
			{
				continue;			
			}
			uint gender = itemData.Gender;
			// The key is reused between the High and Low blocks; each block sets both fields
			// before use, so no value leaks across.
			Rewardkey key = new Rewardkey();

			if(data.High>0 && gender != otherSex)
			{
				key.type = 1;
				if(itemData.isCloth)
				{
					key.index = 1;
				}
				else if(itemData.isBeauty)
				{
					key.index = 2;
				}
				else
				{
					key.index = 3;
				}
				if(ListReward.ContainsKey(key))
				{
					List<ItemData> lst = new List<ItemData>(ListReward[key].ToArray());
					lst.Add(itemData);
					ListReward[key] = lst;
				}
				else
				{
					List<ItemData> lst = new List<ItemData>();
					lst.Add(itemData);
					ListReward.Add(key,lst);
				}
			}
			if( data.Low>0 && gender != otherSex)
			{
				key.type = 0;
				if(itemData.isCloth)
				{
					key.index = 1;
				}
				else if(itemData.isBeauty)
				{
					key.index = 2;
				}
				else
				{
					key.index = 3;
				}
				if(ListReward.ContainsKey(key))
				{
					List<ItemData> lst = new List<ItemData>(ListReward[key].ToArray());
					lst.Add(itemData);
					ListReward[key] = lst;
				}
				else
				{
					List<ItemData> lst = new List<ItemData>();
					lst.Add(itemData);
					ListReward.Add(key,lst);
				}
			}	
		}
	}
	
	
	int StateTime;
	int ReceiveTime;
	/// <summary>
	/// Starts the cumulative-online countdown from server time. -1 means the reward is already due,
	/// so ReceiveTime equals now; a positive value counts down that many seconds; 0 or any other
	/// negative value removes the menu entry and leaves ReceiveTime as it was.
	/// </summary>
	public void SetActTime( int Time )
	{
		StateTime = Singleton<TimeManager>.instance.GetServerSeconds();
		
		if ( Time == -1 )
		{
			ReceiveTime = StateTime;
		} 
		else if ( Time > 0 )
		{
			ReceiveTime = StateTime + Time;
		} 
		else
		{
			SingletonMonoBehaviour<WorldMapManager>.instance.RemoveMenu( WorldMapManager.MenuType.CumulativeOnline );
		}
	}
	
	/// <summary>
	/// Refreshes the cumulative-online tip and red point and the on-time-online menu entry for the
	/// given server second.
	/// </summary>
	void UpdateActTime( int time )
	{
		string formatstr = Singleton<StringTableReader>.instance.GetItem("the_countdown");
		
		// While counting down, the tip and red point 37 are rewritten on every tick.
		if ( ReceiveTime - time > 0) 
		{
			m_BtnMessage.effectIndex = 0;
			m_BtnMessage.tips = string.Format( formatstr, DateTimeUtils.TimeFormat4(ReceiveTime - time));
			SingletonMonoBehaviour<WorldMapManager>.instance.UpdateMenuTips( WorldMapManager.MenuType.CumulativeOnline, m_BtnMessage );
			Singleton<RedpointProxy>.instance.SetPointInfo(37,0);
		}
		else if( m_BtnMessage.effectIndex != 1 || m_BtnMessage.tips != string.Empty )
		{
			m_BtnMessage.effectIndex = 1;
			m_BtnMessage.tips = string.Empty;
			SingletonMonoBehaviour<WorldMapManager>.instance.UpdateMenuTips( WorldMapManager.MenuType.CumulativeOnline, m_BtnMessage );
			Singleton<RedpointProxy>.instance.SetPointInfo(37,1);
		}
		
		bool isLinePoints = false;
		foreach( int LineTime in Singleton<ActProxy>.instance.OnLinePointTime )
		{
			// Picks the first online point whose time is still ahead but at most 18000 seconds
			// away. Example: time 100000 and LineTime 110000 pass both tests, so the tip counts
			// down 10000 seconds.
			if( LineTime - 18000 < time && LineTime>time )
			{
				string btntips = string.Format( formatstr, DateTimeUtils.TimeFormat4(LineTime - time));
				SingletonMonoBehaviour<WorldMapManager>.instance.UpdateMenuTips( WorldMapManager.MenuType.OnTimeOnline, btntips );
				isLinePoints = true;
				break;
			}
		}
		
		if( isLinePoints )
		{
			SingletonMonoBehaviour<WorldMapManager>.instance.AddMenu(WorldMapManager.MenuType.OnTimeOnline);
		}
		else
		{
			SingletonMonoBehaviour<WorldMapManager>.instance.RemoveMenu(WorldMapManager.MenuType.OnTimeOnline);
		}
	}
	
	/// <summary>
	/// Kept across ticks so UpdateActTime can tell whether the due state has already been sent.
	/// </summary>
	WorldMapManager.BtnMessage m_BtnMessage = new WorldMapManager.BtnMessage{};
	
	float lastUpdateTime = 0f;
	// Update is called once per frame
	void Update ()
	{
		// Throttles work to about once per second of Unity game time, not server time.
		if( UnityEngine.Time.time - lastUpdateTime > 1f)
		{
			int Time = Singleton<TimeManager>.instance.GetServerSeconds();
			UpdateActTime(Time);
			
			// After the seven-day activity's close time, both menus are removed again on every
			// tick.
			if( Time > Singleton<ActiveHappy7DayProxy>.instance.Close7dayAct &&  
			   Singleton<ActiveHappy7DayProxy>.instance.IsOpen7day == 1)
			{
				SingletonMonoBehaviour<WorldMapManager>.instance.RemoveMenu( WorldMapManager.MenuType.Carnival );
				SingletonMonoBehaviour<WorldMapManager>.instance.RemoveMenu(WorldMapManager.MenuType.CumulativeLogin);
			}
			lastUpdateTime = UnityEngine.Time.time;
		}
	}
	bool update = true;
	IEnumerator BoolUpdate()
	{
		yield return new WaitForSeconds(1);
		update = true;
	}
	
	/// <summary>
	/// Rebuilds the six-slot list and the four costs from ActProxy, updates red points 12 and 13
	/// with the type 3 and type 1 free counts, and pushes the list to the current panel.
	/// </summary>
	void RefreshPage()
	{
		list.Clear();
		// With any of types 1, 3 or 4 missing, the list is left empty and the costs keep their old
		// values.
		if(!Singleton<ActProxy>.instance.m_SpecialInfo.ContainsKey((RALSAVO.SpecialActType)1) || 
		   !Singleton<ActProxy>.instance.m_SpecialInfo.ContainsKey((RALSAVO.SpecialActType)3) ||
		   !Singleton<ActProxy>.instance.m_SpecialInfo.ContainsKey((RALSAVO.SpecialActType)4))
		{
			return;
		}
		
		// Sized first so the slots below can be written by index.
		for(int i=0;i<6;i++)
		{
			list.Add(0);
		}
		list[0] =Singleton<ActProxy>.instance.m_SpecialInfo[(RALSAVO.SpecialActType)1].freeTimes;
		list[1] =Singleton<ActProxy>.instance.m_SpecialInfo[(RALSAVO.SpecialActType)1].nextCDTime;
		list[2] =Singleton<ActProxy>.instance.m_SpecialInfo[(RALSAVO.SpecialActType)3].freeTimes;
		list[3] =Singleton<ActProxy>.instance.m_SpecialInfo[(RALSAVO.SpecialActType)3].nextCDTime;
		list[4] =Singleton<ActProxy>.instance.m_SpecialInfo[(RALSAVO.SpecialActType)1].timesToBigPrize;
		list[5] =Singleton<ActProxy>.instance.m_SpecialInfo[(RALSAVO.SpecialActType)2].freeTimes;

		CoinRaffle_1 = Singleton<ActProxy>.instance.m_SpecialInfo[(RALSAVO.SpecialActType)1].itemsToUse;
		CoinRaffle_10 = Singleton<ActProxy>.instance.m_SpecialInfo[(RALSAVO.SpecialActType)2].itemsToUse;
		AdvancedRaffle_1 = Singleton<ActProxy>.instance.m_SpecialInfo[(RALSAVO.SpecialActType)3].itemsToUse;
		AdvancedRaffle_10 = Singleton<ActProxy>.instance.m_SpecialInfo[(RALSAVO.SpecialActType)4].itemsToUse;
		
		
		Singleton<RedpointProxy>.instance.ActivityPointRed( 12, (uint) list[2] );
		Singleton<RedpointProxy>.instance.ActivityPointRed( 13, (uint)list[0] );
		
		if( panel != null )
		{
			panel.SetViewInfo( list );
		}
	}
	
	/// <summary>
	/// False when types 1, 3 or 4 are missing or when all four activities have ifOpen == 0; true if
	/// any one of them is open.
	/// </summary>
	public bool GetRaffIsOpen()
	{
		if(!Singleton<ActProxy>.instance.m_SpecialInfo.ContainsKey((RALSAVO.SpecialActType)1) || 
		   !Singleton<ActProxy>.instance.m_SpecialInfo.ContainsKey((RALSAVO.SpecialActType)3) ||
		   !Singleton<ActProxy>.instance.m_SpecialInfo.ContainsKey((RALSAVO.SpecialActType)4))
		{
			return false;
		}
		if(Singleton<ActProxy>.instance.m_SpecialInfo[(RALSAVO.SpecialActType)1].ifOpen==0 &&
		   Singleton<ActProxy>.instance.m_SpecialInfo[(RALSAVO.SpecialActType)2].ifOpen==0 &&
		   Singleton<ActProxy>.instance.m_SpecialInfo[(RALSAVO.SpecialActType)3].ifOpen==0 &&
		   Singleton<ActProxy>.instance.m_SpecialInfo[(RALSAVO.SpecialActType)4].ifOpen==0
		)
		{
			return false;
		}
		return true;
	}
	
	/// <summary>
	/// Shows the preview for one key once its panel has loaded. An unknown key gives an empty list.
	/// </summary>
	public void ShowLuckyReward(int Type, int index )
	{
		initdata();
		SingletonBehaviour<UIManager>.instance.AddPanelAsync(UIPath.LuckRewardView_prefabName, (GameObject go)=>{
			LuckyReward = SingletonBehaviour<UIManager>.instance.GetPanelComp<LuckRewardView>( UIPath.LuckRewardView_prefabName, false );
			Rewardkey key = new Rewardkey();
			key.type = Type;
			key.index = index;
			List<ItemData> lst = new List<ItemData>();
			if(ListReward.ContainsKey(key))
			{
				lst = ListReward[key];
			}
			
			// Sorts the stored list itself, so the order kept in ListReward changes too. Higher
			// rarity comes first: g1 with 5 against g2 with 3 gives 3 - 5 = -2, so g1 goes ahead.
			// Items without attribute data compare as equal.
			lst.Sort(delegate(ItemData g1,ItemData g2){ 
				ItemAttributeReader.TInfo item1 = Singleton<ItemAttributeReader>.instance.GetItem(new ItemAttributeReader.TKey((int)g1.Id));
				ItemAttributeReader.TInfo item2 = Singleton<ItemAttributeReader>.instance.GetItem(new ItemAttributeReader.TKey((int )g2.Id));
				if (item1 == null || item2 == null )
				{
					return 0;
				}
				return item2.rarity - item1.rarity;
			});
			
			LuckyReward.InitView( lst , Type );
			// Type 1 reports a different button-click id from every other type.
			if(Type != 1)
			{
				SingletonMonoBehaviour<RoleManager>.instance.Req_ButtonClick(400001);
			}
			else
			{
				SingletonMonoBehaviour<RoleManager>.instance.Req_ButtonClick(400002);
			}
		});
	}
	
	/// <summary>
	/// Opens the main draw panel and gives it the current costs and list; if RefreshPage bailed
	/// out, that list is empty.
	/// </summary>
	public void ShowPanel( int type )
	{
		SingletonBehaviour<UIManager>.instance.AddPanelAsync( UIPath.LuckyDrawMng_prefabName, (GameObject go)=>{
			panel = SingletonBehaviour<UIManager>.instance.GetPanelComp<LuckyDrawMng>( UIPath.LuckyDrawMng_prefabName, false );
			panel.InitView(CoinRaffle_1, CoinRaffle_10 ,AdvancedRaffle_1, AdvancedRaffle_10);
			panel.SetViewInfo( list );
		});
		return;
	}
}

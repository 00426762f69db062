/*
 * Drives a task dialog whose counts and request coroutines come from LoverTaskPanelProxy, while
 * callers push in text, prices, rewards and a state code through the public setters. The state
 * stored by SetState in m_State decides what the goto button does. SetPrice must run before the
 * refresh and complete buttons respond, because their click handlers are attached there. Each
 * button handler first compares nCurCount with nTotalCount and shows a string-table message when
 * the cap is reached. A 3D avatar preview is built by Init3DShow and dressed by InitPlayerData,
 * which needs the player Init3DShow creates.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using RALSAVO;	

public class LoverTaskPanel : BaseDialogPanel
{
	public GameObject btnRefresh;
	public GameObject bnComplete;
	public GameObject btnGoto;
	public GameObject help;
	public GameObject info;
	public GameObject GOtime;
	
	public UILabel day_pro;
	public UILabel time;
	public UILabel bar_pro;
	public UILabel title;
	public UILabel desc;
	public UILabel taskname;
	public UITexture Icon1;
	public UITexture Icon2;
	
	public UITexture Gift1;
	public UITexture Gift2;
	public UIProgressBar bar;
	
	private Player m_Player;
	public  UIShow3D	m_Show3D;
	/// <summary>
	/// Help tooltip text, set by SetTaskInfo and shown while the help object reports a tooltip.
	/// </summary>
	private string tips;
	
	/// <summary>
	/// State code from SetState; the goto handler in Awake treats 1 as raise Action_LoverTaskGoto,
	/// 2 as claim the prize, and anything else as request a task.
	/// </summary>
	private int m_State;
	
			
	/// <summary>
	/// Raised by the goto button in state 1; the panel does nothing else on that path.
	/// </summary>
	public static event Action Action_LoverTaskGoto;
	private static UIEventListener.VoidDelegate bcb;

	
	protected override void Awake()
	{
		base.Awake();
		UIEventListener.Get(this.transform.Find("bg/btnclose").gameObject).onClick += (GameObject go) =>
		{
			Close();
		};
		
		
		// onTooltip is assigned, not added, so it replaces any earlier tooltip handler on help;
		// true shows the shared simple tips box next to help with the current tips text, false
		// hides it.
		UIEventListener.Get(help).onTooltip = (GameObject go, bool state) =>
		{
			if(state)
			{
				SimpleTipsBox box = (SimpleTipsBox)TooltipsManager.instance.GetOrCreate(ToolTipType.CommonSimple);
				if(box == null)
					return;
		
				box.SetItem(string.Empty, tips);
				box.Show(string.Empty);
		
				TooltipsManager.instance.AutoPosition(box, go.transform, go.transform, UIWidget.Pivot.Center);
			}
			else
			{
				TooltipsManager.instance.Hide(ToolTipType.CommonSimple);
			}
		};
		
		UIEventListener.Get(btnGoto).onClick += (GameObject go) =>
		{
			// Once the count reaches the total, every path is blocked except state 2, so an earned
			// reward can still be claimed; e.g. nCurCount 5, nTotalCount 5, m_State 2 falls
			// through to the prize request.
			if(LoverTaskPanelProxy.instance.nCurCount>=LoverTaskPanelProxy.instance.nTotalCount && m_State!=2)
			{
				MessageBoxManager.instance.ShowMessage(StringTableReader.instance.GetItem("LoverTaskPanel_1"));
				return;
			}
			if(m_State==1)
			{
				Action_LoverTaskGoto();
				return;
			}
			if(m_State==2)
			{
				StartCoroutine(LoverTaskPanelProxy.instance.GetLoverTaskPrizeReq());
				return;
			}
			// States other than 1 and 2 request a task with first argument 0; the refresh button
			// makes the same request with 1.
			if(LoverTaskPanelProxy.instance.nCurCount<LoverTaskPanelProxy.instance.nTotalCount)
			{
				StartCoroutine(LoverTaskPanelProxy.instance.GetLoverTaskReq(0,true));
				return;
			}
			MessageBoxManager.instance.ShowMessage(StringTableReader.instance.GetItem("LoverTaskPanel_1"));
		};
		
		
		UIEventListener.Get(help).onClick += (GameObject go) =>
		{
		};

		// Writes the lowest VIP level that unlocks the complete option into the complete button's
		// Label; SetState later shows or hides that label.
		VIPReader.TInfo vip = VIPReader.GetVipLowestTable(VIPConfigType.VipLoveTask);
		if(vip!=null)
			bnComplete.transform.Find("Label").GetComponent<UILabel>().text = string.Format(StringTableReader.instance.GetItem("vip_open"),vip.key.level);
	}

	void OnDestroy()
	{
		
	}



	public override void Close()
	{
		base.Close();
	}
	
	void Init3DShow()
	{
		// If AvatarShow/Root is missing, m_Show3D keeps whatever the inspector assigned and the
		// lines below use it as is.
		Transform obj = this.transform.FindChild("AvatarShow/Root");
		if(obj != null)
		{
			m_Show3D = obj.GetComponent<UIShow3D>();
			obj.GetComponent<BoxCollider>().enabled = false;
		}
		
		// The avatar uses the local player's gender and the preview's layer and target; its outfit
		// is applied later by InitPlayerData.
		m_Player = SingletonBehaviour<EntityManager>.instance.CreatePlayer(RoleManager.instance.myPlayerData.publicInfo.Gender, m_Show3D.layer, m_Show3D.target);
		
		m_Show3D.DelayShow(0.3f);
	}
	
	public void InitPlayerData(PlayerData playerData)
	{
		// Needs Init3DShow to have run first, because m_Player is only created there.
		m_Player.Wear(playerData.publicInfo.avatarList, true);
	}
	
	private void PlayerAvatarChangeActionHandler(PlayerPublicInfo info)
	{
		if(m_Player != null)
			m_Player.Wear(info.avatarList, true);
	}
	

	/// <summary>
	/// val goes straight to the progress bar, which works in the 0 to 1 range.
	/// </summary>
	public void SetTaskInfo(string desc,string taskname,string pro,string time,float val,string daypro,string tip)
	{
		this.taskname.text = taskname;
		this.desc.text = desc;
		this.bar_pro.text = pro;
		this.time.text = time;
		this.bar.value = val;
		this.day_pro.text = daypro;
		this.tips = tip;		
	}


	public void SetPrice(string refresh,string complete)
	{

		// Handlers are assigned with =, so each SetPrice call replaces the previous ones and binds
		// the latest price strings. The price is parsed with Convert.ToInt32 only at click time,
		// so a non-numeric string throws then, while a null string gives 0.
		UIEventListener.Get(bnComplete).onClick = (GameObject go) =>
		{
			if(LoverTaskPanelProxy.instance.nCurCount>=LoverTaskPanelProxy.instance.nTotalCount)
			{
				MessageBoxManager.instance.ShowMessage(StringTableReader.instance.GetItem("LoverTaskPanel_1"));
				return;
			}
			Dictionary<RALSAVO.AssetType, int> assets = new Dictionary<RALSAVO.AssetType, int>();
			assets.Add(RALSAVO.AssetType.GoldID,(Convert.ToInt32(complete)));
			// The request coroutine is handed over as the action to run when StoreProxy's gold
			// check allows it; the false result only ends the handler.
			if(StoreProxy.CheckEnoughAsset_AndAction(assets, () =>
			{
				StartCoroutine(LoverTaskPanelProxy.instance.ForceCompleteLoverTaskReq());
			}) == false)
				return;
		};

		UIEventListener.Get(btnRefresh).onClick = (GameObject go) =>
		{
			if(LoverTaskPanelProxy.instance.nCurCount>=LoverTaskPanelProxy.instance.nTotalCount)
			{
				MessageBoxManager.instance.ShowMessage(StringTableReader.instance.GetItem("LoverTaskPanel_1"));
				return;
			}
			// Refreshing is refused in state 2, where the goto button claims the prize instead.
			if(m_State==2)
			{
				MessageBoxManager.instance.ShowMessage(StringTableReader.instance.GetItem("LoverTaskPanel_2"));
				return;
			}
			Dictionary<RALSAVO.AssetType, int> assets = new Dictionary<RALSAVO.AssetType, int>();
			assets.Add(RALSAVO.AssetType.GoldID,(Convert.ToInt32(refresh)));
			if(StoreProxy.CheckEnoughAsset_AndAction(assets, () =>
			{
				StartCoroutine(LoverTaskPanelProxy.instance.GetLoverTaskReq(1,true));
			}) == false)
				return;
		};
		NGUIUtil.SetUITexturePath(Icon1,ItemProxy.instance.GetItemIconByItemID(ItemQuick.score));
		NGUIUtil.SetUITexturePath(Icon2,ItemProxy.instance.GetItemIconByItemID(ItemQuick.score));
		
		btnRefresh.transform.Find("Label").GetComponent<UILabel>().text = refresh;
		bnComplete.transform.Find("Texture/Label").GetComponent<UILabel>().text = complete;
	}
	
	public void SetState(int State,int type)
	{
		m_State = State;
		// Graying only changes appearance; the click handlers make their own checks on counts and
		// m_State.
		UIGrayWidget.Get(btnRefresh).Gray = false;
		// Without the VIP privilege the complete button stays gray and its VIP-level label is
		// shown.
		if(VipPayProxy.CheckVip_Privilege(VIPConfigType.VipLoveTask,RoleManager.instance.myPlayerData.publicInfo.VipLevel,false))
		{
			UIGrayWidget.Get(bnComplete).Gray = false;
			bnComplete.transform.Find("Label").gameObject.SetActive(false);
		}
		else
		{
			bnComplete.transform.Find("Label").gameObject.SetActive(true);
			UIGrayWidget.Get(bnComplete).Gray = true;
		}
		
		// Showing or hiding the label changes the button's children, so the table is told to lay
		// them out again.
		bnComplete.GetComponent<UITable>().repositionNow = true;
		
		if(State==1)
		{
			// type 2 differs only in graying the goto button; the label text is the same in both
			// branches.
			if(type==2)
			{
				btnGoto.transform.Find("Label").GetComponent<UILabel>().text = StringTableReader.instance.GetItem("LoverTaskPanel_3");
				UIGrayWidget.Get(btnGoto).Gray = true;
			}
			else
			{
				btnGoto.transform.Find("Label").GetComponent<UILabel>().text = StringTableReader.instance.GetItem("LoverTaskPanel_3");
				UIGrayWidget.Get(btnGoto).Gray = false;
			}
		}		
		else if(State==2)
		{
				UIGrayWidget.Get(btnGoto).Gray = false;
				btnGoto.transform.Find("Label").GetComponent<UILabel>().text = StringTableReader.instance.GetItem("GuildTaskPanel_5");
				UIGrayWidget.Get(btnRefresh).Gray = true;
				UIGrayWidget.Get(bnComplete).Gray = true;
			
		}
		else if(State==3)
		{
			// At the cap the goto button is grayed and relabeled; below it, its label is left as
			// it was.
			if(LoverTaskPanelProxy.instance.nCurCount>=LoverTaskPanelProxy.instance.nTotalCount)
			{
				UIGrayWidget.Get(btnGoto).Gray = true;
				btnGoto.transform.Find("Label").GetComponent<UILabel>().text = StringTableReader.instance.GetItem("GuildTaskPanel_6");
			}
			UIGrayWidget.Get(btnRefresh).Gray = false;
			UIGrayWidget.Get(bnComplete).Gray = true;
		}
		else
		{
			UIGrayWidget.Get(btnGoto).Gray = false;
		}
	}
	
	/// <summary>
	/// A null list hides the reward block. Otherwise exactly the first two entries fill icon0 and
	/// icon1, so the list needs at least two items; an unknown item ID returns early and leaves the
	/// remaining slots as they were.
	/// </summary>
	public void SetGift(List<ItemBase> gift)
	{
		if(gift == null)
		{
			info.SetActive(false);
			return;
		}
		else
		{
			info.SetActive(true);
		}
		for(int i=0;i<2;i++)
		{	
			ItemBase item = gift[i];
			
			ItemData data = ItemReader.instance.GetItem(Convert.ToUInt32(item.nItemID));
			if(data == null)
				return;
			string icon = StoreProxy.GetItemIconPath(data);
			// Collider, tips bridge and drag component are added only on the first fill, detected
			// by the missing ItemTipsBridge, so repeat calls don't stack components; a texture of
			// 80 by 80 gives a collider of (80, 80, 1).
			if(info.transform.Find("icon"+i).gameObject.GetComponent<ItemTipsBridge>() == null)
			{
				info.transform.Find("icon"+i).gameObject.AddComponent<BoxCollider>().size = new Vector3(info.transform.Find("icon"+i).GetComponent<UITexture>().width,info.transform.Find("icon"+i).GetComponent<UITexture>().height,1);
				info.transform.Find("icon"+i).gameObject.AddComponent<ItemTipsBridge>().m_AvatarView = true;
				info.transform.Find("icon"+i).gameObject.AddComponent<UIDragScrollView>();
				info.transform.Find("icon"+i).gameObject.GetComponent<ItemTipsBridge>().m_RegardObject = info.transform.Find("icon"+i).gameObject;
			}
			UserData.Get(info.transform.Find("icon"+i).gameObject.GetComponent<ItemTipsBridge>().gameObject).obj = Convert.ToUInt32(item.nItemID);
			NGUIUtil.SetUITexturePath(info.transform.Find("icon"+i).GetComponent<UITexture>(),icon);
			info.transform.Find("icon"+i+"/Label").GetComponent<UILabel>().text = item.nQuantity.ToString();
		}	
	}
	
	

	/// <summary>
	/// Puts the reward block at y 80 when the timer row is shown and at y 70 when it is hidden.
	/// </summary>
	public void SetInfoPos(bool istime)
	{
		if(istime)
		{
			info.transform.localPosition = new Vector3(0,80,0);
			GOtime.SetActive(true);
		}
		else
		{
			info.transform.localPosition = new Vector3(0,70,0);
			GOtime.SetActive(false);
		}
	}
	
	
	
	

	/// <summary>
	/// Pressing shows a tooltip placed at the TipPos child, but only when the proxy's current task
	/// type is 2; releasing always hides it.
	/// </summary>
	private void btnPressHandler(GameObject btn, bool isPressed)
	{
		if (isPressed)
		{
			if(LoverTaskPanelProxy.instance.m_LoveTaskVo.nTaskType == 2)
			{
				TooltipsManager.instance.Show("11111111111111111");
				TooltipsManager.instance.tipTran = gameObject.transform.Find("TipPos");
			}
		}
		else
		{
			TooltipsManager.instance.Hide();
		}
	}
}

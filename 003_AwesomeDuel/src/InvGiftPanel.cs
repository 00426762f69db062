/*
 * Shows a scrolling list of invite-gift tasks, each row with progress, a description, a receive
 * button that depends on the task state, and its own nested scroll list of prize icons. initview
 * stores the task list and resets the outer wrap list, whose item callback renames each recycled
 * row to its list index and fills it through SetGoodsInfo. That index-as-name is shared state:
 * BtnClick, the nested prize callbacks and ItemSetGoodsInfo read it back from the row or from an
 * ancestor to find the task. Button presses are not handled here but raised as static events for
 * other code to subscribe to.
 */
using UnityEngine;
using RALSAVO;
using alvatro;
using System;
using System.Collections.Generic;
using System.Linq;



public class InvGiftPanel : BaseDialogPanel
{

	/// <summary>
	/// Raised with the task ID when a row's receive button is pressed while that task is in the
	/// Done state.
	/// </summary>
	public static event System.Action<System.Int32> Action_Reveive;
	public static event Action<string> Action_Copy;
	public static event Action Action_bind;
	public static event Action Action_InvFriend;
	public static event System.Action<System.Int32> Action_Rechange;
    private GameObject scrollview;
    private GameObject Gridlist;
    public UIWrapContentEx m_activesList;
	public GameObject Bind_Recommender;
	public GameObject Invfriend;
	public GameObject copyCdk;
	public GameObject infodesc;
    public UILabel title;
    public UILabel cdk;

	/// <summary>
	/// Task list passed to initview; rows index into it by the number in their GameObject name.
	/// </summary>
	List<ActivityInfo> actsubinfo;
	protected override void Awake() 
	{
		base.Awake();
        scrollview = transform.Find("panel/Scroll View").gameObject;
        Gridlist = transform.Find("panel/Scroll View/Grid").gameObject;
		UIEventListener.Get(infodesc).onClick += (GameObject go) =>
		{
			Singleton<SystemProxy>.instance.ShowCommonRule("invcode_desc");
		};
		// Only the first four grid children get the receive handler, so clicks on rows beyond the
		// fourth child would not reach BtnClick.
		for (int i = 0; i < 4; i++) 
		{
			GameObject obj = scrollview.transform.Find("Grid").GetChild(i).gameObject;
			UIEventListener.Get(obj.transform.Find("receive").gameObject).onClick = BtnClick;
		
		}
		UIEventListener.Get(Bind_Recommender).onClick = (GameObject go) =>
		{
			if (Action_bind != null)
			{
				Action_bind();
			}
		};
		UIEventListener.Get(copyCdk).onClick = (GameObject go) =>
		{
			// Copies whatever text SetActInfo last put into the cdk label.
			SingletonMonoBehaviour<SDKManager>.instance.copyToClipboard(cdk.text);
		};

		UIEventListener.Get(Invfriend).onClick = (GameObject go) =>
		{
			if (Action_InvFriend != null)
			{
				Action_InvFriend();
			}
		};

		m_activesList.SortBasedOnScrollMovement();
		// The item callback is set here in Awake, before any initview call resets the list
		// content.
		m_activesList.onInitializeItem = OnGoodsItem;

    }
    private void CopyText()
    { 
    
    }
    private void BtnClick(GameObject go)
    {
		// The row's parent name is the index OnGoodsItem gave it, so a row named "2" refers to
		// actsubinfo[2]; only the Done state raises the event, and clicks in other states do
		// nothing here.
		if (actsubinfo[System.Convert.ToInt32(go.transform.parent.name)].State == ActivityState.Done) 
		{
			Action_Reveive(actsubinfo[System.Convert.ToInt32(go.transform.parent.name)].ID);
		}
    }
	public void initview(List<ActivityInfo> info, ActivityFrameInfo frameinfo, List<ActVo> list, bool isReset = true)
	{
		actsubinfo = info;
		// isReset is passed straight to the wrap list; the rows are then filled through
		// OnGoodsItem.
		m_activesList.ResetContent(actsubinfo.Count,isReset);
	}
    public void SetActInfo(String stitle, string Cdk)
    {
        title.text = stitle;
        cdk.text = Cdk;
    }
    private void OnGoodsItem(GameObject go, int realIndex, int rowIndex)
    {
		if (actsubinfo == null)
		{
			return;
		}
		// Recycled rows outside the task range are left untouched.
		if (realIndex < 0 || realIndex >= actsubinfo.Count)
		{
			return;
		}
        // Naming the row by its index is how BtnClick, SetGoodsInfo and the nested prize callbacks
        // find its task later.
        go.name = realIndex.ToString();
        SetGoodsInfo(go);
    }
    public void SetGoodsInfo(GameObject go)
    {
		// The Received branch hides this sprite on a recycled row, so it is turned back on before
		// the state is applied.
		go.transform.Find("receive").GetComponent<UISprite>().enabled = true;
		// Progress shows as current/target, e.g. Progress_1 3 and StdValue_1 5 give "3/5"; it is
		// blank when there is no target or the config's progress type is FetchType_VALUE.
		if (actsubinfo[System.Convert.ToInt32(go.name)].StdValue_1 > 0 && Singleton<ActConfigTable>.instance.GetItem((uint)actsubinfo[System.Convert.ToInt32(go.name)].ID).ProgressType != (uint)tagActFetchProgressType.FetchType_VALUE)
		{
			go.transform.Find("pro").GetComponent<UILabel>().text = actsubinfo[System.Convert.ToInt32(go.name)].Progress_1.ToString() + "/" + actsubinfo[System.Convert.ToInt32(go.name)].StdValue_1.ToString();
		}
		else
		{
			go.transform.Find("pro").GetComponent<UILabel>().text = string.Empty;
		}
		go.transform.Find("desc").GetComponent<UILabel>().text = Singleton<ActConfigTable>.instance.GetItem((uint)actsubinfo[System.Convert.ToInt32(go.name)].ID).SubTypeDesc;
		go.transform.Find("pro").GetComponent<UILabel>().gameObject.SetActive(true);
		// The label starts from style 1 on every fill and only the Done branch switches it to
		// style 0, so styles do not carry over between recycled rows.
		UILabelStyles.CopyStyleToLabel(go.transform.Find("receive/receive").GetComponent<UILabel>(), go.transform.Find("receive/receive").GetComponent<UILabelStyles>().styles[1]);
        // Received: button disabled and its sprite hidden, with the already-claimed text.
        if (actsubinfo[System.Convert.ToInt32(go.name)].State == ActivityState.Received)
        {
			go.transform.Find("receive").GetComponent<UIButton>().isEnabled = false;
			go.transform.Find("receive").GetComponent<UISprite>().enabled = false;
            go.transform.Find("receive/receive").GetComponent<UILabel>().text = Singleton<StringTableReader>.instance.GetItem("HasGetPrize");
        }
		else if (actsubinfo[System.Convert.ToInt32(go.name)].State == ActivityState.Frame)
		{
			go.transform.Find("receive").GetComponent<UIButton>().isEnabled = false;
			go.transform.Find("receive/receive").GetComponent<UILabel>().text = Singleton<StringTableReader>.instance.GetItem("lack_of");
		}
		else if(actsubinfo[System.Convert.ToInt32(go.name)].State == ActivityState.Done)
		{
			// For BigType 1 the task's Type is compared with the login day count, e.g. Type 3 with
			// m_LoginDay 2 keeps the button disabled until the third day.
			if (actsubinfo[System.Convert.ToInt32(go.name)].BigType == 1 && Singleton<ActiveHappy7DayProxy>.instance.m_LoginDay < actsubinfo[System.Convert.ToInt32(go.name)].Type)
			{
				go.transform.Find("receive").GetComponent<UIButton>().isEnabled = false;
			}
			else
			{
				go.transform.Find("receive").GetComponent<UIButton>().isEnabled = true;
			}
			go.transform.Find("receive/receive").GetComponent<UILabel>().text = Singleton<StringTableReader>.instance.GetItem("GetPrize");
			UILabelStyles.CopyStyleToLabel(go.transform.Find("receive/receive").GetComponent<UILabel>(), go.transform.Find("receive/receive").GetComponent<UILabelStyles>().styles[0]);
		}
		else if (actsubinfo[System.Convert.ToInt32(go.name)].State == ActivityState.DoneNoReceive)
		{
			go.transform.Find("receive").GetComponent<UIButton>().isEnabled = true;
			go.transform.Find("receive/receive").GetComponent<UILabel>().text = Singleton<StringTableReader>.instance.GetItem("Share");
		}

		// Each row carries its own nested prize grid, refilled with the gender-filtered prize
		// count of this row's task.
		go.transform.Find("Scroll View/Grid").GetComponent<UIWrapContentEx>().SortBasedOnScrollMovement();
		go.transform.Find("Scroll View/Grid").GetComponent<UIWrapContentEx>().onInitializeItem = ItemOnGoodsItem;
		int a = GetPrizeCount(Singleton<ActConfigTable>.instance.GetItem((uint)actsubinfo[System.Convert.ToInt32(go.name)].ID).PrizeList).Count;
		go.transform.Find("Scroll View/Grid").GetComponent<UIWrapContentEx>().ResetContent(a, true);
    }

	private void ItemOnGoodsItem(GameObject go, int realIndex, int rowIndex)
	{
		DebugerLog.Log(realIndex+"---"+rowIndex);
		// The item sits three levels below the row (item, Grid, Scroll View, row), so that
		// ancestor's name gives the task index; the bound is the filtered prize count, not the raw
		// prize list.
		if(realIndex<0||realIndex>= GetPrizeCount(Singleton<ActConfigTable>.instance.GetItem((uint)actsubinfo[System.Convert.ToInt32(go.transform.parent.parent.parent.name)].ID).PrizeList).Count)
		{
			return;
		}
		go.name = realIndex.ToString();
		ItemSetGoodsInfo(go);
	}
	/// <summary>
	/// Builds the prize list shown to the current role. Entries whose item ID is not found are
	/// dropped, and an item is kept unless its gender is the opposite one (2 for RoleGender 1, 1
	/// otherwise), so other gender values such as 0 pass for both. For a chip, the gender of the
	/// item it maps to is checked instead. The result is sorted by nItemID ascending, so separate
	/// calls give the same order and indexes.
	/// </summary>
	List<ItemBase> GetPrizeCount(List <ItemBase> PrizeList)
	{
		List<ItemBase> prizalist = new List<ItemBase>();
		foreach (var item in PrizeList)
		{
			var curItem = Singleton<ItemReader>.instance.GetItem((uint)item.nItemID);

			if (curItem == null)
			{
				continue;
			}
			if (curItem.isChip)
			{
				//指定性别是碎片的判定给出对应的碎片就可以了
				if (SingletonMonoBehaviour<RoleManager>.instance.RoleGender == 1)
				{
					if (Singleton<ItemReader>.instance.GetItem(Singleton<ItemReader>.instance.GetChipToItem(curItem.Id)).Gender != 2)
					{
						prizalist.Add(item);
					}
				}
				else
				{
					if (Singleton<ItemReader>.instance.GetItem(Singleton<ItemReader>.instance.GetChipToItem(curItem.Id)).Gender != 1)
					{
						prizalist.Add(item);
					}
				}
			}
			else
			{
				if (SingletonMonoBehaviour<RoleManager>.instance.RoleGender == 1)
				{
					if (curItem.Gender != 2)
					{
						prizalist.Add(item);
					}
				}
				else
				{
					if (curItem.Gender != 1)
					{
						prizalist.Add(item);
					}
				}
			}
		}
		prizalist.Sort(Compare_Member);
		return prizalist;
	}
	/// <summary>
	/// Orders by nItemID ascending for the sort in GetPrizeCount.
	/// </summary>
	private int Compare_Member(ItemBase a, ItemBase b)
	{
		if (a.nItemID > b.nItemID)
			return 1;
		else
			return -1;
	}
    private void ItemSetGoodsInfo(GameObject go)
    {

		var me = go;
		int index= System.Convert.ToInt32(go.name);
		int IDIndex = System.Convert.ToInt32(go.transform.parent.parent.parent.name);
		// The filtered list is rebuilt for every prize cell, so index follows the same order the
		// count in ItemOnGoodsItem was taken from.
		List<ItemBase> Prizelist = GetPrizeCount(Singleton<ActConfigTable>.instance.GetItem((uint)actsubinfo[IDIndex].ID).PrizeList);
		var item = Singleton<ItemReader>.instance.GetItem((uint)Prizelist[index].nItemID);
		// Items used by count, by trigger, or by day, week or month time get an "x" before their
		// quantity text; other items show the description alone.
		if (item.useMeans == GoodsUseMeans.EnmUseMeans_Count || item.useMeans == GoodsUseMeans.EnmUseMeans_Trigger || item.useMeans == GoodsUseMeans.EnmUseMeans_DayTimeProps || item.useMeans == GoodsUseMeans.EnmUseMeans_WeekTimeProps || item.useMeans == GoodsUseMeans.EnmUseMeans_MouthTimeProps)
		{
			me.transform.Find("num").GetComponent<UILabel>().text = "x" + ItemProxy.GetItemQuantityDesc(System.Convert.ToUInt32(Prizelist[index].nItemID), (int)Prizelist[index].nQuantity);
        }
        else
		{
			me.transform.Find("num").GetComponent<UILabel>().text = ItemProxy.GetItemQuantityDesc(System.Convert.ToUInt32(Prizelist[index].nItemID), (int)Prizelist[index].nQuantity);
        }
		if (item == null)
		{
			return;
		}
		var path = StoreProxy.GetItemIconPath(item);
		// Recycled cells keep components added to them, so the collider, tips bridge and
		// drag-scroll pieces are added only the first time, detected by the missing
		// ItemTipsBridge. The collider matches the icon texture size, and UIDragScrollView lets
		// drags that start on the icon still scroll the list.
		if  (me.transform.Find("iconsmall").gameObject.GetComponent<ItemTipsBridge>() == null)
		{
			var boxLStyle = me.transform.Find("iconsmall").gameObject.AddComponent<BoxCollider>();
			boxLStyle.size = new Vector3(me.transform.Find("iconsmall").GetComponent<UITexture>().width,
									 me.transform.Find("iconsmall").GetComponent<UITexture>().height, 1);
			me.transform.Find("iconsmall").gameObject.AddComponent<ItemTipsBridge>().m_AvatarView = true;
			me.transform.Find("iconsmall").gameObject.AddComponent<UIDragScrollView>();
			me.transform.Find("iconsmall").gameObject.GetComponent<ItemTipsBridge>().m_RegardObject = me.transform.Find("iconsmall").gameObject;
			
		}
		// The tips bridge reads the prize item ID from UserData; it is updated on every fill
		// because the cell may now show another prize.
		UserData.Get(me.transform.Find("iconsmall").gameObject.GetComponent<ItemTipsBridge>().gameObject).obj =  System.Convert.ToUInt32(Prizelist[index].nItemID);
		NGUIUtil.SetUITexturePath(me.transform.Find("iconsmall").GetComponent<UITexture>(), path);
    }
	void Start () 
	{
        
    }
    void Update () {
        
    }
}

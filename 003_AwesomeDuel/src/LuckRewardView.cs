/*
 * Shows a list of items in a recycling scroll view with three tabs. Awake builds twenty row
 * objects from a hidden template, and UIWrapContentEx calls OnGoodsItem to fill each visible row
 * from the list given to InitView. Clicking a tab raises Action_SelectLuckTab with the view's type
 * and a tab code, so outside code can supply a new list through InitView. Both bottom buttons and
 * the close button destroy the panel.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using RALSAVO;
public class LuckRewardView :  BaseDialogPanel 
{
	GameObject myfriend;
	GameObject freeplayer;
	GameObject mydance;
	GameObject btnSelect;
	GameObject btnRand;
	GameObject item;
	GameObject CurTabGameObj;
	GameObject scrollview;
	public UIWrapContentEx m_activesList;
	/// <summary>
	/// Receives (Showtype, tab code): 3 for mydance, 2 for myfriend, 1 for freeplayer.
	/// </summary>
	public static Action<int,int> Action_SelectLuckTab;
	
	int m_length;
	SimpleToggle m_TabToggle;
	List<ItemData> CurPlayerListInfo;
	int Showtype;
	protected override void Awake()
	{
		base.Awake();
		item = transform.Find("panel/Scroll View/item").gameObject;
		item.SetActive(false);
		scrollview = transform.Find("panel/Scroll View").gameObject;
		m_TabToggle = transform.Find("panel/tab").GetComponent<SimpleToggle>();
		myfriend = transform.Find("panel/tab/myfriend").gameObject;
		freeplayer = transform.Find("panel/tab/freeplayer").gameObject;
		mydance = transform.Find("panel/tab/mydance").gameObject;
		btnSelect = transform.Find("panel/bg/ok").gameObject;
		btnRand= transform.Find("panel/bg/canel").gameObject;
	
		UIEventListener.Get(myfriend).onClick = OnTabClick;
		UIEventListener.Get(freeplayer).onClick = OnTabClick;
		UIEventListener.Get(mydance).onClick = OnTabClick;
		UIEventListener.Get(btnSelect).onClick = OnClick;
		UIEventListener.Get(btnRand).onClick = OnClick;
		UIEventListener.Get(transform.Find("panel/bg/btnclose").gameObject).onClick = Close;
		
		InvFriendState();
		SetRightToggle();
		
		// Twenty rows are made once and reused; the wrap content moves them and renames them with
		// the real index while scrolling.
		for(int i = 0; i < 20; i++)
		{
			 GameObject go = NGUITools.AddChild(scrollview.transform.Find("Grid").gameObject, item);
			 go.SetActive(true);
			 go.name = i.ToString();
		}
		
		m_activesList.SortBasedOnScrollMovement();
		// Rows are filled only after InitView supplies data and resets the content.
		m_activesList.onInitializeItem = OnGoodsItem;
	}
	/// <summary>
	/// Toggle index 2 is mydance, 1 is myfriend and 0 is anything else, including no tab chosen
	/// yet, so index 0 is selected at start.
	/// </summary>
	public void SetRightToggle()
	{
		if(CurTabGameObj == mydance)
		{
			m_TabToggle.ToggleButton(2);
		}
		else if(CurTabGameObj == myfriend)
		{
			m_TabToggle.ToggleButton(1);
		}
		else
		{
			m_TabToggle.ToggleButton(0);
		}	
	}
	
	private void Close(GameObject go)
	{
		SingletonBehaviour<UIManager>.instance.DestroyPanel(UIPath.LuckRewardView_prefabName, false);		
	}
	
	public void InitView(List<ItemData> info,int type)
	{	
		Showtype = type;
		m_length = info.Count;
		CurPlayerListInfo = info;

		// m_length bounds the indices OnGoodsItem accepts; an empty list gives 0 and no row is
		// filled.
		m_activesList.ResetContent(m_length,true);
	}

	void OnGoodsItem(GameObject go, int realIndex, int rowIndex)
	{
		// Indices outside the current list are ignored, so that row keeps its old contents.
		if(realIndex < 0 || realIndex >= m_length)
			return;
		// SetGoodsInfo reads the index back from the name, so the name must be set first.
		go.name = realIndex.ToString();
		SetGoodsInfo (go);
	}
	
	public void SetGoodsInfo(GameObject go)
	{
		int a = Convert.ToInt32(go.name);
		ItemData data = Singleton<ItemReader>.instance.GetItem(CurPlayerListInfo[a].Id);
		// An unknown item ID leaves the row unchanged.
		if(data == null)
			return;
			
		go.transform.Find("name").GetComponent<UILabel>().text = StoreProxy.GetItemName(data);
		string icon = StoreProxy.GetItemIconPath(data);
		// Components are added only when the row's Texture has no ItemTipsBridge yet, so recycled
		// rows keep their first setup.
		if(go.transform.Find("Texture").gameObject.GetComponent<ItemTipsBridge>() == null){
			go.transform.Find("Texture").gameObject.AddComponent<BoxCollider>().size = new Vector3(go.transform.Find("Texture").GetComponent<UITexture>().width,go.transform.Find("Texture").GetComponent<UITexture>().height,1);
			go.transform.Find("Texture").gameObject.AddComponent<ItemTipsBridge>().m_AvatarView = true;
			go.transform.Find("Texture").gameObject.AddComponent<UIDragScrollView>();
			go.transform.Find("Texture").gameObject.GetComponent<ItemTipsBridge>().m_RegardObject = go.transform.Find("Texture").gameObject;	
		}
		UserData.Get(go.transform.Find("Texture").gameObject.GetComponent<ItemTipsBridge>().gameObject).obj = Convert.ToUInt32(CurPlayerListInfo[a].Id);
		NGUIUtil.SetUITexturePath(go.transform.Find("Texture").GetComponent<UITexture>(),icon);
		// The row's own sprite shows the item's rarity.
		go.GetComponent<UISprite>().spriteName = StoreProxy.GetItemRaritySpriteEx(Convert.ToUInt32(CurPlayerListInfo[a].Id));
	}
	
	private void OnSelect(GameObject go)
	{
	}
	
	private void InvFriendState()
	{
	}

	private void OnTabClick(GameObject go)
	{
		CurTabGameObj = go;
		if(go == mydance)
		{
			Action_SelectLuckTab(Showtype,3);
		}
		else if(go == myfriend)
		{
			Action_SelectLuckTab(Showtype,2);
		}
		else if(go == freeplayer)
		{
			Action_SelectLuckTab(Showtype,1);
		}
		SetRightToggle();
		InvFriendState();
	}
	
	private void OnClick(GameObject go)
	{
		SingletonBehaviour<UIManager>.instance.DestroyPanel(UIPath.LuckRewardView_prefabName, false);
	}
	
	void Start () 
	{

	}
	
	void Update () 
	{
	
	}
}

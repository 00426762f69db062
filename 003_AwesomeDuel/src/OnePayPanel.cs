/*
 * One-time purchase dialog. InitWidgets wires the pay button to Action_Pay, builds a fixed pool of
 * four reward item views under the wrap list, and loads the logo and buy textures. The controller
 * then calls SetCount to size the list, set the title and switch the pay button between buy and
 * bought. It calls SetItem to fill each pooled view. Closing raises Action_Exit before the base
 * close and then asks the hint proxy to show its next hint.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using RALSAVO;

/// <summary>
/// Cached widget references for one pooled reward view.
/// </summary>
public class FirstItem
{
	public UILabel name;
	public UILabel count;
	public UITexture icon;
}

public class OnePayPanel : BaseDialogPanel
{
	static public event System.Action Action_Exit;
	static public event System.Action Action_Pay;

	public GameObject logo;
	public GameObject buy;
	public GameObject m_Pay;
	public GameObject m_FirstPrefab;
	public GameObject info;
	public UIWrapContentEx m_activesList;
	private List<FirstItem> m_Items = new List<FirstItem>();
	/// <summary>
	/// Number of item views created once in InitPayItems; SetItem ignores indices outside this
	/// pool.
	/// </summary>
	private int ms_PoolsCount = 4;
	public UILabel title;

	//Real init
	public void InitWidgets()
	{
		if (m_Inited)
			return;
		UIEventListener.Get(m_Pay).onClick += delegate(GameObject go) 
		{ 
			if (Action_Pay != null)
				Action_Pay();
		};

		InitPayItems ();
		m_Inited = true;
		UISetUITexturePath.Get (logo.gameObject).SetPath ("Icon/activity/onebuy",true);
		UISetUITexturePath.Get (buy.gameObject).SetPath ("Icon/activity/buy",true);
	}

	public override void Close()
	{
		if (Action_Exit != null)
			Action_Exit();
		base.Close ();
		Singleton<HintProxy>.instance.ShowNext (true);
	}

	private void InitPayItems()
	{
		for (int i = 0; i < ms_PoolsCount; i++) 
		{
			FirstItem item = CreateFirstItem ();
			m_Items.Add (item);
		}
		// 重新排序一次物品,使能在开始阶段就生成
		m_activesList.SortBasedOnScrollMovement();
		m_activesList.onInitializeItem = OnGoodsItem;
	}

	private void OnGoodsItem(GameObject go,int realIndex,int rowIndex)
	{
	}

	private FirstItem CreateFirstItem()
	{
		FirstItem item = new FirstItem();
		GameObject itemObj = NGUITools.AddChild(m_activesList.gameObject, m_FirstPrefab);
		// Names the object by its pool position, 0 to 3, because the count is read before the item
		// is added to the list.
		itemObj.name = m_Items.Count.ToString ();
		itemObj.transform.parent = m_activesList.transform;
		itemObj.transform.localPosition = Vector3.zero;
		itemObj.transform.localRotation = Quaternion.identity;
		itemObj.transform.localScale = Vector3.one;
		item.name = itemObj.transform.FindChild ("name").gameObject.GetComponent<UILabel> ();
		item.count = itemObj.transform.FindChild ("count").gameObject.GetComponent<UILabel> ();
		item.icon = itemObj.transform.FindChild ("icon").gameObject.GetComponent<UITexture> ();
		return item;
	}

    public void SetCount(int count, ActivityState state, string ttl)
	{
		m_activesList.ResetContent (count, true);
		title.text = ttl;
		if (state == ActivityState.ACTIVITY_IN)
		{
			m_Pay.transform.Find("desc").GetComponent<UILabel>().text = Singleton<StringTableReader>.instance.GetItem("Buy"); 
		}
		else 
		{
			m_Pay.transform.Find("desc").GetComponent<UILabel>().text = Singleton<StringTableReader>.instance.GetItem("HasBuy"); 
			// Outside the active state the button also loses its collider, so it stops receiving
			// clicks.
			m_Pay.GetComponent<BoxCollider>().enabled = false;
		}
	}

	public void SetItem(int index, string num, uint itemdataId, string rarity, string icon)
	{
		if (index < 0 || index >= m_Items.Count)
			return;
		FirstItem item = m_Items [index];
		item.count.text = num.ToString ();
		// icon
		if (item.icon.gameObject.GetComponent<ItemTipsBridge> () == null) {
			// The tip bridge acts as a marker: the collider, tip bridge and drag-scroll components
			// are added only on the first fill of an icon, so refilling does not stack duplicates.
			// The collider matches the texture size, and the drag-scroll component lets drags on
			// the icon still scroll the list.
			item.icon.gameObject.AddComponent<BoxCollider> ().size = new Vector3 (item.icon.width, item.icon.height, 1);
			item.icon.gameObject.AddComponent<ItemTipsBridge> ().m_AvatarView = true;
			item.icon.gameObject.AddComponent<UIDragScrollView> ();
			item.icon.gameObject.GetComponent<ItemTipsBridge> ().m_RegardObject = item.icon.gameObject;
		}
		NGUIUtil.SetUITexturePath (item.icon, icon);
		// 把物品id保存在icon上
		UserData.Get(item.icon.gameObject.GetComponent<ItemTipsBridge>().gameObject).obj = Convert.ToUInt32(itemdataId);
	}


    // Use this for initialization
    protected override void Awake()
    {
		base.Awake ();
        InitWidgets();

		UIEventListener.Get (info).onClick += delegate(GameObject go) 
		{ 
			Singleton<SystemProxy>.instance.ShowCommonRule("oneBuy_desc"); 
		};
    }
    
	void OnDestroy ()
	{
	}

	void Start ()
	{
    }

    void Update()
    {
    }
}

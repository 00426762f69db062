/*
 * Shows a list of exchange activities in a recycling scroll list, where each row has up to four
 * reward slots. The wrap content calls OnActivityItem whenever a row object is bound to a data
 * index. That call builds the row's widget cache on first use and records which row shows which
 * index. SetActivityItem later uses that record to fill the row for an index, and BtnClick uses it
 * to turn a receive click back into an index. The panel relays indices through its static events
 * and fills widgets only with what callers pass in.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using RALSAVO;

public class ShareGift : BaseDialogPanel
{
	private UnityEngine.GameObject scrollview;
	public UIWrapContentEx m_activesList;
	private ActivityVo m_activty;

	public UnityEngine.GameObject Rechange;
	public UnityEngine.GameObject Recommended;

	/// <summary>
	/// Cached widgets of one list row; index is the data index the row shows now and is updated on
	/// every rebind.
	/// </summary>
	private class ActivityItem
	{
		public GameObject root;
		public UIButton btn;
		public UILabel title;
		public UILabel pro;
		/// <summary>
		/// Reward slots keyed 0 to 3: slots 0 and 1 show the first list passed to SetActivityItem,
		/// and slots 2 and 3 show the second.
		/// </summary>
		public Dictionary<int, ActivityChildItem> item;
		public int index;
	}
	
	private class ActivityChildItem
	{
		public GameObject root;
		public UITexture Icon;
		public UILabel num;
		public int index;
	}
	
	/// <summary>
	/// Maps a row object to its cached widgets; each row object gets one entry, which is kept while
	/// the wrap list reuses the same rows for other indices.
	/// </summary>
	private Dictionary<GameObject, ActivityItem> m_ActivityItems = new Dictionary<GameObject, ActivityItem>();
	/// <summary>
	/// Maps a data index to the row currently bound to it; SetActivityItem ignores any index not in
	/// here.
	/// </summary>
	private Dictionary<int, GameObject> m_ActivityItemIndexs = new Dictionary<int, GameObject>();

    public UILabel lblGetEnd;
    public UILabel lblActEnd;
    public UILabel lblLimitTime;

    /// <summary>
    /// Raised with the row's data index when that row's receive button is clicked.
    /// </summary>
    public static event Action<int> Action_Buy = null;
	public static event Action<int> Action_Rechange = null;
	/// <summary>
	/// Raised on each row bind, with the new data index as the first argument and -1 as the second.
	/// </summary>
	public static event Action<int, int> Action_ShowActivityItem = null;
	
	protected override void Awake ()
	{
		base.Awake ();
		scrollview = transform.Find("Scroll View").gameObject;
		// Wires the receive button of the first four grid children; the grid must have at least
		// four children, or GetChild throws.
		for(int i = 0;i < 4;i++)
		{
			GameObject item = scrollview.transform.Find("Grid").GetChild(i).gameObject;
			UIEventListener.Get(item.transform.Find("receive").gameObject).onClick = BtnClick;
		}
		UIEventListener.Get(Rechange).onClick = 
		delegate(GameObject go) {
			if (Action_Rechange != null)
			{
				Action_Rechange(0);
			}
		};
		
		// Rows are reordered as the list scrolls, and each bind is routed to OnActivityItem.
		m_activesList.SortBasedOnScrollMovement();
		m_activesList.onInitializeItem = OnActivityItem;
		
	}
    public UITexture logo;
    public UILabel ttl;
    public UILabel concent;
    public UILabel title;
    
    /// <summary>
    /// endTime is shown in lblGetEnd and GetTime in lblActEnd, and both are formatted as yyyy-MM-dd
    /// HH:mm:ss.
    /// </summary>
    public void SetActInfo(int endTime,int GetTime, string ttl, string concent,string stitle)
    {
		this.ttl.text = ttl;
        lblGetEnd.text = DateTimeUtils.TimeFormat(endTime, "yyyy-MM-dd HH:mm:ss");
        lblActEnd.text = DateTimeUtils.TimeFormat(GetTime, "yyyy-MM-dd HH:mm:ss");
		this.concent.text = concent;
        title.text = stitle;
	}
	
	private void OnActivityItem(GameObject go, int realIndex, int rowIndex)
	{
		if (go == null)
			return ;
		int preIndex = -1;
		// The first bind of a row object builds its widget cache.
		if (!m_ActivityItems.ContainsKey(go))
		{
			InitActivityItem(go);
		}

		int oldIndex = m_ActivityItems[go].index;
		GameObject oldRow;
		// The old index mapping is dropped only if it still points at this row. Another row may
		// already own that index: for example, if row B was bound to 3 before row A moves from 3
		// to 7, B's mapping must survive.
		if (m_ActivityItemIndexs.TryGetValue(oldIndex, out oldRow) && oldRow == go)
		{
			m_ActivityItemIndexs.Remove(oldIndex);
		}
		m_ActivityItemIndexs[realIndex] = go;	
		m_ActivityItems[go].index = realIndex;	
		Action_ShowActivityItem(realIndex, preIndex);
	}
	
	/// <summary>
	/// Finds the row's button, its two labels and the four reward slots named 0 to 3 under Scroll
	/// View/Grid; every path must exist, or the GetComponent call on the missing node throws.
	/// </summary>
	private void InitActivityItem(GameObject go)
	{
		ActivityItem ai = new ActivityItem();
		ai.item = new Dictionary<int, ActivityChildItem>();
		ai.root = go;
		ai.btn = go.transform.Find("receive").GetComponent<UIButton>();
		ai.title = go.transform.Find("desc").GetComponent<UILabel>();
		ai.pro = go.transform.Find("pro").GetComponent<UILabel>();
		
		for(int i = 0;i < 4;i++)
		{
			GameObject item = go.transform.Find("Scroll View/Grid/" + i).gameObject;
			ActivityChildItem atci = new ActivityChildItem();
			atci.root = item;
			atci.Icon = item.transform.FindChild("iconsmall").GetComponent<UITexture>();
			atci.num = item.transform.FindChild("num").GetComponent<UILabel>();
			ai.item.Add(i,atci);
			ai.item[i].index = i;
		}

		m_ActivityItems.Add(go, ai);
	}
	
	/// <summary>
	/// Resets the list to iCount rows and switches the Recommended toggle on.
	/// </summary>
	public void ResetActivitys(int iCount, bool rePos)
	{
		m_activesList.ResetContent(iCount, rePos);
		Recommended.GetComponent<UIToggle>().value = true;
	}
	
	public void SetActivityItem(int iIndex, string pro, string ttl, ActivityState state, List<ItemBase> list, List<ItemBase> list2)
	{
		// Indices with no bound row are ignored, so data for a row that is not bound is dropped
		// until that row is bound again.
		if (!m_ActivityItemIndexs.ContainsKey(iIndex))
		{
			return ;
		}
		if (!m_ActivityItems.ContainsKey(m_ActivityItemIndexs[iIndex]))
		{
			return ;
		}

		ActivityItem ai = m_ActivityItems[m_ActivityItemIndexs[iIndex]];
		ai.title.text = ttl;
		ai.pro.text = pro;
		// Complete disables the button and NotComplete enables it; both use the exchange string
		// key. Any other state disables the button and uses the lack_of key.
		if(state == ActivityState.Complete)
		{
			ai.btn.isEnabled = false;
			ai.btn.transform.Find("receive").GetComponent<UILabel>().text = Singleton<StringTableReader>.instance.GetItem("exchange");
		}
		else if(state == ActivityState.NotComplete)
		{
			ai.btn.isEnabled = true;
			ai.btn.transform.Find("receive").GetComponent<UILabel>().text = Singleton<StringTableReader>.instance.GetItem("exchange");
		}
		else
		{
			ai.btn.isEnabled = false;
            ai.btn.transform.Find("receive").GetComponent<UILabel>().text = Singleton<StringTableReader>.instance.GetItem("lack_of");
		}
		
		//0-1
		for(int i = 0;i < 2;i++)
		{
			// Slot i is hidden when the first list has fewer than i+1 entries; for example,
			// list.Count 1 shows slot 0 and hides slot 1.
			if (i > (list.Count - 1))
			{
				ai.item[i].root.SetActive(false);
				continue;
			}
			else
			{
				ai.item[i].root.SetActive(true);
			}

			ItemData item = Singleton<ItemReader>.instance.GetItem((uint)list[i].nItemID);
			// An item ID with no item data leaves the slot active, with the text and icon it
			// already had.
			if (item == null)
			{
				continue;
			}
			
			//物品可叠加，显示x26格式
			if (item.useMeans == GoodsUseMeans.EnmUseMeans_Count || 
				item.useMeans == GoodsUseMeans.EnmUseMeans_Trigger ||
				item.useMeans == GoodsUseMeans.EnmUseMeans_DayTimeProps ||
				item.useMeans == GoodsUseMeans.EnmUseMeans_WeekTimeProps ||
				item.useMeans == GoodsUseMeans.EnmUseMeans_MouthTimeProps)
			{
				// Counted, triggered and day, week or month timed items get an x before the
				// quantity text; all other items show the text as it is.
				ai.item[i].num.text = "x" + ItemProxy.GetItemQuantityDesc(Convert.ToUInt32(list[i].nItemID), (int)list[i].nQuantity);
			}
			else
			{
				ai.item[i].num.text = ItemProxy.GetItemQuantityDesc(Convert.ToUInt32(list[i].nItemID), (int)list[i].nQuantity);
			}
			
			string icon = StoreProxy.GetItemIconPath(item);
			// The collider sized to the texture and the tips bridge are added once per icon. The
			// item ID in UserData is set on every call because the row is reused for other
			// indices.
			if (ai.item[i].Icon.gameObject.GetComponent<ItemTipsBridge>() == null)
			{
				ai.item[i].Icon.gameObject.AddComponent<BoxCollider>().size = new Vector3(ai.item[i].Icon.width, ai.item[i].Icon.height, 1);
				ai.item[i].Icon.gameObject.AddComponent<ItemTipsBridge>().m_AvatarView = true;
				ai.item[i].Icon.gameObject.GetComponent<ItemTipsBridge>().m_RegardObject = ai.item[i].Icon.gameObject;
			}
			UserData.Get(ai.item[i].Icon.gameObject.GetComponent<ItemTipsBridge>().gameObject).obj = Convert.ToUInt32(list[i].nItemID);
			NGUIUtil.SetUITexturePath(ai.item[i].Icon, icon);
		}

		//2-3
		for(int i = 2;i < 4;i++)
		{
			//隐藏图片
			if((i-2) >= list2.Count)
			{
				// Slots 2 and 3 map to list2[0] and list2[1]; an empty list2 hides both.
				ai.item[i].root.SetActive(false);
				continue;
			}
			else
			{
				ai.item[i].root.SetActive(true);
			}

			ItemData item = Singleton<ItemReader>.instance.GetItem((uint)list2[i-2].nItemID);
			if (item == null)
			{
				continue;
			}
			
			//物品可叠加，显示x26格式
			if (item.useMeans == GoodsUseMeans.EnmUseMeans_Count || 
				item.useMeans == GoodsUseMeans.EnmUseMeans_Trigger ||
				item.useMeans == GoodsUseMeans.EnmUseMeans_DayTimeProps ||
				item.useMeans == GoodsUseMeans.EnmUseMeans_WeekTimeProps ||
				item.useMeans == GoodsUseMeans.EnmUseMeans_MouthTimeProps)
			{
				ai.item[i].num.text =  "x" + ItemProxy.GetItemQuantityDesc(Convert.ToUInt32(list2[i-2].nItemID), (int)list2[i-2].nQuantity);
			}
			else
			{
				ai.item[i].num.text = ItemProxy.GetItemQuantityDesc(Convert.ToUInt32(list2[i-2].nItemID), (int)list2[i-2].nQuantity);
			}
			
			string icon = StoreProxy.GetItemIconPath(item);
			if (ai.item[i].Icon.gameObject.GetComponent<ItemTipsBridge>() == null)
			{
				ai.item[i].Icon.gameObject.AddComponent<BoxCollider>().size = new Vector3(ai.item[i].Icon.width, ai.item[i].Icon.height, 1);
				ai.item[i].Icon.gameObject.AddComponent<ItemTipsBridge>().m_AvatarView = true;
				ai.item[i].Icon.gameObject.GetComponent<ItemTipsBridge>().m_RegardObject = ai.item[i].Icon.gameObject;
			}
			UserData.Get(ai.item[i].Icon.gameObject.GetComponent<ItemTipsBridge>().gameObject).obj = Convert.ToUInt32(list2[i-2].nItemID);
			NGUIUtil.SetUITexturePath(ai.item[i].Icon, icon);
		}

		// Triggers a relayout of the slot table, which is the parent of slot 0, after slots were
		// shown or hidden.
		ai.item[0].root.transform.parent.GetComponent<UITable>().repositionNow = true;
	}
	
	private void BtnClick(GameObject go)
	{
		// Receive buttons are direct children of a row, so the button's parent is the row key; a
		// click on a row that was never bound is ignored.
		if (m_ActivityItems.ContainsKey(go.transform.parent.gameObject))
		{
			int index = m_ActivityItems[go.transform.parent.gameObject].index;
			{
				Action_Buy(index);
			}
		}
	}
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
		
	}
}

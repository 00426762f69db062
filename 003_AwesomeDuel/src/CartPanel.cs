/*
 * Shows a shopping cart as a scrolling list backed by a small pool of reusable rows, plus a total
 * price bar and buttons for buy, send, ask and exit. The wrap list recycles rows and reports each
 * binding through OnGoodsItem, which records which row shows which cart index and then raises
 * Action_ShowCartGoods. The handler of that event fills the row by calling SetGood and
 * SetGoodTimeInfo with the same index. Clicks inside a row are reported through static delegates,
 * using the row's current cart index. The panel holds no cart data of its own, only the
 * index-to-row mapping.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using RALSAVO;

public class CartPanel : BaseDialogPanel
{
	/// <summary>
	/// Holds one pooled row's widgets. index is the cart position the row shows now, and it changes
	/// each time the wrap list recycles the row.
	/// </summary>
	public class GoodsItem
	{
		public GameObject root = null;
		public UISprite rarity = null;
		public UILabel name = null;
		public UITexture icon = null;
		public UISprite delete = null;
		public UISprite[] moneyTypes = new UISprite[2];
		public UILabel[] moneyValues = new UILabel[2];

		public SimpleToggle times = null;
		public UITable timeTable = null;
		/// <summary>
		/// Four duration buttons, found as children named 0 to 3 under the time toggle, each with
		/// its own value label.
		/// </summary>
		public UISprite[] timeBtn = new UISprite[4];
		public UILabel[] timeDesc = new UILabel[4];

		public GameObject countRoot = null;
		public UILabel inputCount = null;
		public UISprite add = null;
		public UISprite minus = null;
		public UISprite inputbk = null;

		public int index = 0;
	}

	public class PriceInfo
	{
		public UISprite moneySprite = null;
		public UILabel moneyValue = null;
	}

	public GameObject	m_GoodsPrefab = null;
	public GameObject	m_Exit = null;
	public GameObject m_ShowSend = null;
	public GameObject m_ShowAsk = null;
	public GameObject	m_Buy = null;
	public	UILabel	m_Desc = null;
	public UIWrapContentEx m_GoodsList = null;

	List<PriceInfo> m_prices = new List<PriceInfo>();
	/// <summary>
	/// m_Goods maps a pooled row object to its view; m_GoodsIndexs maps a cart position to the row
	/// currently showing it.
	/// </summary>
	Dictionary<GameObject, GoodsItem> m_Goods = new Dictionary<GameObject, GoodsItem>();
	Dictionary<int, GameObject> m_GoodsIndexs = new Dictionary<int, GameObject>();
	/// <summary>
	/// Number of row objects created once in InitGoods. The wrap list reuses them for a cart of any
	/// length.
	/// </summary>
	int ms_PoolsCount = 5;

	public static System.Action Action_Exit = null;
	public static System.Action<Hashtable> Action_Delete = null;
	public static System.Action<int, uint, int> Action_QuantityChange = null;
	/// <summary>
	/// Asked before a duration toggle changes, with row index, item id and duration value. Its bool
	/// is what onPrevToggleEvent hands back to the toggle.
	/// </summary>
	public static System.Func<int, uint, int, bool> Action_PrevQuantityChange = null;
	public static System.Action Action_ShowSend = null;
	public static System.Action Action_ShowAsk = null;
	public static System.Action Action_Buy = null;
	/// <summary>
	/// Raised with the new index and the previous index each time a row is bound, so the handler
	/// can fill that row.
	/// </summary>
	public static System.Action<int, int> Action_ShowCartGoods = null;
	public static System.Action<int, int> Action_NumberChanged = null;
	public static System.Action<int, Vector3> Action_BegingInput = null;

	public GameObject m_AskSendPos;

	public void InitWidgets()
	{
		
		// Awake calls this. The flag keeps a second call from creating another pool of rows and
		// adding the price slots again.
		if (m_Inited)
			return;

		InitGoods();
		// Collects price slots as money1/value1, money2/value2, and so on, stopping at the first
		// missing object or component. 1000 is only an upper bound on the scan.
		for (int i = 0; i < 1000; ++i) {
			PriceInfo price = new PriceInfo();
			Transform child = this.transform.FindChild(string.Format("bottom/price/money{0}", (i + 1)));
			if (child == null)
				break;
			price.moneySprite = child.gameObject.GetComponent<UISprite>();
			if (price.moneySprite == null)
				break;
			child = this.transform.FindChild(string.Format("bottom/price/value{0}", (i + 1)));
			if (child == null)
				break;
			price.moneyValue = child.gameObject.GetComponent<UILabel>();
			if (price.moneyValue == null)
				break;
			m_prices.Add(price);
		}

		UIEventListener.Get (m_Exit).onClick = delegate(GameObject go) {
			Close ();
		};
		UIEventListener.Get (m_Buy).onClick = delegate(GameObject go) {
			if (Action_Buy != null)
			{
				Action_Buy();
			}
		};
		UIEventListener.Get (m_ShowSend).onClick = delegate(GameObject go) {
			if (Action_ShowSend != null)
			{
				Action_ShowSend();
			}
		};
		UIEventListener.Get (m_ShowAsk).onClick = delegate(GameObject go) {
			if(Action_ShowAsk!=null)
			{
				Action_ShowAsk();
			}
		};
		m_Inited = true;
	}
	public void SetSendActive(bool active)
	{
		m_ShowSend.SetActive(active);
	}
	public void SetAskActive(bool active)
	{
		m_ShowAsk.SetActive(active);
	}
	public override void Close ()
	{
		base.Close ();
		if (Action_Exit != null)
		{
			Action_Exit();
		}
	}
	public Vector3 GetAskSendScreenPos()
	{
		// Converts the ask/send anchor's world position into screen coordinates through m_kCamera.
		return m_kCamera.WorldToScreenPoint(m_AskSendPos.transform.position);
	}
	void ResetPrice()
	{
		for (int i = 0; i < m_prices.Count; ++i) {
			m_prices[i].moneySprite.gameObject.SetActive(false);
			m_prices[i].moneyValue.gameObject.SetActive(false);
		}
	}
	public void SetDesc(string desc)
	{
		this.m_Desc.text = desc;
	}
	/// <summary>
	/// Hides every slot, then fills slots in dictionary enumeration order and skips prices of zero
	/// or less. For {A:100, B:0, C:5}, slot 0 shows 100, slot 1 shows 5 and the rest stay hidden.
	/// Prices beyond the number of slots are dropped.
	/// </summary>
	public void SetPriceInfo(Dictionary<AssetType, int> kGoodsPrices)
	{
		ResetPrice ();
		if (kGoodsPrices == null)
			return;
		int count = 0;
		foreach(var value in kGoodsPrices)
		{
			if (count >= m_prices.Count)
				break;
			if(value.Value <= 0)
				continue;
			string strSprite = TopMenuUI.GetAssetSpriteName(value.Key);
			m_prices[count].moneySprite.gameObject.SetActive(true);
			m_prices[count].moneySprite.spriteName = strSprite;
			// MakePixelPerfect resizes the sprite for its new image. Restoring the saved
			// localScale afterwards keeps the transform's scale unchanged.
			Vector3 sc = m_prices[count].moneySprite.transform.localScale;
			m_prices[count].moneySprite.MakePixelPerfect();
			m_prices[count].moneySprite.transform.localScale = sc;
			m_prices[count].moneyValue.gameObject.SetActive(true);
			m_prices[count].moneyValue.text = value.Value.ToString();
			count++;
		}
	}

	void InitGoods()
	{
		for (int i = 0; i < ms_PoolsCount; ++i)
		{
			GoodsItem item = CreateGoods();
			item.root.name = i.ToString();
			m_Goods.Add(item.root, item);
		}
		m_GoodsList.SortBasedOnScrollMovement();
		// The handler is attached after the pool exists, so every row is already in m_Goods when
		// the list first binds one.
		m_GoodsList.onInitializeItem = OnGoodsItem;
	}



	/// <summary>
	/// The old index mapping is removed only if it still points to this row, because another row
	/// may already have taken that index. Example: root 3 moves from index 2 to index 7 while root
	/// 1 now holds index 2. Key 2 stays with root 1, key 7 becomes root 3, and the handler receives
	/// (7, 2).
	/// </summary>
	void OnGoodsItem(GameObject go, int realIndex, int rowIndex)
	{
		if(go == null)
			return;
		int preindex = -1;
		if (!m_Goods.ContainsKey(go))
		{
			Debug.LogError("OnGoodsItem error!!");
		}
		else
			preindex = m_Goods[go].index;

		if (preindex != realIndex && m_GoodsIndexs.ContainsKey(preindex) && m_GoodsIndexs[preindex] == go)
			m_GoodsIndexs.Remove(preindex);
		m_GoodsIndexs[realIndex] = go;
		m_Goods[go].index = realIndex;
		if(Action_ShowCartGoods !=null)
		{
			Action_ShowCartGoods(realIndex, preindex);
		}
	}

	GoodsItem CreateGoods()
	{
		GoodsItem goods = new GoodsItem ();

		goods.root = NGUITools.AddChild (m_GoodsList.gameObject, m_GoodsPrefab);

		goods.name = goods.root.transform.FindChild("name").gameObject.GetComponent<UILabel>();

		for (int i = 0; i < goods.moneyTypes.Length; ++i)
		{
			goods.moneyTypes[i] = goods.root.transform.FindChild(string.Format("money{0}", i + 1)).gameObject.GetComponent<UISprite>();
			goods.moneyValues[i] = goods.root.transform.FindChild(string.Format("value{0}", i + 1)).gameObject.GetComponent<UILabel>();
		}

		goods.icon = goods.root.transform.FindChild("icon").gameObject.GetComponent<UITexture>();

		goods.delete = goods.root.transform.FindChild("delete").gameObject.GetComponent<UISprite>();
		goods.times = goods.root.transform.FindChild("time").gameObject.GetComponent<SimpleToggle>();
		goods.rarity = goods.root.transform.FindChild("rarity").gameObject.GetComponent<UISprite>();
		for (int i = 0; i < goods.timeBtn.Length && i < goods.timeDesc.Length; ++i)
		{
			goods.timeBtn[i] = goods.times.transform.FindChild(i.ToString()).GetComponent<UISprite>();
			goods.timeDesc[i] = goods.times.transform.FindChild(i.ToString() + "/value").GetComponent<UILabel>();
		}
		goods.timeTable = goods.root.transform.FindChild("time").gameObject.GetComponent<UITable>();

		// The toggle root's UserData holds the item id set by SetGood, and the clicked button's
		// UserData holds the duration value set by SetGoodTimeInfo. Nothing is raised unless both
		// are present. goods.index is read at click time, so a recycled row reports its current
		// cart position.
		goods.times.Init((go) => {
			UserData srcdata = goods.times.GetComponent<UserData>();
			if(srcdata == null)
				return ;
			UserData dstdata = go.GetComponent<UserData>();
			if(dstdata == null)
				return;
			uint id = (uint)srcdata.obj;
			int index = (int)dstdata.obj;
			if (Action_QuantityChange != null)
			{
				Action_QuantityChange(goods.index, id, index);
			}
		});
		// Returns false if either UserData is missing or no handler is set. Otherwise it returns
		// the handler's answer to the toggle.
		goods.times.onPrevToggleEvent = (go) => {
			UserData srcdata = goods.times.GetComponent<UserData>();
			if(srcdata == null)
				return false;
			UserData dstdata = go.GetComponent<UserData>();
			if(dstdata == null)
				return false;
			uint id = (uint)srcdata.obj;
			int index = (int)dstdata.obj;
			if (Action_PrevQuantityChange != null)
			{
				return Action_PrevQuantityChange(goods.index, id, index);
			}
			return false;
		};

		goods.countRoot = goods.root.transform.FindChild("count").gameObject;
		goods.inputCount = goods.countRoot.transform.FindChild("inputbk/count").GetComponent<UILabel>();
		goods.add = goods.countRoot.transform.FindChild("add").gameObject.GetComponent<UISprite>();
		goods.minus = goods.countRoot.transform.FindChild("minus").gameObject.GetComponent<UISprite>();
		goods.inputbk = goods.countRoot.transform.FindChild("inputbk").gameObject.GetComponent<UISprite>();

		// Add and minus send a delta of +1 or -1 for the row's current index. The handler works
		// out the new quantity.
		UIEventListener.Get (goods.add.gameObject).onClick = delegate(GameObject go1) {
			if(m_Goods.ContainsKey(goods.root))
			{
				if (Action_NumberChanged != null)
				{
					Action_NumberChanged(m_Goods[goods.root].index, 1);
				}
			}

		};
		UIEventListener.Get (goods.minus.gameObject).onClick = delegate(GameObject go1) {
			if(m_Goods.ContainsKey(goods.root))
			{
				if (Action_NumberChanged != null)
				{
					Action_NumberChanged(m_Goods[goods.root].index, -1);
				}
			}
		};
		UIEventListener.Get (goods.inputbk.gameObject).onClick = delegate(GameObject go1) {
			if(m_Goods.ContainsKey(goods.root))
			{
				// The tapped field's position is converted into this panel's local space before it
				// is passed on with the row index.
				Vector3 pos = this.transform.InverseTransformPoint(go1.transform.position);
				if (Action_BegingInput != null)
				{
					Action_BegingInput(m_Goods[goods.root].index, pos);
				}
			}

		};

		// The delete button carries a UserData whose datas table SetGood fills with index and id.
		// The whole table is passed to Action_Delete.
		goods.delete.gameObject.AddComponent<UserData>();
		UIEventListener.Get (goods.delete.gameObject).onClick = (go)=> {
			UserData data = go.GetComponent<UserData>();
			if(data != null)
			{
				if(Action_Delete != null)
					Action_Delete (data.datas);
			}
		};

		return goods;
	}

	/// <summary>
	/// Reads and writes the goods list's scroll position directly.
	/// </summary>
	public float goodsBarValue {
		get { return m_GoodsList.barValue; }
		set { m_GoodsList.barValue = value; }
	}
	/// <summary>
	/// Sets how many cart entries the wrap list covers. Rows are then bound through OnGoodsItem.
	/// </summary>
	public void ResetGoods(int iCount, bool rePos)
	{
		m_GoodsList.ResetContent(iCount, rePos);
	}

	/// <summary>
	/// Does nothing if index i isn't bound to a row right now. Each of the three arrays is matched
	/// to the buttons by position and stops at the shorter length. grays[j] true hides button j.
	/// With more than three buttons visible, padding drops to 3 so they fit; otherwise it is 10.
	/// For example, {false,false,false,true} leaves three visible and padding 10.
	/// </summary>
	public void SetGoodTimeInfo(int i, int[] times, string[] descs, bool[] grays)
	{
		if (!m_GoodsIndexs.ContainsKey(i))
			return;
		if (!m_Goods.ContainsKey(m_GoodsIndexs[i]))
			return;
		GoodsItem goods = m_Goods[m_GoodsIndexs[i]];
		for(int j = 0; j < times.Length && j < goods.timeBtn.Length; ++j)
		{
			UserData.Get(goods.timeBtn[j].gameObject).obj = times[j];
		}
		for(int j = 0; j < descs.Length && j < goods.timeDesc.Length; ++j)
		{
			goods.timeDesc[j].text = descs[j];
		}
		int count = 0;
		for(int j = 0; j < grays.Length && j < goods.timeBtn.Length; ++j)
		{
			if(!grays[j])
				count++;
			goods.timeBtn[j].gameObject.SetActive(!grays[j]);
		}
		if(count > 3)
			goods.timeTable.padding.x = 3.0f;
		else
			goods.timeTable.padding.x = 10f;
		goods.timeTable.Reposition();
	}


	/// <summary>
	/// Fills the row showing cart index i, or returns if no row shows it. Unlike SetPriceInfo, it
	/// also shows zero prices and keeps at most two. A time item shows the duration toggle with
	/// iSelectedQuantity as the selected button and the item id stored on the toggle. Any other
	/// item shows the count field with iSelectedQuantity as its text.
	/// </summary>
	public void SetGood(int i, uint iItemId, string name, string rarity, string icon, Dictionary<AssetType, int> kGoodsPrices, bool bTimeItem,
		int iSelectedQuantity, bool bSelectable)
	{
		if (!m_GoodsIndexs.ContainsKey(i))
			return;
		if (!m_Goods.ContainsKey(m_GoodsIndexs[i]))
			return;
		GoodsItem goods = m_Goods[m_GoodsIndexs[i]];
		goods.name.text = name;

		NGUIUtil.SetUITexturePath(goods.icon, icon);

		for (int j = 0; j < goods.moneyTypes.Length && j < goods.moneyValues.Length; ++j)
		{
			goods.moneyTypes[j].gameObject.SetActive(false);
			goods.moneyValues[j].gameObject.SetActive(false);
		}

		if (kGoodsPrices != null)
		{
			int count = 0;
			foreach(var value in kGoodsPrices)
			{
				if (count >= goods.moneyTypes.Length)
					break;
				string strSprite = TopMenuUI.GetAssetSpriteName(value.Key);
				goods.moneyTypes[count].gameObject.SetActive(true);
				goods.moneyValues[count].gameObject.SetActive(true);
				goods.moneyTypes[count].spriteName = strSprite;
				Vector3 sc = goods.moneyTypes[count].transform.localScale;
				goods.moneyTypes[count].MakePixelPerfect();
				goods.moneyTypes[count].transform.localScale = sc;
				goods.moneyValues[count].text = value.Value.ToString();
				++count;
			}
		}

		goods.countRoot.SetActive(!bTimeItem);
		goods.times.gameObject.SetActive(bTimeItem);
		if(bTimeItem)
		{
			goods.times.ToggleButton(iSelectedQuantity);
			UserData.Get(goods.times.gameObject).obj = iItemId;
			goods.times.m_bSelectable = bSelectable;
		}
		else
		{
			goods.inputCount.text = iSelectedQuantity.ToString();
		}
		// bSelectable switches the add, minus and input sprite components on or off for both kinds
		// of item.
		goods.add.enabled = bSelectable;
		goods.minus.enabled = bSelectable;
		goods.inputbk.enabled = bSelectable;
		// This uses the UserData added in CreateGoods. It is rewritten on every call so that
		// delete reports the row's current index and id.
		UserData deleteData = goods.delete.gameObject.GetComponent<UserData>();
		deleteData.datas["index"] = i;
		deleteData.datas["id"] = iItemId;

		goods.rarity.spriteName = rarity;
		// The rarity sprite's UserData also holds the item id.
		UserData temp = UserData.Get(goods.rarity.gameObject);
		temp.obj = iItemId;
	}

	protected override void Awake ()
	{
		base.Awake ();
		InitWidgets();
	}


	void Start () 
	{
		
	}
	void Update () 
	{
		
	}
}

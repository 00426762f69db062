/*
 * Shows a dialog for buying bag options. Awake builds it once: it tags each numbered option child
 * with its position in UserData.datas["index"], and keeps that child's UIGrayWidget in m_grays at
 * the same position. Choosing an option raises Action_BagChanged with that index, the buy button
 * raises Action_Buy, and the setters fill in the item details and grey out options by index.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class BuyBagPanel : BaseDialogPanel
{
	public static event System.Action<int> Action_BagChanged;



	public static event System.Action Action_Buy;

	public GameObject m_Close;
	public GameObject m_Buy;
	public UIGrayWidget m_BuyGray;
	public SimpleToggle m_BagToggle;

	public class Item
	{
		public Transform root;
		public UILabel desc;
		public UISprite moneyType;
		public UILabel moneyValue;
		public UITexture icon;
		public UISprite rarity;
	}
	private Item m_Item = new Item();
	List<UIGrayWidget> m_grays = new List<UIGrayWidget>();

	public void InitWidgets()
	{
		if (m_Inited)
		{
			return;
		}

		InitBag();
		InitItem();

		UIEventListener.Get(m_Close).onClick = delegate(GameObject go)
		{
			Close();
		};

		UIEventListener.Get(m_Buy).onClick = delegate(GameObject go)
		{
			Action_Buy();
		};

		m_Inited = true;
		return;
	}

	void Buy(GameObject go)
	{
		Action_Buy();
	}

	void InitBag()
	{
		// The callback skips objects that have no UserData. For the rest, it reads the "index"
		// that the loop below stores.
		m_BagToggle.Init(delegate(GameObject go2)
		{
			UserData dt = go2.GetComponent<UserData>();
			if (dt == null)
			{
				return;
			}
			var index = (int)UserData.Get(go2).datas["index"];
			Action_BagChanged(index);
		});

		// Option "1" becomes index 0, and the loop stops at the first missing number.
		for (int i = 0; i < 10000; i++)
		{
			Transform item = transform.FindChild("root/itemroot/option/" + (i + 1).ToString());

			if (item == null)
			{
				break;
			}

			UserData.Get(item.gameObject).datas["index"] = i;

			UIGrayWidget g = item.gameObject.GetComponent<UIGrayWidget>();
			m_grays.Add(g);
		}
		// Selects the first option once all options are tagged.
		m_BagToggle.ToggleButton(0);

	}

	void InitItem()
	{
		m_Item.root = transform.FindChild("root/itemroot");

		m_Item.desc = m_Item.root.FindChild("desc").GetComponent<UILabel>();

		m_Item.moneyType = m_Item.root.FindChild("moneytype").GetComponent<UISprite>();
		m_Item.moneyValue = m_Item.root.FindChild("moneyvalue").GetComponent<UILabel>();

		m_Item.icon = m_Item.root.FindChild("icon").GetComponent<UITexture>();
		m_Item.rarity = m_Item.root.FindChild("rarity").GetComponent<UISprite>();
	}

	public void SetItem(string desc, string moneyType, string moneyValue, string raritySprite, string icon)
	{
		m_Item.desc.text = desc;

		m_Item.moneyType.spriteName = moneyType;
		m_Item.moneyValue.text = moneyValue;
		
		NGUIUtil.SetUITexturePath(m_Item.icon,icon);
		m_Item.rarity.spriteName = raritySprite;
	}

	/// <summary>
	/// Indices outside 0 to m_grays.Count-1 are ignored. SetBagItem below has the same rule.
	/// </summary>
	public void SetBagGray(int index, bool gray)
	{
		if (index < 0 || index >= m_grays.Count)
		{
			return;
		}
		m_grays[index].Gray = gray;
	}

	public void SelectBag(int index)
	{
		m_BagToggle.ToggleButton(index);
	}

	public void SetBagItem(int index, uint itemId)
	{
		if (index < 0 || index >= m_grays.Count)
		{
			return;
		}
		// The item id is stored on the option's UserData.obj, separately from the "index" entry in
		// datas.
		UserData.Get(m_grays[index].gameObject).obj = itemId;
	}

	public void SetBuyGray(bool gray)
	{
		m_BuyGray.Gray = gray;
	}

	protected override void Awake()
	{
		base.Awake();
		InitWidgets();
	}

	void Start()
	{
	}


	// Update is called once per frame
	void Update()
	{

	}
}

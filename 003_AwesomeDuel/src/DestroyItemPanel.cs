/*
 * Drives a sell dialog for one item with a count selector. Clicks become static events, and
 * listeners push back item data, price and count through setters. Awake calls InitWidgets once,
 * guarded by m_Inited; it wires the buttons and has InitItem look up the item widgets by child
 * path.
 */
using UnityEngine;
using System;

public class DestroyItemPanel : BaseDialogPanel
{
	public static event Action Action_Exit;
	public static event Action Action_Sell;
	public static event Action<int> Action_CountChanged;
	public static event Action<Vector3> Action_BegingInputCount;

	public class Item
	{
		public Transform root;
		public UILabel name;
		public UISprite moneyType;
		public UILabel moneyValue;
		public UISprite moneyType2;
		public UILabel moneyValue2;
		public UISprite rarity;
		public UITexture icon;
	}

	private Item m_Item = new Item();
	public GameObject m_Exit;
	public UIButton m_Cancel;
	public UIButton m_Sell;

	public GameObject m_CountRoot;
	public GameObject m_Bg;
	public UILabel m_Count;
	public GameObject m_add;
	public GameObject m_mius;
	public GameObject m_inputbk;

	public void InitWidgets()
	{
		if (m_Inited)
			return;

		// Exit and Cancel raise Action_Exit if it has subscribers, then close. Sell, the count
		// buttons and the input box raise their events without a null check, so they need
		// subscribers.
		UIEventListener.Get (m_Exit).onClick = delegate(GameObject go) {
			if(Action_Exit != null)
			{
				Action_Exit();
			}
			Close();
		};
		
		UIEventListener.Get (m_Cancel.gameObject).onClick  = delegate(GameObject go) {
			if(Action_Exit != null)
			{
				Action_Exit();
			}
			Close();
		};
		
		UIEventListener.Get (m_Sell.gameObject).onClick  = delegate(GameObject go) {
			Action_Sell();
		};
		
		// The count buttons send a change of plus or minus one, not a new count.
		UIEventListener.Get (m_add).onClick = (GameObject go1) => {
			Action_CountChanged(1);
		};
		
		UIEventListener.Get (m_mius).onClick = (GameObject go1) => {
			Action_CountChanged(-1);
		};
		
		UIEventListener.Get (m_inputbk).onClick = (GameObject go1) => {
			// The clicked box's world position is converted into this panel's local space before
			// Action_BegingInputCount receives it.
			Vector3 pos_world = go1.transform.position;
			Vector3 pos = transform.InverseTransformPoint(pos_world);
			Action_BegingInputCount(pos);
		};

		InitItem ();
		m_Inited = true;
	}

	private void InitItem()
	{
		// Every path below must exist under this panel, or the lookups fail with a null reference.
		m_Item.root = transform.FindChild ("root/itemarea/itemroot");
		m_Item.name = m_Item.root.FindChild ("name").GetComponent<UILabel> ();
		m_Item.moneyType = m_Item.root.FindChild ("moneytype").GetComponent<UISprite> ();
		m_Item.moneyValue = m_Item.root.FindChild ("moneyvalue").GetComponent<UILabel> ();
		m_Item.moneyType2 = m_Item.root.FindChild ("moneytype2").GetComponent<UISprite> ();
		m_Item.moneyValue2 = m_Item.root.FindChild ("moneyvalue2").GetComponent<UILabel> ();
		m_Item.icon = m_Item.root.FindChild ("icon").GetComponent<UITexture> ();
		m_Item.rarity = m_Item.root.FindChild ("rarity").GetComponent<UISprite> ();
	}

	public void SetPrice(string value)
	{
		m_Item.moneyValue.text = value;
	}

	public void SetItem(ulong itemInsId, int iItemId, string name, string moneyType, string moneyValue, string moneyType2, string moneyValue2, string icon, string rarity, string count)
	{
		m_Item.name.text = name;
		m_Item.moneyType.spriteName = moneyType;
		m_Item.moneyValue.text = moneyValue;
		// The second price's sprite and label are shown only when moneyType2 is non-empty, though
		// both are still assigned.
		bool hasMoneyValueType2 = !string.IsNullOrEmpty(moneyType2);
		m_Item.moneyValue2.gameObject.SetActive(hasMoneyValueType2);
		m_Item.moneyValue2.text = moneyValue2;
		m_Item.moneyType2.gameObject.SetActive(hasMoneyValueType2);
		m_Item.moneyType2.spriteName = moneyType2;
		m_Item.rarity.spriteName = rarity;
        NGUIUtil.SetUITexturePath(m_Item.icon, icon);
		m_Count.text = count;
		
		// The instance id is stored in the UserData of the background object.
		UserData data = UserData.Get(m_Bg);
		data.obj = itemInsId;
	}

	public void SetCountRootActive(bool bActive)
	{
		m_CountRoot.SetActive (bActive);
	}

	public void SetCount(string count)
	{
		m_Count.text = count.ToString ();
	}

	// Use this for initialization
	protected override void Awake ()
	{
		base.Awake ();

		InitWidgets ();
	}
	
	void Start ()
	{
		
	}
	
	void Update () {
		
	}
}

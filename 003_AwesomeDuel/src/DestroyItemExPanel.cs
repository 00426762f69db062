/*
 * Drives a dialog for decomposing or selling an item, showing its details, its cost and a
 * scrolling list of material slots, and reports choices through static events. Awake calls
 * InitWidgets once to wire the buttons, the two-page toggle and twelve reusable slot objects. The
 * wrap list calls OnMaterialItem whenever a slot is bound to a data index. The panel records that
 * binding and raises Action_ShowMaterialItem, and the listener answers with SetMaterialItem for
 * that index.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class DestroyItemExPanel : BaseDialogPanel
{

	public static event Action Action_OK;
	public static event Action Action_Exit;
	public static event Action<DestroyPage> Action_DestroyPage;
	public static event Action<int, int> Action_ShowMaterialItem;

	private const int ms_MaterialCount = 12;

    private class MaterialItem
    {
        public GameObject root;
        public UISprite rarity;
        public UITexture icon;
        public UILabel count;
        public int index = 0;
    }

	public GameObject m_Exit;
	public GameObject m_Cancel;
	public GameObject m_OK;

	public SimpleToggle m_DestroyToggle;

	public UIWrapContentEx m_MaterialList;
	public GameObject m_MaterialPrefab;

	public UILabel m_ItemName;
	public UITexture m_ItemIcon;
	public UISprite m_Rarity;
	public UILabel m_Level;
	public UILabel m_Rank;
	public GameObject m_CostRoot;
	public UILabel m_NeedMoney;

    private Dictionary<GameObject, MaterialItem> m_MaterialItems = new Dictionary<GameObject, MaterialItem>();	// key为GameObject，value为MaterialItem
    private Dictionary<int, GameObject> m_MaterialItemIndexs = new Dictionary<int, GameObject>();		// key为下标，value为GameObject


	public void InitWidgets()
	{
		if (m_Inited)
			return;
		
		// Exit and Cancel both raise Action_Exit and close the panel. OK only raises Action_OK and
		// leaves closing to its listener.
		UIEventListener.Get (m_Exit).onClick = delegate(GameObject go) {
			if(Action_Exit != null)
			{
				Action_Exit();
			}
			Close();
		};

		UIEventListener.Get (m_Cancel).onClick = delegate(GameObject go) {
			if(Action_Exit != null)
			{
				Action_Exit();
			}
			Close();
		};

		UIEventListener.Get (m_OK).onClick = delegate(GameObject go) {
			if(Action_OK != null)
			{
				Action_OK();
			}
		};

		InitPageToggle ();
		InitMaterial ();

		m_Inited = true;
	}

	private void InitPageToggle()
	{
		// The clicked child's UserData holds its page index, which is cast to DestroyPage.
		m_DestroyToggle.Init (delegate(GameObject go) {
			SetDestroyToggle((DestroyPage)(int)UserData.Get(go).obj);
		});

		// 绑定选擇項及相對應的值
		string[] toggleTexts = new string[]{"decom", "sell"};
		// Child i gets the value i, so decom maps to 0 and sell maps to 1. The loop stops at the
		// first missing child.
		for (int i = 0; i < toggleTexts.Length; ++i) {
			Transform toggleTextTransform = m_DestroyToggle.gameObject.transform.Find(toggleTexts[i]);
			if (null == toggleTextTransform)
				break;
			UserData data = UserData.Get(toggleTextTransform.gameObject);
			data.obj = i;
		}

		SetDestroyToggle (DestroyPage.DeCom);
	}

	public void SetDestroyToggle(DestroyPage tab)
	{
		m_DestroyToggle.ToggleButton ((int)tab);
		if(Action_DestroyPage != null)
		{
			Action_DestroyPage(tab);
		}
	}

	public void SetCostActive(bool active)
	{
		m_CostRoot.SetActive (active);
	}

	public void SetItem(ulong itemInsId, string itemName, string icon, string rarity, string lv, string rank, string needCoin)
	{
		m_ItemName.text = itemName;
        NGUIUtil.SetUITexturePath(m_ItemIcon, icon);
        m_Rarity.spriteName = rarity;
		m_Level.text = lv;
		m_Rank.text = rank;
		m_NeedMoney.text = needCoin;

		// The instance id is stored in the UserData of the rarity sprite's object.
		UserData data = UserData.Get(m_Rarity.gameObject);
		data.obj = itemInsId;
	}
	                    
	private void InitMaterial()
	{
		for (int index = 0; index < ms_MaterialCount; index++) {
			MaterialItem item = new MaterialItem ();
			// Slot 0 is the prefab object itself. The other eleven are clones added under the wrap
			// list, and each is named by its index.
			if (index == 0) {
				item.root = m_MaterialPrefab;
			}
			else {
				item.root = NGUITools.AddChild(m_MaterialList.gameObject, m_MaterialPrefab);
			}
			item.root.name = index.ToString();
            item.rarity = item.root.transform.FindChild("rarity").GetComponent<UISprite>();
            item.icon = item.root.transform.FindChild("icon").GetComponent<UITexture>();
			item.count = item.root.transform.FindChild("count").GetComponent<UILabel>();
			
			m_MaterialItems.Add(item.root, item);
		}
		
		m_MaterialList.onInitializeItem = OnMaterialItem;
	}

	public void ResetMaterials(int iCount, bool bRePos = true)
	{
		m_MaterialList.ResetContent (iCount, bRePos);
	}
	
	/// <summary>
	/// iOldIndex is the data index the slot showed before this binding. Action_ShowMaterialItem is
	/// raised without a null check, so it needs a subscriber.
	/// </summary>
	private void OnMaterialItem(GameObject go, int realIndex, int rowIndex)
    {
        if (null == go)
			return;

        int iOldIndex = -1;
        if (m_MaterialItems.ContainsKey(go))
			iOldIndex = m_MaterialItems[go].index;
		
		m_MaterialItemIndexs[realIndex] = go;
		m_MaterialItems [go].index = realIndex;
		
		Action_ShowMaterialItem (realIndex, iOldIndex);
	}

    /// <summary>
    /// Updates are dropped unless the index still belongs to the slot that shows it. If a slot is
    /// rebound from index 3 to 15, index 3 still maps to that slot but the slot's index is now 15,
    /// so SetMaterialItem(3, ...) returns without changing anything.
    /// </summary>
    public void SetMaterialItem(int iIndex, uint itemId, string icon, string rarity, string count)
    {
        if (!m_MaterialItemIndexs.ContainsKey(iIndex))
            return;

        if (!m_MaterialItems.ContainsKey(m_MaterialItemIndexs[iIndex]))
            return;

        MaterialItem materialItem = m_MaterialItems[m_MaterialItemIndexs[iIndex]];
        if (materialItem.index != iIndex)
            return;

        NGUIUtil.SetUITexturePath(materialItem.icon, icon);
        materialItem.count.text = count;
        materialItem.rarity.spriteName = rarity;

        //设置UserData对象
        UserData data = UserData.Get(materialItem.rarity.gameObject);
        data.obj = itemId;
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

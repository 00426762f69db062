/*
 * Drives the bag screen's widgets and reports every user action through static events, which an
 * outside controller subscribes to. InitWidgets runs once, from Start, guarded by m_Inited. It
 * finds the numbered tab and clothing-slot children, builds a fixed pool of item rows in a
 * recycling wrap list, and sets up the filter and beauty lists. Because rows are reused while
 * scrolling, OnItemItem records which data index each row shows, and SetItem, SetItemQuantity and
 * SetSelectedItem look rows up by that index. While the panel is enabled, a coroutine raises
 * Action_RefreshTimeQuantity once every second.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System.Linq;
public class BagPanel : ItemListPanel
{
    /// <summary>
    /// The number of row objects created for the item list. The wrap list rebinds these same
    /// objects to different data indices as the list scrolls.
    /// </summary>
    private int ms_PoolsCount = 20;
    public GameObject m_Search;
    public UILabel m_SearchStyle;
    public UIShow3D m_Show3D;
    public SimpleToggle m_TopTypeToggle;
    public GameObject m_ItemPrefab;
    public UIWrapContentEx m_ItemsList;
    public GameObject m_QuickAttrRoot;
    public GameObject m_QuickAttrPrefab;
    private ItemQuickAttr m_Attr;
    public UISprite[] m_Star;
    public int m_TypeFilterPoolCount;
    public GameObject m_FilterPrefab;
    public UIWrapContentEx m_FilterList;
    public GameObject m_FilterPageDown;
    public int m_BeautyPoolCount;
    public GameObject m_BeautyPrefab;
    public UIWrapContentEx m_BeautyList;
    public GameObject m_BeautyPageDown;
    public GameObject m_Save;
    public TweenPosition m_SaveTweenPos;
    /// <summary>
    /// Maps each pooled row object to its ItemItem. The key set is fixed once InitItems has run.
    /// </summary>
    Dictionary<GameObject, ItemItem> m_Items = new Dictionary<GameObject, ItemItem>();
    /// <summary>
    /// Maps a data index to the row it was last bound to. Old entries are not removed, so the row's
    /// own index must be checked before the entry is trusted.
    /// </summary>
    Dictionary<int, GameObject> m_ItemsIndexs = new Dictionary<int, GameObject>();
    public WrapContentImpl<ItemFilterItem> m_Filters = new WrapContentImpl<ItemFilterItem>();
    Dictionary<WearAvatarSlot, WearInfoItem> m_Cloth = new Dictionary<WearAvatarSlot, WearInfoItem>();
    public WrapContentImpl<WearInfoItem> m_Beautys = new WrapContentImpl<WearInfoItem>();
    /// <summary>
    /// The handlers that raise most of these events call them without a null check, so a subscriber
    /// must be attached before the matching widget is used. Action_Filter and Action_Destroy are
    /// the only ones checked for null.
    /// </summary>
    public static event System.Action<Hashtable> Action_ClickedItem;
    
    public static event System.Action<Hashtable> Action_HintDownLoad;
    
    public static event System.Action<ulong> Action_DeleteItem;
    
    public static event System.Action<Transform, ulong, bool> Action_ItemLabelTips;
    
    public static event System.Action<BagGroupType, bool> Action_GroupTypeChanged;
    
    public static event System.Action Action_Exit;
    
    public static event System.Action Action_Destroy;

    public static event System.Action Action_Save;

    public static event System.Action Action_Search;
    
    public static event System.Action<ulong, bool> Action_ShowItemInfo;
    
    public static event System.Action<ulong> Action_ItemOp2;
    
    public static event System.Action Action_GotoStore;
    
    public static event System.Action Action_GotoSetting;
    
    public static event System.Action<BagPanel> Action_RefreshTimeQuantity;
    
    public static event System.Action<int, int> Action_ShowItemItem;
    
    public static event System.Action<ItemFilterType> Action_Filter;
    
    public void InitWidgets()
    {
        if (m_Inited)
        {
            return;
        }
        
        InitTopType();
        InitItems();
        InitFunction();
        InitCloth();
        
        // The filter rows get ItemFilterItemInit as their per-row setup. The beauty rows get no
        // setup callback.
        m_Filters.Init(m_TypeFilterPoolCount, m_FilterPrefab, m_FilterList, ItemFilterItemInit, true);
        m_Beautys.Init(m_BeautyPoolCount, m_BeautyPrefab, m_BeautyList, null, true);
        
        // Each page-down hint is hidden once its list reports that it has reached the bottom, and
        // shown again when it leaves the bottom.
        m_FilterList.onListOnBottom = delegate(bool b)
        {
            m_FilterPageDown.SetActive(!b);
        };
        m_BeautyList.onListOnBottom = delegate(bool b)
        {
            m_BeautyPageDown.SetActive(!b);
        };

        m_Inited = true;
        return;
    }
    
    public override ItemQuickAttr QuickAttr()
    {
        return m_Attr;
    }
    
    public override void ResetBagFilterItem(int iCount, bool bRePos)
    {
        m_FilterList.ResetContent(iCount, bRePos);
    }

    public void ToggleSave(bool toggle)
    {
        m_SaveTweenPos.Play(toggle);
    }
    
    public void SetSaveActive(bool active)
    {
        m_Save.SetActive(active);
    }
    
    /// <summary>
    /// Child "1" becomes slot 0, "2" becomes slot 1, and so on. The loop stops at the first missing
    /// number, so six children fill slots 0 to 5. The 10000 is only an upper bound.
    /// </summary>
    void InitCloth()
    {
        for (int i = 0; i < 10000; i++)
        {
            Transform trans = transform.FindChild(string.Format("bag/wearing/cloth/bk/{0}", i + 1));
            if (trans == null)
            {
                break;
            }
            
            WearInfoItem item = trans.GetComponent<WearInfoItem>();
            m_Cloth.Add((WearAvatarSlot)i, item);
        }
    }
    
    /// <summary>
    /// Slots that had no matching child are ignored.
    /// </summary>
    public void SetCloth(WearAvatarSlot index, WearInfoItemVo vo)
    {
        if (!m_Cloth.ContainsKey(index))
        {
            return;
        }
        
        m_Cloth[index].SetItem(vo);
    }
    
    void ItemFilterItemInit(ItemFilterItem item)
    {
        UIEventListener.Get(item.root).onClick = delegate(GameObject go1)
        {
            // The filter type is read back from the row's UserData when the row is clicked, so
            // whoever fills the row must store the type in obj.
            ItemFilterType type = (ItemFilterType)(int)UserData.Get(item.root).obj;
            if (Action_Filter != null)
            {
                Action_Filter(type);
            }
        };
    }
    
    void InitQuickAttribute()
    {
        GameObject go = NGUITools.AddChild(m_QuickAttrRoot, m_QuickAttrPrefab);
        m_Attr = go.GetComponent<ItemQuickAttr>();
    }

    /// <summary>
    /// Action_Exit is raised before the base class closes the panel.
    /// </summary>
    public override void Close()
    {
        Action_Exit();
        base.Close();
    }

    public void SetAvatarSort(string strSort, string strType)
    {
    }

    void InitFunction()
    {
        UIEventListener.Get(m_Search).onClick += delegate(GameObject go)
        {
            Action_Search();
        };
        UIEventListener.Get(this.m_Save).onClick = delegate(GameObject go)
	    {
            Action_Save();
	    };
    }

    public override void SetSearchStyle(string style)
    {
        m_SearchStyle.text = style;
    }

    void GotoStore(GameObject go)
    {
        Action_GotoStore();
    }
    
    void GotoSetting(GameObject go)
    {
        Action_GotoSetting();
    }

    /// <summary>
    /// Child "n" of the tab root is tagged with group type n-1 in its UserData. The toggle callback
    /// later reads that value back and reports it.
    /// </summary>
    void InitTopType()
    {
        for (int i = 0; i < 10000; i++)
        {
            Transform trans = transform.FindChild("bag/goods/bg/toptype/type/" + (i + 1).ToString());
            if (trans == null)
            {
                break;
            }
            UserData.Get(trans.gameObject).obj = (BagGroupType)i;
        }
        m_TopTypeToggle.Init(delegate(GameObject go)
        {
            UserData data = go.GetComponent<UserData>();
            if (data == null)
            {
                return;
            }
            Action_GroupTypeChanged((BagGroupType)(int)(data.obj), true);
        });

        // Starts with the first tab selected.
        SelectTopType(0);
    }

    public void SelectTopType(int i)
    {
        m_TopTypeToggle.ToggleButton(i);
    }
    
    /// <summary>
    /// Builds the full pool first, then sets the list to zero items, and only after that hooks
    /// OnItemItem.
    /// </summary>
    void InitItems()
    {
        for (int i = 0; i < ms_PoolsCount; i++)
        {
            ItemItem item = CreateItem();
            m_Items.Add(item.go, item);
        }

        m_ItemsList.SortBasedOnScrollMovement();
        m_ItemsList.ResetContent(0, true);

        m_ItemsList.onInitializeItem = OnItemItem;
    }
    
    /// <summary>
    /// Called by the wrap list when row go is bound to data index realIndex. preRealIndex is the
    /// index the row showed before, or -1 when the row is not in the pool.
    /// </summary>
    void OnItemItem(GameObject go, int realIndex, int rowIndex)
    {
        if (go == null)
        {
            return;
        }
        
        int preRealIndex = -1;
        if (!m_Items.ContainsKey(go))
        {
            Debug.LogError("OnItemItem error!!");
        }
        else
        {
            preRealIndex = m_Items[go].index;
        }
        
        // Rebinding a recycled row leaves the old index's entry pointing at this row. For example,
        // row A moves from index 3 to 23, so entry 3 still holds A, but A.index is now 23.
        m_ItemsIndexs[realIndex] = go;
        m_Items[go].index = realIndex;
        Action_ShowItemItem(realIndex, preRealIndex);
    }
    
    /// <summary>
    /// Rows are named by the pool size before they are added, so the first row is "0" and the
    /// twentieth is "19".
    /// </summary>
    private ItemItem CreateItem()
    {
        GameObject go = NGUITools.AddChild(m_ItemsList.gameObject, m_ItemPrefab);
        go.name = m_Items.Count.ToString();

        ItemItem item = go.GetComponent<ItemItem>();
        // The root's UserData.datas Hashtable is passed as-is to the click and download handlers.
        // The op1, op2 and delete buttons read a ulong id from UserData.obj instead, and unboxing
        // needs that id to be stored as a boxed ulong.
        item.root.AddComponent<UserData>();

        UIEventListener.Get(item.root).onClick = delegate(GameObject go1)
        {
            Action_ClickedItem(UserData.Get(go1).datas);
        };
        UIEventListener.Get(item.downLoadIcon).onClick = delegate(GameObject go1)
        {
            Action_HintDownLoad(UserData.Get(go1).datas);
        };
        UIEventListener.Get(item.op1.gameObject).onClick = delegate(GameObject go1)
        {      
            UserData data = go1.GetComponent<UserData>();
            if (data != null)
            {
                Action_ShowItemInfo((ulong)data.obj, true);
            }
        };
        UIEventListener.Get(item.op2.gameObject).onClick = delegate(GameObject go1)
        {
            UserData data = go1.GetComponent<UserData>();
            if (data != null)
            {
                Action_ItemOp2((ulong)data.obj);
            }
        };
        UIEventListener.Get(item.deletex.gameObject).onClick = delegate(GameObject go1)
        {
            UserData data = UserData.Get(go1);
            if (data != null)
            {
                Action_DeleteItem((ulong)data.obj);
            }

        };


        // The tooltip on label1 takes its id from the op1 button's UserData, not from the label
        // itself.
        UIEventListener.Get(item.label1.gameObject).onTooltip = delegate(GameObject go1, bool state)
        {
            UserData data = item.op1.gameObject.GetComponent<UserData>();
            if (data != null)
            {
                Action_ItemLabelTips(go1.transform, (ulong)data.obj, state);                
            }
        };

        return item;
    }

    /// <summary>
    /// Sets the text only while the row is still bound to this index, using the same stale-entry
    /// check as SetItem.
    /// </summary>
    public void SetItemQuantity(int index, string ownInfo)
    {
        if (!m_ItemsIndexs.ContainsKey(index))
        {
            return;
        }

        if (!m_Items.ContainsKey(m_ItemsIndexs[index]))
        {
            return;
        }

        ItemItem item = m_Items[m_ItemsIndexs[index]];
        // This rejects a stale entry. In the example above, a call for index 3 finds row A, sees
        // A.index is 23, and returns.
        if (item.index != index)
        {
            return;
        }
        item.infoValue.text = ownInfo;
    }

    public override void SetItem(ItemItemVO vo)
    {
        if (!m_ItemsIndexs.ContainsKey(vo.index))
        {
            return;
        }

        if (!m_Items.ContainsKey(m_ItemsIndexs[vo.index]))
        {
            return;
        }

        ItemItem item = m_Items[m_ItemsIndexs[vo.index]];
        if (item.index != vo.index)
        {
            return;
        }
        item.SetItem(vo);
    }
    
    public override void ResetItems(int iCount,bool bRePos)
    {
        m_ItemsList.ResetContent(iCount,bRePos);
    }

    /// <summary>
    /// This does not compare the row's current index, so a stale entry selects whatever the row now
    /// shows.
    /// </summary>
    public override void SetSelectedItem(int index, bool selected)
    {
        if (!m_ItemsIndexs.ContainsKey(index))
        {
            return;
        }
        
        if (!m_Items.ContainsKey(m_ItemsIndexs[index]))
        {
            return;
        }
        
        ItemItem item = m_Items[m_ItemsIndexs[index]];
        item.Select(selected);
    }

    public void SetStar(int gradeStar)
    {
    }

    protected override void Awake()
    {
        base.Awake();
        InitQuickAttribute();
    }

    void OnDestroy()
    {
        if (Action_Destroy != null)
        {
            Action_Destroy();
        }
    }
    
    void Start()
    {
        InitWidgets();
    }
 
    /// <summary>
    /// Each enable starts a new refresh loop.
    /// </summary>
    protected override void OnEnable()
    {
        StartCoroutine(RefreshItemQuantity(1));
    }
    
    /// <summary>
    /// The loop has no exit condition. The first event comes after one dDelay, then once every
    /// dDelay seconds.
    /// </summary>
    IEnumerator RefreshItemQuantity(float dDelay)
	{
        while (true)
        {
            yield return new WaitForSeconds(dDelay);
            
            Action_RefreshTimeQuantity(this);
        }
	}
}

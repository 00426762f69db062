/*
 * Avatar styling screen with a bag page and a store page. Each page has a scrolling list of pooled
 * item rows, a type filter list and a group toggle; the screen also has a cart counter, a hint box
 * and search, restore and revert buttons. The panel holds no game data: clicks and list events go
 * out through static events, and listeners fill rows back through SetItem, SetGoods,
 * SetItemQuantity and similar setters. Rows are built once in fixed pools of 20 bag rows and 12
 * store rows and then recycled by the wrap lists. OnItemItem and OnGoodsItem keep the index-to-row
 * maps current, so setters reach only rows on screen. Awake creates the quick attribute widget,
 * Start runs InitWidgets once, and each enable starts a one-second refresh loop.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class AvatarStylePanel : ItemListPanel
{
    public GameObject m_GradeAvatar;

    public UIShow3D m_Show3D;

    public SimpleToggle m_BagGroupToggle;

    public GameObject m_BagRoot;

    public GameObject m_ItemPrefab;

    public UIWrapContentEx m_ItemsList;

    public GameObject m_ItemsBar;

    public SimpleToggle m_StoreGroupToggle;

    public GameObject m_StoreRoot;

    public GameObject m_GoodsPrefab;

    public UIWrapContentEx m_GoodsList;

    public GameObject m_GoodsBar;

    public TweenPosition m_GradeTweenPos;

    public GameObject m_QuickAttrRoot;

    public GameObject m_QuickAttrPrefab;

    /// <summary>
    /// Created in Awake from m_QuickAttrPrefab and returned by QuickAttr.
    /// </summary>
    private ItemQuickAttr m_Attr;

    /// <summary>
    /// Pool size passed to both the bag and the store filter lists.
    /// </summary>
    public int m_TypeFilterPoolCount;

    public GameObject m_BagFilterPrefab;

    public UIWrapContentEx m_BagFilterList;

    public GameObject m_BagFilterPageDown;

    public UIWrapContentEx m_StoreFilterList;

    public GameObject m_StoreFilterPrefab;

    public GameObject m_StoreFilterPageDown;

    public GameObject m_Search;

    public GameObject m_Restore;

    public GameObject m_Revert;

    public UILabel m_HintContent;

    public UILabel m_SearchStyle;

    public TweenPosition m_HintBoxTweenPos;
    public GameObject m_HintBox;

    public GameObject m_lightEffectRange_LeftTop;
    public GameObject m_lightEffectRange_RightBottom;

    public static event Action<bool> Action_Exit;

    public static event Action Action_Destroy;

    public static event Action Action_GradeAvatar;

    public static event Action Action_GotoStore;

    public static event Action Action_GotoSetting;

    public static event Action Action_Restore;

    public static event Action Action_Revert;

    public static event Action Action_Search;

    public static event Action<ItemFilterType> Action_BagFilter;

    public static event Action<ItemFilterType> Action_StoreFilter;

    /// <summary>
    /// Raised once a second by RefreshItemQuantity. Listeners receive this panel so they can update
    /// rows, for example through SetItemQuantity.
    /// </summary>
    public static event Action<AvatarStylePanel> Action_RefreshTimeQuantity;

    public static event Action<BagGroupType> Action_BagGroupTypeChanged;

    public static event Action<StoreGroupType> Action_StoreGroupTypeChanged;

    /// <summary>
    /// The arguments are the new data index and the index the row showed before.
    /// </summary>
    public static event Action<int, int> Action_ShowItemItem;

    public static event Action<Hashtable> Action_ClickedBagItem;

    public static event Action<ulong> Action_ShowBagItemInfo;

    public static event Action<int, int> Action_ShowGoodsItem;

    public static event Action<Hashtable> Action_ClickedGoodsItem;

    public static event Action<Hashtable> Action_GoodsBuy;

    public static event Action<Hashtable> Action_HintDownLoadGoods;

    public static event Action<Hashtable> Action_HintDownLoadItem;

    /// <summary>
    /// Number of bag rows InitItems builds for the wrap list to recycle.
    /// </summary>
    private int ms_BagPoolsCount = 20;

    /// <summary>
    /// Maps a row object to its ItemItem. It is filled by InitItems, and OnItemItem checks it to
    /// confirm a row belongs to the pool.
    /// </summary>
    private Dictionary<GameObject, ItemItem> m_Items = new Dictionary<GameObject, ItemItem>();

    /// <summary>
    /// Maps a data index to the bag row now showing it. The bag setters look indices up here and
    /// return silently for any index not on screen.
    /// </summary>
    private Dictionary<int, GameObject> m_ItemsIndexs = new Dictionary<int, GameObject>();

    /// <summary>
    /// Number of store rows InitGoods builds.
    /// </summary>
    private int ms_GoodsPoolsCount = 12;

    private Dictionary<GameObject, GoodsItem> m_Goods = new Dictionary<GameObject, GoodsItem>();

    /// <summary>
    /// Maps a data index to the store row now showing it, the same way m_ItemsIndexs does for bag
    /// rows.
    /// </summary>
    private Dictionary<int, GameObject> m_GoodsIndexs = new Dictionary<int, GameObject>();

    private CartInfo m_CartInfo = new CartInfo();

    public WrapContentImpl<ItemFilterItem> m_BagFilters = new WrapContentImpl<ItemFilterItem>();

    public WrapContentImpl<ItemFilterItem> m_StoreFilters = new WrapContentImpl<ItemFilterItem>();

    /// <summary>
    /// Chooses the direction of the next hint box tween. It starts true, so the first click plays
    /// forward.
    /// </summary>
    public bool m_showingHintBox = true;

    /// <summary>
    /// Runs once, from Start, guarded by m_Inited. It wires every button and list callback and
    /// builds both row pools.
    /// </summary>
    public void InitWidgets()
    {
        if (m_Inited)
        {
            return;
        }
        InitCart();
        m_BagFilters.Init(m_TypeFilterPoolCount, m_BagFilterPrefab, m_BagFilterList, BagItemFilterItemInit, true);
        m_StoreFilters.Init(m_TypeFilterPoolCount, m_StoreFilterPrefab, m_StoreFilterList, StoreItemFilterItemInit, true);
        InitItems();
        InitGoods();
        InitFunction();
        InitBagGroup();
        InitStoreGroup();
        UIEventListener.Get(m_HintBox).onClick += delegate (GameObject go)
        {
            // Plays the tween in the direction held by the flag, then flips the flag, so clicks
            // alternate. For example, the first click calls Play(true) and sets the flag false,
            // and the second calls Play(false).
            m_HintBoxTweenPos.Play(m_showingHintBox);
            m_showingHintBox = !m_showingHintBox;
        };
        m_BagFilterList.onListOnTop = delegate (bool b) { };
        // The page-down marker shows while the bag filter list is not at its bottom and hides once
        // it is.
        m_BagFilterList.onListOnBottom = delegate (bool b)
        {
            m_BagFilterPageDown.SetActive(!b);
        };
        m_StoreFilterList.onListOnTop = delegate (bool b) { };
        // Same page-down handling for the store filter list.
        m_StoreFilterList.onListOnBottom = delegate (bool b)
        {
            m_StoreFilterPageDown.SetActive(!b);
        };
        m_Inited = true;
    }

    public override ItemQuickAttr QuickAttr()
    {
        return m_Attr;
    }

    public override void SetSearchStyle(string style)
    {
        m_SearchStyle.text = style;
    }

    public override void ResetBagFilterItem(int iCount, bool bRePos)
    {
        m_BagFilterList.ResetContent(iCount, bRePos);
    }

    public override void ResetStoreFilterItem(int iCount, bool bRePos)
    {
        m_StoreFilterList.ResetContent(iCount, bRePos);
    }

    private void BagItemFilterItemInit(ItemFilterItem item)
    {
        UIEventListener.Get(item.root).onClick = delegate (GameObject go1)
        {
            // The type is read from the row's UserData at click time, so the index last written
            // there decides which type is reported.
            ItemFilterType type = (ItemFilterType)(int)UserData.Get(item.root).obj;
            if (null != Action_BagFilter)
            {
                Action_BagFilter(type);
            }
        };
    }

    private void StoreItemFilterItemInit(ItemFilterItem item)
    {
        UIEventListener.Get(item.root).onClick = delegate (GameObject go1)
        {
            ItemFilterType type = (ItemFilterType)(int)UserData.Get(item.root).obj;
            if (null != Action_StoreFilter)
            {
                Action_StoreFilter(type);
            }
        };
    }

    public void ToggleGrade(bool toggle)
    {
        m_GradeTweenPos.Play(toggle);
    }

    private void InitBagGroup()
    {
        // Child "i+1" of the bag group's type node gets BagGroupType i, and the loop ends at the
        // first missing name. SelectBagType also passes the enum value as the button index, so
        // enum order and child order line up.
        for (int i = 0; i < 10000; i++)
        {
            Transform transform = base.transform.FindChild("style/bagroot/group/type/" + (i + 1).ToString());
            if (transform == null)
            {
                break;
            }
            UserData.Get(transform.gameObject).obj = (BagGroupType)i;
        }
        m_BagGroupToggle.Init(delegate (GameObject go)
        {
            UserData component = go.GetComponent<UserData>();
            if (component == null)
            {
                return;
            }
            Action_BagGroupTypeChanged((BagGroupType)(int)component.obj);
        });
        SelectBagType(BagGroupType.Cloth);
    }

    private void InitStoreGroup()
    {
        // Only the first two children get a group type here: Cloth and Beauty, in that order.
        // Further children get no value from this loop.
        for (int i = 0; i < 10000; i++)
        {
            Transform transform = base.transform.FindChild("style/storeroot/group/type/" + (i + 1).ToString());
            if (transform == null)
            {
                break;
            }
            if (i == 0)
            {
                UserData.Get(transform.gameObject).obj = StoreGroupType.Cloth;
            }
            else if (i == 1)
            {
                UserData.Get(transform.gameObject).obj = StoreGroupType.Beauty;
            }
        }
        m_StoreGroupToggle.Init(delegate (GameObject go)
        {
            UserData component = go.GetComponent<UserData>();
            if (component == null)
            {
                return;
            }
            Action_StoreGroupTypeChanged((StoreGroupType)(int)component.obj);
        });
        SelectStoreType(StoreGroupType.Cloth);
    }

    private void InitQuickAttribute()
    {
        // Runs from Awake, so m_Attr exists before InitWidgets runs in Start.
        GameObject gameObject = NGUITools.AddChild(m_QuickAttrRoot, m_QuickAttrPrefab);
        m_Attr = gameObject.GetComponent<ItemQuickAttr>();
    }

    private void InitCart()
    {
        UIEventListener.Get(m_GradeAvatar).onClick = delegate (GameObject go)
        {
            Action_GradeAvatar();
        };
        // Both fields point at the same "count" object. The GameObject is used for showing and
        // hiding, and its label for the text.
        m_CartInfo.root = base.transform.FindChild("style/grade/save/count").gameObject;
        m_CartInfo.cartCount = base.transform.FindChild("style/grade/save/count").GetComponent<UILabel>();
        // Starts with an empty count, which hides the counter.
        SetCartCount(string.Empty);
    }

    public override void Close()
    {
        Action_Exit(true);
        base.Close();
    }

    /// <summary>
    /// An empty string hides the counter. Any other string, such as "3", is shown as given.
    /// </summary>
    public void SetCartCount(string strCount)
    {
        m_CartInfo.cartCount.text = strCount;
        m_CartInfo.root.SetActive(strCount != string.Empty);
    }

    public void SelectBagType(BagGroupType eType)
    {
        m_BagGroupToggle.ToggleButton((int)eType);
    }

    public void SelectStoreType(StoreGroupType eType)
    {
        // Only Cloth and Beauty have buttons. Any other value passes -1 to the toggle.
        int toggle = -1;
        if (eType == StoreGroupType.Cloth)
        {
            toggle = 0;
        }
        else if (eType == StoreGroupType.Beauty)
        {
            toggle = 1;
        }
        m_StoreGroupToggle.ToggleButton(toggle);
    }

    /// <summary>
    /// Shows the bag root for Bag and the store root for Store. Any other value hides both.
    /// </summary>
    public void SelectTopType(StylePanelTarget i)
    {
        m_BagRoot.SetActive(i == StylePanelTarget.Bag);
        m_StoreRoot.SetActive(i == StylePanelTarget.Store);
    }

    private void InitFunction()
    {
        UIEventListener.Get(m_Search).onClick = delegate (GameObject go)
        {
            if (null != Action_Search)
            {
                Action_Search();
            }
        };
        UIEventListener.Get(m_Restore).onClick = delegate (GameObject go)
        {
            if (null != Action_Restore)
            {
                Action_Restore();
            }
        };
        UIEventListener.Get(m_Revert).onClick = delegate (GameObject go)
        {
            if (null != Action_Revert)
            {
                Action_Revert();
            }
        };
    }

    /// <summary>
    /// Clears the text now, and SetHint writes desc after 0.2 seconds. If two calls come close
    /// together, both wait the same time, so the later call's text ends up shown.
    /// </summary>
    public void SetHintContent(string desc)
    {
        m_HintContent.text = string.Empty;
        StartCoroutine(SetHint(desc));
    }

    private IEnumerator SetHint(string desc)
    {
        yield return new WaitForSeconds(0.2f);
        m_HintContent.text = desc;
    }

    private void GotoStore(GameObject go)
    {
        Action_GotoStore();
    }

    private void GotoSetting(GameObject go)
    {
        Action_GotoSetting();
    }

    private void InitItems()
    {
        // Builds every bag row up front as a child of the list.
        for (int i = 0; i < ms_BagPoolsCount; i++)
        {
            ItemItem ii = CreateItem();
            m_Items.Add(ii.go, ii);
        }
        m_ItemsList.SortBasedOnScrollMovement();
        m_ItemsList.onInitializeItem = OnItemItem;
    }

    /// <summary>
    /// Called by the wrap list when it places a row at data index realIndex. The row's previous
    /// index is dropped from m_ItemsIndexs only if it still points to this row, so a row that has
    /// already taken that index keeps it. For example, if row A showed 3 and moves to 23, entry 3→A
    /// is removed, 23→A is added, and listeners get (23, 3).
    /// </summary>
    private void OnItemItem(GameObject go, int realIndex, int rowIndex)
    {
        if (null == go)
        {
            return;
        }
        int preIndex = -1;
        if (!m_Items.ContainsKey(go))
        {
            Debug.LogError("OnItemItem error!!");
        }
        else
        {
            preIndex = m_Items[go].index;
            if (preIndex != realIndex && m_ItemsIndexs.ContainsKey(preIndex) && m_ItemsIndexs[preIndex] == go)
            {
                m_ItemsIndexs.Remove(preIndex);
            }
        }
        m_ItemsIndexs[realIndex] = go;
        m_Items[go].index = realIndex;
        Action_ShowItemItem(realIndex, preIndex);
    }

    private ItemItem CreateItem()
    {
        GameObject parent = NGUITools.AddChild(m_ItemsList.gameObject, m_ItemPrefab);
        ItemItem ii = parent.GetComponent<ItemItem>();
        // The row root's UserData datas table is what a click passes to Action_ClickedBagItem. A
        // click with no UserData is ignored.
        ii.root.AddComponent<UserData>();
        UIEventListener.Get(ii.root).onClick = delegate (GameObject go)
        {
            UserData component = go.GetComponent<UserData>();
            if (component != null && Action_ClickedBagItem != null)
            {
                Action_ClickedBagItem(component.datas);
            }
        };
        // The op1 button's UserData obj is read as a ulong and passed to Action_ShowBagItemInfo.
        UIEventListener.Get(ii.op1.gameObject).onClick = delegate (GameObject go)
        {
            UserData component = go.GetComponent<UserData>();
            if (component != null && Action_ShowBagItemInfo != null)
            {
                Action_ShowBagItemInfo((ulong)component.obj);
            }
        };
        // The download icon passes its own UserData datas table to Action_HintDownLoadItem. It
        // returns early if the icon has no UserData.
        UIEventListener.Get(ii.downLoadIcon).onClick = delegate (GameObject go)
        {
            UserData component = go.GetComponent<UserData>();
            if (null == component)
            {
                return;
            }
            Action_HintDownLoadItem(component.datas);
        };
        return ii;
    }

    private void InitGoods()
    {
        for (int i = 0; i < ms_GoodsPoolsCount; i++)
        {
            GoodsItem gi = CreateGoods();
            m_Goods.Add(gi.root, gi);
        }
        m_GoodsList.SortBasedOnScrollMovement();
        m_GoodsList.onInitializeItem = OnGoodsItem;
    }

    /// <summary>
    /// Same index bookkeeping as OnItemItem, but for store rows and m_GoodsIndexs.
    /// </summary>
    private void OnGoodsItem(GameObject go, int realIndex, int rowIndex)
    {
        if (null == go)
        {
            return;
        }
        int preIndex = -1;
        if (!m_Goods.ContainsKey(go))
        {
            Debug.LogError("OnGoodsItem error!!");
        }
        else
        {
            preIndex = m_Goods[go].index;
            if (preIndex != realIndex && m_GoodsIndexs.ContainsKey(preIndex) && m_GoodsIndexs[preIndex] == go)
            {
                m_GoodsIndexs.Remove(preIndex);
            }
        }
        m_GoodsIndexs[realIndex] = go;
        m_Goods[go].index = realIndex;
        Action_ShowGoodsItem(realIndex, preIndex);
    }

    public override void SetGoods(GoodsItemVO vo)
    {
        // vo.index picks the row. Indices that are not mapped to a row are dropped silently.
        if (!m_GoodsIndexs.ContainsKey(vo.index))
        {
            return;
        }
        if (!m_Goods.ContainsKey(m_GoodsIndexs[vo.index]))
        {
            return;
        }
        GoodsItem gi = m_Goods[m_GoodsIndexs[vo.index]];
        gi.SetItem(vo);
    }

    public override void ResetGoods(int iCount, bool rePos)
    {
        m_GoodsList.ResetContent(iCount, rePos);
    }

    public override void SetTryOnGoods(int index, bool tryOn)
    {
        if (!m_GoodsIndexs.ContainsKey(index))
        {
            return;
        }
        if (!m_Goods.ContainsKey(m_GoodsIndexs[index]))
        {
            return;
        }
        GoodsItem gi = m_Goods[m_GoodsIndexs[index]];
        gi.TryOn(tryOn);
    }

    private GoodsItem CreateGoods()
    {
        GameObject parent = NGUITools.AddChild(m_GoodsList.gameObject, m_GoodsPrefab);
        GoodsItem gi = parent.GetComponent<GoodsItem>();
        // The row root and its buy button each get their own UserData. Their datas tables go to
        // Action_ClickedGoodsItem and Action_GoodsBuy respectively.
        gi.root.AddComponent<UserData>();
        UIEventListener.Get(gi.root).onClick = delegate (GameObject go)
        {
            UserData component = go.GetComponent<UserData>();
            if (component == null)
            {
                return;
            }
            Action_ClickedGoodsItem(component.datas);
        };
        gi.buy.gameObject.AddComponent<UserData>();
        UIEventListener.Get(gi.buy.gameObject).onClick = delegate (GameObject go)
        {
            UserData component = go.GetComponent<UserData>();
            if (component == null)
            {
                return;
            }
            Action_GoodsBuy(component.datas);
        };
        UIEventListener.Get(gi.downLoadIcon).onClick = delegate (GameObject go)
        {
            UserData component = go.GetComponent<UserData>();
            if (null == component)
            {
                return;
            }
            Action_HintDownLoadGoods(component.datas);
        };
        // Every goods row shares the panel's two light-effect corner objects.
        gi.lightEffectRange_LeftTop = m_lightEffectRange_LeftTop;
        gi.lightEffectRange_RightBottom = m_lightEffectRange_RightBottom;
        return gi;
    }

    /// <summary>
    /// Writes ownInfo to the row's info label. It does nothing if the index is not on screen.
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
        ItemItem ii = m_Items[m_ItemsIndexs[index]];
        ii.infoValue.text = ownInfo;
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
        ItemItem ii = m_Items[m_ItemsIndexs[vo.index]];
        ii.SetItem(vo);
    }

    public override void ResetItems(int iCount, bool bRePos)
    {
        m_ItemsList.ResetContent(iCount, bRePos);
    }

    /// <summary>
    /// Selection is applied only to a row now showing the index. An index that is off screen is
    /// skipped.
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
        ItemItem ii = m_Items[m_ItemsIndexs[index]];
        ii.Select(selected);
    }

    public override void SetTryOnItem(int index, bool tryOn)
    {
        if (!m_ItemsIndexs.ContainsKey(index))
        {
            return;
        }
        if (!m_Items.ContainsKey(m_ItemsIndexs[index]))
        {
            return;
        }
        ItemItem ii = m_Items[m_ItemsIndexs[index]];
        ii.TryOn(tryOn);
    }

    public void SetRevertable(bool revertAble)
    {
        // Passing false grays the revert button.
        UIGrayWidget.Get(m_Revert).Gray = !revertAble;
    }

    protected override void Awake()
    {
        base.Awake();
        InitQuickAttribute();
    }

    private void OnDestroy()
    {
        if (Action_Destroy != null)
        {
            Action_Destroy();
        }
    }

    private void Start()
    {
        InitWidgets();
    }

    protected override void OnEnable()
    {
        // Each enable starts a new refresh loop.
        StartCoroutine(RefreshItemQuantity(1f));
    }

    /// <summary>
    /// Waits dDelay seconds before the first call and between later calls, and loops without end.
    /// Unity stops the coroutine when the GameObject is deactivated.
    /// </summary>
    private IEnumerator RefreshItemQuantity(float dDelay)
    {
        while (true)
        {
            yield return new WaitForSeconds(dDelay);
            if (Action_RefreshTimeQuantity != null)
            {
                Action_RefreshTimeQuantity(this);
            }
        }
    }

    private void Update()
    {
    }

    /// <summary>
    /// Widgets of the cart counter. root and cartCount refer to the same "count" object.
    /// </summary>
    public class CartInfo
    {
        public GameObject root;

        public UILabel cartCount;
    }
}

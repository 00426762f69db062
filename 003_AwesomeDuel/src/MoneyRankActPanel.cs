/*
 * Shows one page of a spending leaderboard as four rank rows, each with a scrolling strip of
 * prizes. Awake wires the search, page, go, my-page and see-gift buttons, which change the page
 * index held by MoneyRankActProxy and call its page methods, and builds the four rows with six
 * prize cells each. SetRankInfo fills the header, and SetItemInfo fills the rows from a list of
 * ConsumeRankInfo, matching each absolute rank against RankMoneyListTable ranges. Each row's
 * UIWrapContentEx calls back into OnGoodsItem to draw one prize per cell; the index and vo fields
 * carry the current row between these calls.
 */
using System;
using System.Collections.Generic;
using RALSAVO;
using UnityEngine;

public class MoneyRankActPanel : BaseDialogPanel
{
    public GameObject m_Receive;
    public GameObject m_SeeGo;
    public GameObject m_Childroot;
    public GameObject m_SeeGift;

    public UILabel m_Title;
    public UILabel m_Number;
    public UILabel m_GetOverTime;
    public UILabel m_MyPos;
    /// <summary>
    /// Four rows, built in Awake in the child order of m_Childroot.
    /// </summary>
    List<MoneyRankActPanel.PosItem> m_Items = new List<MoneyRankActPanel.PosItem>();
    List<ItemBase> m_list;
    /// <summary>
    /// Set by SetItemInfo; the name-click handler reads it, so it must be filled before a name is
    /// clicked.
    /// </summary>
    List<ConsumeRankInfo> m_info;

    /// <summary>
    /// Static events shared by every panel instance; the handlers below invoke them directly, so a
    /// subscriber must be attached before these buttons are clicked.
    /// </summary>
    public static event System.Action<Vector3> Action_BegingInputSearch;
    public static event System.Action Action_SeeGift;
    int index;
    RankMoneyListTableVo vo;
    public UILabel page;
    public UILabel m_Input;
    public GameObject m_Up, m_Go, m_Down;
    void Start()
    {
    }
    protected override void Awake()
    {
        base.Awake();
        UIEventListener.Get(m_Input.gameObject).onClick = delegate(GameObject go)
        {
            // The input's position is passed in the panel's local space, so a listener can place
            // its search box relative to this panel.
            Vector3 vec = transform.InverseTransformPoint(go.transform.position);
            Action_BegingInputSearch(vec);
        };

        UIEventListener.Get(m_Up.gameObject).onClick = delegate(GameObject go)
        {
            // Page 1 is the floor and m_MaxIndex the ceiling; the proxy's index changes before
            // GoPage reads it.
            if (Singleton<MoneyRankActProxy>.instance.m_pageIndex == 1)
                return;
            Singleton<MoneyRankActProxy>.instance.m_pageIndex--;
            Singleton<MoneyRankActProxy>.instance.GoPage();
        };
        UIEventListener.Get(m_Down.gameObject).onClick = delegate(GameObject go)
        {
            if (Singleton<MoneyRankActProxy>.instance.m_pageIndex == Singleton<MoneyRankActProxy>.instance.m_MaxIndex)
                return;
            Singleton<MoneyRankActProxy>.instance.m_pageIndex++;
            Singleton<MoneyRankActProxy>.instance.GoPage();
        };
        UIEventListener.Get(m_Go.gameObject).onClick = delegate(GameObject go)
        {
            // Go re-requests the page index the proxy already holds.
            Singleton<MoneyRankActProxy>.instance.GoPage();
        };
        UIEventListener.Get(m_SeeGo.gameObject).onClick = delegate(GameObject go)
        {
            Singleton<MoneyRankActProxy>.instance.GoMyPage();
        };
        UIEventListener.Get(m_SeeGift.gameObject).onClick = delegate(GameObject go)
        {
            Action_SeeGift();
        };
        // Four rows, matching the four ranks per page used in SetItemInfo.
        for (int i = 0; i < 4; ++i)
        {
            MoneyRankActPanel.PosItem item = this.CreatePosItem(i);
            m_Items.Add(item);
        }
        // Shows the page index the proxy held when the panel woke.
        m_Input.text = Singleton<MoneyRankActProxy>.instance.m_pageIndex.ToString();
    }
    public void SetSearchID(string inedx)
    {
        m_Input.text = inedx;
    }
    MoneyRankActPanel.PosItem CreatePosItem(int index)
    {
        MoneyRankActPanel.PosItem posItem = new MoneyRankActPanel.PosItem();
        // Row i is the i-th child of m_Childroot, so the prefab needs at least four children.
        Transform trans = m_Childroot.transform.GetChild(index);

        posItem.index = index;
        posItem.root = trans.gameObject;
        posItem.RankIcon = trans.Find("RankIcon").GetComponent<UISprite>();
        posItem.RankNum = trans.Find("RankNum").GetComponent<UILabel>();
        posItem.Icom = trans.Find("Texture").GetComponent<UITexture>();
        posItem.name = trans.Find("name").GetComponent<UILabel>();
        posItem.LowPos = trans.Find("limit").GetComponent<UILabel>();
        posItem.PosMoney = trans.Find("pro").GetComponent<UILabel>();
        posItem.ChildItem = new List<MoneyRankActPanel.PosChildItem>();


        // posItem is captured with its index, so each row's name opens the profile of the m_info
        // entry at that row's position.
        UIEventListener.Get(posItem.name.gameObject).onClick = delegate(GameObject go)
        {
            SingletonMonoBehaviour<RoleManager>.instance.ShowSimplePlayerInfo(m_info[posItem.index].roleInfo.nRoleID,SourceChannel.ESrcChannel_ActivityRank); 
        };

        posItem.root.transform.Find("Scroll View/Grid").GetComponent<UIWrapContentEx>().SortBasedOnScrollMovement();
        // Every row's grid shares OnGoodsItem, which works out the row from the cell's parent.
        posItem.root.transform.Find("Scroll View/Grid").GetComponent<UIWrapContentEx>().onInitializeItem = OnGoodsItem;

        // Six cells per row are cached in ChildItem.
        for (int i = 0; i < 6; i++)
        {
            MoneyRankActPanel.PosChildItem item = this.CreateChildItem(posItem.root, i);
            posItem.ChildItem.Add(item);
        }
        return posItem;
    }

    MoneyRankActPanel.PosChildItem CreateChildItem(GameObject child, int index)
    {
        MoneyRankActPanel.PosChildItem posItem = new MoneyRankActPanel.PosChildItem();
        Transform trans = child.transform.Find("Scroll View/Grid").GetChild(index);

        posItem.Icom = trans.Find("iconsmall").GetComponent<UITexture>();
        posItem.num = trans.Find("num").GetComponent<UILabel>();
        return posItem;
    }
    /// <summary>
    /// A value type; copies share the same GameObject and component references, so setting them
    /// through any copy changes the same UI.
    /// </summary>
    struct PosItem
    {
        public int index;
        public GameObject root;
        public UISprite RankIcon;
        public UILabel RankNum;
        public UITexture Icom;
        public UILabel name;
        public UILabel PosMoney;
        public UILabel LowPos;
        public List<MoneyRankActPanel.PosChildItem> ChildItem;
    }

    struct PosChildItem
    {
        public UITexture Icom;
        public UILabel num;
    }
    void Update()
    {
    }

    /// <summary>
    /// Returns the first table entry whose StartPos to EndPos range contains index, inclusive at
    /// both ends, or null; with ranges 1-3 and 4-10, index 4 yields the second.
    /// </summary>
    RankMoneyListTableVo GetVo(int index)
    {
        foreach (RankMoneyListTableVo item in Singleton<RankMoneyListTable>.instance.datas)
        {
            if (item.EndPos >= index && item.StartPos <= index)
            {
                return item;
            }
        }
        return null;
    }
    public void SetRankInfo(string ttl,string MyNunber,string MyPost,string getTime,ActivityState state,string pro)
    {
        m_Title.text = ttl;
        m_Number.text = MyNunber;
        m_GetOverTime.text = getTime;
        m_MyPos.text = MyPost;
        // Exactly one of Receive and SeeGift ends up visible, and Receive only when the reward can
        // be taken.
        m_Receive.SetActive(false);
        m_SeeGift.SetActive(false);
        if (state == ActivityState.ACT_CAN_TAKE)
        {
            m_Receive.SetActive(true);
        }
        else
        {
            m_SeeGift.SetActive(true);
        }
        page.text = pro;
    }

    public void SetItemInfo(List<ConsumeRankInfo> info)
    {
        m_info = info;
        for (int j = 0; j < 4; j++)
        {
            // Absolute rank for row j: page 3, j = 2 gives (3-1)*4+1+2 = 11, while info[j] is
            // simply the j-th entry of the page.
            index = (Singleton<MoneyRankActProxy>.instance.m_pageIndex - 1) * 4 + 1 + j;
            vo = GetVo(index);
            // A rank with no table range hides the row even if info has an entry for it.
            if (vo != null)
            {

                if (info.Count <= j)
                {
                    m_Items[j].root.gameObject.SetActive(false);
                    continue;
                }
                NGUIUtil.SetRoleName(m_Items[j].name, info[j].roleInfo.nRoleID);
                // The shown amount is money plus score, e.g. 500 and 20 show 520.
                m_Items[j].PosMoney.text = (info[j].nConsumeMoney + info[j].nConsumeScore).ToString();
                NGUIUtil.SetRolePhotoIcon(m_Items[j].Icom, info[j].roleInfo.nRoleID);
                m_Items[j].LowPos.text = vo.LowestValue;
                // Ranks 1 to 3 use sprites level1 to level3; rank 4 and above show the number.
                if (index < 4)
                {
                    m_Items[j].RankNum.gameObject.SetActive(false);
                    m_Items[j].RankIcon.gameObject.SetActive(true);
                    m_Items[j].RankIcon.spriteName = "level" + index;
                }
                else
                {
                    m_Items[j].RankNum.gameObject.SetActive(true);
                    m_Items[j].RankIcon.gameObject.SetActive(false);
                    m_Items[j].RankNum.text = index.ToString();
                }
                // ResetContent calls OnGoodsItem, which sets the fields index and vo from the row
                // that owns the cell before drawing it.
                m_Items[j].root.transform.Find("Scroll View/Grid").GetComponent<UIWrapContentEx>().ResetContent(Singleton<ActProxy>.instance.GetPrizeCount(vo.PrizeList).Count, true);
                // Turning the row off and on runs OnDisable then OnEnable on its components.
                m_Items[j].root.gameObject.SetActive(false);
                m_Items[j].root.gameObject.SetActive(true);
            }
            else
            {
                m_Items[j].root.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Sets index and vo from the row whose grid holds the cell, so it draws that row's prizes
    /// into the cell it is given.
    /// </summary>
    void OnGoodsItem(GameObject go, int realIndex, int rowIndex)
    {
       
        for (int i = 0; i < m_Items.Count; i++)
        {
            if (go.transform.IsChildOf(m_Items[i].root.transform))
            {
                index = (Singleton<MoneyRankActProxy>.instance.m_pageIndex - 1) * 4 + 1 + i;
                vo = GetVo(index);
                break;
            }
        }
        // vo here is whatever the loop above or an earlier call left; a rank with no range draws
        // nothing.
        if(vo==null)
            return;
        // This is the same list whose Count sized the grid in SetItemInfo, so realIndex is checked
        // against it.
        List<RALSAVO.ItemBase> LIST = Singleton<ActProxy>.instance.GetPrizeCount(vo.PrizeList);
   
        if (realIndex < 0 || realIndex >= LIST.Count)
            return;
        SetChildItemInfo(go, LIST, realIndex);
      }


    void SetChildItemInfo(GameObject go, List<RALSAVO.ItemBase> LIST, int realIndex)
    {
        int x = realIndex;
        List<RALSAVO.ItemBase> list = LIST;;
        ItemData iteminfo = null;
        // An id with no item record leaves the cell as it was.
        iteminfo = Singleton<ItemReader>.instance.GetItem(((uint)list[x].nItemID));
        if (iteminfo == null)
            return;
        // Counted, triggered, and day, week or month timed items get an "x" before the quantity
        // text; other kinds show it bare.
        if (iteminfo.useMeans == GoodsUseMeans.EnmUseMeans_Count ||  
            iteminfo.useMeans == GoodsUseMeans.EnmUseMeans_Trigger ||
            iteminfo.useMeans == GoodsUseMeans.EnmUseMeans_DayTimeProps ||
            iteminfo.useMeans == GoodsUseMeans.EnmUseMeans_WeekTimeProps ||
            iteminfo.useMeans == GoodsUseMeans.EnmUseMeans_MouthTimeProps )
            go.transform.Find("num").GetComponent<UILabel>().text = "x" + ItemProxy.GetItemQuantityDesc(Convert.ToUInt32(list[x].nItemID), (int)list[x].nQuantity);
        else
            go.transform.Find("num").GetComponent<UILabel>().text = ItemProxy.GetItemQuantityDesc(Convert.ToUInt32(list[x].nItemID), (int)list[x].nQuantity);
        string lPath = StoreProxy.GetItemIconPath(iteminfo);
        UITexture Icon = go.transform.Find("iconsmall").GetComponent<UITexture>();
        // ItemTipsBridge marks an icon that was already set up, so the collider, tip bridge and
        // drag forwarder are added only once per recycled cell.
        if (Icon.gameObject.GetComponent<ItemTipsBridge>() == null)
        {
            // The collider is sized to the texture so taps on the icon reach the tip component,
            // and UIDragScrollView passes drags on to the scroll view.
            Icon.gameObject.AddComponent<BoxCollider>().size = new Vector3(Icon.width, Icon.height, 1);
            Icon.gameObject.AddComponent<ItemTipsBridge>().m_AvatarView = true;
            Icon.gameObject.AddComponent<UIDragScrollView>();
            Icon.gameObject.GetComponent<ItemTipsBridge>().m_RegardObject = Icon.gameObject;
        }
        // Written on every draw, so a recycled cell carries the id of its current prize.
        UserData.Get(Icon.gameObject.GetComponent<ItemTipsBridge>().gameObject).obj = Convert.ToUInt32(list[x].nItemID);
		NGUIUtil.SetUITexturePath(Icon, lPath);
	}
}

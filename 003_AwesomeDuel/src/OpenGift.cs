/*
 * Shows the opening-event reward panel: two tabs, a buy button, summary counters and a scrolling
 * list of reward rows. The selected tab is stored in OpenGiftProxy.CurInfoTable. ChangeType writes
 * the clicked tab's object name there and calls the proxy's InitView, and InitConcent,
 * SetRightToggle and initview all branch on whether that value is "openbtn". Each row object is
 * named with its index into _Curtinfo, and SetGoodsInfo and BtnClisck read that name back, so
 * initview must assign the list before rows are drawn.
 */
using UnityEngine;
using RALSAVO;
using System.Collections.Generic;
using alvatro;


/// <summary>
/// 开服活动
/// </summary>
public class OpenGift : BaseDialogPanel
{

    /// <summary>
    /// Template for one reward row; Awake hides it and initview clones it into the scroll view's
    /// Grid.
    /// </summary>
    private GameObject item;
    private GameObject scrollview;
    public UITexture logo;

	public UITexture iconMoney;

    public UILabel desc;

    public static event System.Action<int> Action_OpenGiftRecrive;
    public static event System.Action Action_OpenBuyGift;

    public UIWrapContentEx m_activesList;

    /// <summary>
    /// The entries being shown: a row named "2" displays _Curtinfo[2]. initview compares this by
    /// reference, so a new list instance counts as a change even if its contents are the same.
    /// </summary>
    public List<ActivityAllInfo> _Curtinfo;

    UIButton BuyBtn;
    SimpleToggle   m_TabToggle;

    UILabel buyNum;
    UILabel buyttl;
    UILabel fandesc;
    UILabel fandesc1;
    int PersonNum;
    int BuyTime;

    /// <summary>
    /// Counters copied in InitConcent. AllReceive and BAllReceive are received-plus-unreceived
    /// totals for the counters under panel/188 and panel/189.
    /// </summary>
    uint ReceiveNum;
    uint UnReceive;
    uint AllReceive;
    uint BAllReceive;
    /// <summary>
    /// Widgets are found by fixed child paths, so if a node is renamed, Find returns null and the
    /// chained call throws. Both tab buttons share ChangeType, which tells them apart only by
    /// object name.
    /// </summary>
    protected override void Awake()
    {
        base.Awake();

        item = transform.Find("panel/item").gameObject;
        item.SetActive(false);
        buyNum = transform.Find("panel/buybg/num").GetComponent<UILabel>();
        BuyBtn = transform.Find("panel/buybtn").GetComponent<UIButton>();
        buyttl = transform.Find("panel/ttl").GetComponent<UILabel>();
        fandesc = transform.Find("panel/188/desc").GetComponent<UILabel>();
        fandesc1 = transform.Find("panel/189/desc").GetComponent<UILabel>();
        scrollview = transform.Find("panel/Scroll View").gameObject;
        m_TabToggle = transform.Find("panel/tab").GetComponent<SimpleToggle>();
        

         UIEventListener.Get(transform.Find("panel/buybtn").gameObject).onClick = BuyClick;
         UIEventListener.Get(transform.Find("panel/tab/allbtn").gameObject).onClick = ChangeType;
         UIEventListener.Get(transform.Find("panel/tab/openbtn").gameObject).onClick = ChangeType;
         NGUIUtil.SetUITexturePath(iconMoney, Singleton<ItemProxy>.instance.GetItemIconByItemID(ItemQuick.money));
    }


    protected override void OnEnable()
    {
        SetRightToggle();
    }

    /// <summary>
    /// The receive button sits directly under its row, so the parent's name is the data index: a
    /// click in row "1" raises Action_OpenGiftRecrive with _Curtinfo[1].ActInfo.ID.
    /// </summary>
    private void BtnClisck(UnityEngine.GameObject go)
    {

        if (Singleton<OpenGiftProxy>.instance.CurInfoTable == "openbtn")
        {
            Action_OpenGiftRecrive(this._Curtinfo[System.Convert.ToInt32(go.transform.parent.name)].ActInfo.ID);
        }
        else
        {
            Action_OpenGiftRecrive(this._Curtinfo[System.Convert.ToInt32(go.transform.parent.name)].ActInfo.ID);
        }

    }

    private void BuyClick(UnityEngine.GameObject go)
    {
        Action_OpenBuyGift();
    }

    /// <summary>
    /// go.name is the tab button's name ("allbtn" or "openbtn"); every other method treats any
    /// value other than "openbtn" as the all tab.
    /// </summary>
    void ChangeType(GameObject go)
    {
        Singleton<OpenGiftProxy>.instance.CurInfoTable = go.name; 
        Singleton<OpenGiftProxy>.instance.InitView(); 
    }
   /// <summary>
   /// A nonzero buytime marks the gift as bought and disables the buy button. For example,
   /// uReceiveNum 3 and uUnReceive 2 show "x5" under panel/188; the uint sums wrap on overflow in
   /// the default unchecked context.
   /// </summary>
   public void InitConcent(int personNum, int buytime, uint uReceiveNum, uint uUnReceive, uint uBReceiveNum, uint uBUnReceive)
    {
         PersonNum = personNum;
         BuyTime = buytime;
         if (BuyTime != 0)
         {
             BuyBtn.transform.Find("Label").GetComponent<UILabel>().text = Singleton<StringTableReader>.instance.GetItem("HasBuy");
             BuyBtn.isEnabled = false;
         }
         else
         {
             BuyBtn.transform.Find("Label").GetComponent<UILabel>().text = Singleton<StringTableReader>.instance.GetItem("Opengift_desc2");
         }
        ReceiveNum = uReceiveNum;
        UnReceive = uUnReceive;
        AllReceive = uReceiveNum + uUnReceive;
        BAllReceive = uBReceiveNum + uBUnReceive;
        buyNum.text = PersonNum.ToString();
        fandesc.text = "x" + AllReceive;
        fandesc1.text = "x" + BAllReceive;
        if (Singleton<OpenGiftProxy>.instance.CurInfoTable == "openbtn")
        {
            NGUIUtil.SetUITexturePath(transform.Find("panel/188").GetComponent<UITexture>(), Singleton<ItemProxy>.instance.GetItemIconByItemID(ItemQuick.money));
            // The format receives, in order: {0} received, {1} second received, {2} unreceived,
            // {3} second unreceived.
            buyttl.text = string.Format(Singleton<StringTableReader>.instance.GetItem("Opengift_desc1"), ReceiveNum, uBReceiveNum, UnReceive, uBUnReceive);
            desc.text = Singleton<StringTableReader>.instance.GetItem("Opengift_descopen");
            // The buy button is visible only on the open tab.
            transform.Find("panel/buybtn").gameObject.SetActive(true);
        }
        else
        {
            desc.text = Singleton<StringTableReader>.instance.GetItem("Opengift_descall");
            NGUIUtil.SetUITexturePath(transform.Find("panel/188").GetComponent<UITexture>(), Singleton<ItemProxy>.instance.GetItemIconByItemID(ItemQuick.gcoin));
             buyttl.text = string.Format(Singleton<StringTableReader>.instance.GetItem("Opengift_alldesc1"), ReceiveNum, uBReceiveNum, UnReceive, uBUnReceive);
             transform.Find("panel/buybtn").gameObject.SetActive(false);
        }

        NGUIUtil.SetUITexturePath(transform.Find("panel/189").GetComponent<UITexture>(), Singleton<ItemProxy>.instance.GetItemIconByItemID(ItemQuick.score));
        
    }

   /// <summary>
   /// Toggle index 0 means "openbtn"; index 1 covers every other value, including null.
   /// </summary>
   public void SetRightToggle()
    {
        if(Singleton<OpenGiftProxy>.instance.CurInfoTable == "openbtn")
        {
            m_TabToggle.ToggleButton(0);
        }
        else
        {
            m_TabToggle.ToggleButton(1); 
        }
    }


    /// <summary>
    /// Creates the row pool on the first call and refreshes it on later calls. At most three row
    /// objects, named "0" to "2", are created, and the wrap list is told the full count so it
    /// recycles them: 10 entries use 3 rows, 2 entries use 2. A later call with another list
    /// instance re-syncs the tab and resets the wrap list before the visible rows are redrawn.
    /// </summary>
    public void initview(List<ActivityAllInfo> info)
    {
        if (_Curtinfo != info)
        {
            SetRightToggle();
        }
         UISetUITexturePath.Get(logo.gameObject).SetPath("Icon/activity/" + 8 + "logo", true);
        int num = scrollview.transform.Find("Grid").childCount;
        int listCount = 3;
        if (listCount > info.Count)
        {
            listCount = info.Count;
        }
        if (num == 0)
        {
            _Curtinfo = info;
            for (int i = 0; i < listCount; i++)
            {
                GameObject goObj = NGUITools.AddChild(scrollview.transform.Find("Grid").gameObject, item);
                goObj.SetActive(true);
                goObj.name = i.ToString();
                UIEventListener.Get(goObj.transform.Find("receive").gameObject).onClick = BtnClisck;
            }
            m_activesList.SortBasedOnScrollMovement();
            m_activesList.onInitializeItem = OnGoodsItem;
            m_activesList.ResetContent(info.Count, true);//集合可能会被重置
        }
        else
        {
            
            if (_Curtinfo != info)
            {
                _Curtinfo = info;
                m_activesList.ResetContent(info.Count, true);
            }
            for (int i = 0; i < num; i++)
            {
                GameObject obj = scrollview.transform.Find("Grid").GetChild(i).gameObject;
                // Rows named past the end of the current list keep their old content.
                if (System.Convert.ToInt32(obj.name) >= _Curtinfo.Count)
                {
                    continue;
                }
                SetGoodsInfo(obj);
            }
        }
    }
    /// <summary>
    /// realIndex is the data index; renaming the row to it keeps the name-as-index rule that
    /// SetGoodsInfo and BtnClisck rely on.
    /// </summary>
    void OnGoodsItem(GameObject go, int realIndex, int rowIndex)
    {
        DebugerLog.Log(realIndex + "---" + rowIndex);
        // Skips indices outside the list.
        if (realIndex < 0 || realIndex >= this._Curtinfo.Count)
        {
            return;
        }
        go.name = realIndex.ToString();
        SetGoodsInfo(go);
    }

    /// <summary>
    /// Rows are recycled, so the receive sprite and label style 1 are reset first. Then state get
    /// shows a claimed label with the sprite hidden, did shows a lacking label, and complete
    /// restores style 0 and enables the button. Any other state keeps the reset look and leaves the
    /// button's enabled flag unchanged.
    /// </summary>
    public void SetGoodsInfo(GameObject go)
    {
        go.transform.Find("receive").GetComponent<UISprite>().enabled = true;
        UILabelStyles.CopyStyleToLabel(go.transform.Find("receive/receive").GetComponent<UILabel>(), go.transform.Find("receive/receive").GetComponent<UILabelStyles>().styles[1]);
        if (_Curtinfo[System.Convert.ToInt32(go.name)].ActInfo.State == ActivityState.EnActivityState_get)
        {
            go.transform.Find("receive").GetComponent<UIButton>().isEnabled = false;
            go.transform.Find("receive").GetComponent<UISprite>().enabled = false;
            go.transform.Find("receive/receive").GetComponent<UILabel>().text = Singleton<StringTableReader>.instance.GetItem("HasGetPrize"); ;
        }
        else if (_Curtinfo[System.Convert.ToInt32(go.name)].ActInfo.State == ActivityState.EnActivityState_did)
        {
            go.transform.Find("receive").GetComponent<UIButton>().isEnabled = false;
            go.transform.Find("receive/receive").GetComponent<UILabel>().text = Singleton<StringTableReader>.instance.GetItem("lack_of"); ;
        }
        else if (_Curtinfo[System.Convert.ToInt32(go.name)].ActInfo.State == ActivityState.EnActivityState_complete)

        {
            UILabelStyles.CopyStyleToLabel(go.transform.Find("receive/receive").GetComponent<UILabel>(), go.transform.Find("receive/receive").GetComponent<UILabelStyles>().styles[0]);
            go.transform.Find("receive").GetComponent<UIButton>().isEnabled = true;
            go.transform.Find("receive/receive").GetComponent<UILabel>().text = Singleton<StringTableReader>.instance.GetItem("GetPrize"); 
        }



        // Prize slots are children named "1" to "4", and slot n shows PrizeList[n-1]. With two
        // prizes, slots 3 and 4 are hidden; prizes past the fourth are not shown.
        for (int n = 1; n <= 4; n++)
        {
            GameObject award = go.transform.Find(n.ToString()).gameObject;
            if (n <= _Curtinfo[System.Convert.ToInt32(go.name)].act.PrizeList.Count)
            {
                award.transform.Find("num").GetComponent<UILabel>().text = "x" + _Curtinfo[System.Convert.ToInt32(go.name)].act.PrizeList[n - 1].nQuantity;
               

                ItemData kTarget = Singleton<ItemReader>.instance.GetItem(System.Convert.ToUInt32(_Curtinfo[System.Convert.ToInt32(go.name)].act.PrizeList[n - 1].nItemID));

                // For an unknown item ID, the quantity is already written, but the slot's icon,
                // tooltip data and active state are left as they were.
                if (null == kTarget)
                {
                    continue;
                }
                string icon = StoreProxy.GetItemIconPath(kTarget);
                // Added once per slot: a BoxCollider sized to the texture so the slot can be
                // clicked, a tooltip bridge pointing at the slot, and a UIDragScrollView so
                // dragging on an icon still scrolls the list.
                if (award.transform.gameObject.GetComponent<ItemTipsBridge>() == null)
                {
                    award.transform.gameObject.AddComponent<BoxCollider>().size = new Vector3(award.transform.GetComponent<UITexture>().width, award.transform.GetComponent<UITexture>().height, 1);
                    award.transform.gameObject.AddComponent<ItemTipsBridge>().m_AvatarView = true;
                    award.transform.gameObject.AddComponent<UIDragScrollView>();
                    award.transform.gameObject.GetComponent<ItemTipsBridge>().m_RegardObject = award.transform.gameObject;
                }
                // Stored on every redraw, since a recycled slot may now show a different prize.
                UserData.Get(award.transform.gameObject.GetComponent<ItemTipsBridge>().gameObject).obj = System.Convert.ToUInt32(_Curtinfo[System.Convert.ToInt32(go.name)].act.PrizeList[n - 1].nItemID);
                NGUIUtil.SetUITexturePath(award.transform.GetComponent<UITexture>(), icon);
                award.SetActive(true);
            }
            else
            {
                award.SetActive(false);
            }
        }

        go.transform.Find("desc").GetComponent<UILabel>().text = _Curtinfo[System.Convert.ToInt32(go.name)].act.SubTypeDesc;


    }
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}

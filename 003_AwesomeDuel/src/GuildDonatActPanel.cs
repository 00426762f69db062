/*
 * Runs a dialog that ranks guilds in a donation activity and lets the player's guild claim its
 * reward. initview stores the activity list, frame info and guild ranking, sets whether Receive is
 * enabled, and resizes the outer wrap list. Each outer row is filled through OnGoodsItem and
 * SetGoodsInfo, which then reset that row's inner prize list. Prize cells are filled through
 * ItemOnGoodsItem and ItemSetGoodsInfo, which find their row by parsing the name of the cell's
 * great-grandparent. GetPrizeCount filters prizes by the player's gender and sorts them, so both
 * prize callbacks see the same index order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using RALSAVO;
using alvatro;

public class GuildDonatActPanel : BaseDialogPanel
{

    GameObject scrollview;
    public UIWrapContentEx    m_activesList;   
    public GameObject Rechange;
    public GameObject Recommended;
    public GameObject Receive;
    public UILabel lblGetEnd;
    public UILabel lblActEnd;
    public UILabel lblPrizeEnd;
    public UILabel lblLimitTime;
    public UILabel ttl;
    public UILabel concent;
    public UITexture logo;
    public UILabel title;
    public UILabel m_MyDonate;
    List<ActivityInfo> actsubinfo;
    ActivityFrameInfo m_frameinfo;
    List<GuildInfo> m_guildInfo;
    protected override void Awake()
    {
        base.Awake();
        scrollview = transform.Find("panel/Scroll View").gameObject;
        // The first five rows under Grid are named "0" to "4". These names are the row indexes
        // that prize cells read back through parent.parent.parent, and each prize wrap list is
        // wired to ItemOnGoodsItem.
        for (int i=0;i<5;i++)
        {
            GameObject go = scrollview.transform.Find("Grid").GetChild(i).gameObject;
            go.name = i.ToString();

            go.transform.Find("Scroll View/Grid").GetComponent<UIWrapContentEx>().SortBasedOnScrollMovement();
            go.transform.Find("Scroll View/Grid").GetComponent<UIWrapContentEx>().onInitializeItem = new UIWrapContentEx.OnInitializeItem(ItemOnGoodsItem);
            UIEventListener.Get(go.transform.Find("receive").gameObject).onClick = BtnClick;
            
            
        }
        UIEventListener.Get(Receive).onClick = (GameObject go) =>
		{

            StartCoroutine(GetGuildActInfoReq(GetReceive()));
        };
        m_activesList.SortBasedOnScrollMovement();
        m_activesList.onInitializeItem = new UIWrapContentEx.OnInitializeItem(OnGoodsItem);
    }

    private void BtnClick(GameObject go)
    {
       
    }



    /// <summary>
    /// Sends the guild activity request for the player's own guild and waits on the shared
    /// CoroutineProvider. Only when there is no transport error and nErrorCode is 0 is Receive
    /// disabled and the prize list shown through LuckyDrawMngProxy. myGuildInfo is dereferenced
    /// here, and Receive is only enabled when GetReceive finds that guild.
    /// </summary>
    public IEnumerator GetGuildActInfoReq(int index)
    {
                //触发请求
                WaitForResp<ACSGetGuildActInfoReq, ACSGetGuildActInfoResp> net = new WaitForResp<ACSGetGuildActInfoReq, ACSGetGuildActInfoResp>(
                    new ACSGetGuildActInfoReq()
                    {  
                        guildActType  =(GuildActType)2,
                        guildID =(int)Singleton<GuildProxy>.instance.myGuildInfo.guildID

                    });
                yield return SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(net);
                if (net.error == null&& net.resp.nErrorCode == 0)
                {
                    Receive.gameObject.GetComponent<UIButton>().isEnabled = false;
                 
                    SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(Singleton<LuckyDrawMngProxy>.instance.ShowRewardView(net.resp.arrPrizeList ));
        }
    
    }
    public void initview(List<RALSAVO.ActivityInfo> info, ActivityFrameInfo frameinfo, List<ActVo > list, List<GuildInfo> guildInfo, bool Isreceive, bool isReset=true)
    {
        actsubinfo = info;
        m_frameinfo = frameinfo;
        // m_guildInfo must be set before GetReceive runs below, because GetReceive searches this
        // list.
        m_guildInfo = guildInfo;
        Recommended.GetComponent<UIToggle>().value = true;

        // Receive is enabled only when three things hold: the player's guild is in the ranking,
        // server time is past the frame's EndTime, and Isreceive is false. For example, with
        // EndTime 1000, server time 1001, the guild at row 2 and Isreceive false, it is enabled.
        // If server time is exactly 1000, it stays disabled.
        if (GetReceive() != -1 && (Singleton<TimeManager>.instance.GetServerSeconds()> frameinfo.EndTime) && !Isreceive)
        {
            Receive.gameObject.GetComponent<UIButton>().isEnabled = true;
        }
        else
        {
            Receive.gameObject.GetComponent<UIButton>().isEnabled = false;
        }
        // Sizes the outer list to one row per guild; the wrap list then calls OnGoodsItem for each
        // row it shows.
        m_activesList.ResetContent(guildInfo.Count, isReset);
    }

    public void SetActInfo(int  endTime, int GetTime,  string ttl, string concent, string stitle)
    {

        this.ttl.text = ttl;
        // endTime goes to lblGetEnd and GetTime to lblActEnd. PrizeTime comes from m_frameinfo, so
        // initview must have run first.
        lblGetEnd.text = DateTimeUtils.TimeFormat(endTime, "yyyy-MM-dd HH:mm:ss");
        lblActEnd.text = DateTimeUtils.TimeFormat(GetTime, "yyyy-MM-dd HH:mm:ss");
        lblPrizeEnd.text = DateTimeUtils.TimeFormat(m_frameinfo.PrizeTime, "yyyy-MM-dd HH:mm:ss");
        this.concent.text = concent;
        title.text = stitle;

    }

    public void SetActSelfDonate(string donate)
    {
       
        m_MyDonate.text = donate;

    }



    void OnGoodsItem(GameObject go, int realIndex, int rowIndex)
    {
        if (actsubinfo == null)
        {
            return;
        }
        // The wrap list can ask for indexes outside the data, so rows outside m_guildInfo are left
        // untouched.
        if (realIndex < 0 || realIndex >= m_guildInfo.Count)
        {
            return;
        }

        // The row's name carries its data index, which SetGoodsInfo parses and the row's prize
        // cells read back.
        go.name = realIndex.ToString();
        SetGoodsInfo(go);
    }

    public void SetGoodsInfo(GameObject go)
    {
        int index = Convert.ToInt32(go.name);
        go.transform.Find("pro").GetComponent<UILabel>().text = m_guildInfo[index].totalWealth.ToString();
        go.transform.Find("receive/receive").GetComponent<UILabel>().text = m_guildInfo[index].guildName;
        SetGuildIcon((int)m_guildInfo[index].guildMedal, go.transform.Find("Texture").gameObject);
  
        // actsubinfo is indexed with the same row index as m_guildInfo, so it needs at least as
        // many entries. The prize count is taken after gender filtering.
        int showPrizeCount = GetPrizeCount(Singleton<ActConfigTable>.instance.GetItem((uint)actsubinfo[index].ID).PrizeList).Count;
        int rank = (index + 1);

                // The top three rows show the sprites "level1" to "level3" and clear the number
                // label. From the fourth row on, the label shows the rank, for example index 4
                // shows "5".
                if(index<3)
                {
                    go.transform.Find("RankIcon").gameObject.SetActive(true);
                    go.transform.Find("RankIcon").GetComponent<UISprite>().spriteName = "level"+rank;
                    go.transform.Find("RankNum").GetComponent<UILabel>().text =string.Empty;
                 }else
                 {
                    go.transform.Find("RankIcon").gameObject.SetActive(false);
                    go.transform.Find("RankNum").GetComponent<UILabel>().text = rank.ToString();
                 }

                //显示奖励
                go.transform.Find("Scroll View/Grid").GetComponent<UIWrapContentEx>().ResetContent(showPrizeCount, true);


    }

    /// <summary>
    /// Linear search that returns the row of the first guild whose guildID matches the player's
    /// guild. It returns -1 when the player has no guild or the guild is not ranked.
    /// </summary>
    int GetReceive()
    {
        if (Singleton<GuildProxy>.instance.myGuildInfo == null) return -1;
        for (int i=0;i< m_guildInfo.Count;i++)
        {
            if(Singleton<GuildProxy>.instance.myGuildInfo.guildID ==m_guildInfo[i].guildID)
            {
                return i ;
            }
        }
        return -1;
    }

    public void SetGuildIcon(int index, GameObject go)
    {
        // The medal value becomes the texture file name under Icon/guild/.
        UISetUITexturePath.Get(go).SetPath("Icon/guild/" + index.ToString());
    }

    #region （明细）
    private void ItemOnGoodsItem(GameObject go, int realIndex, int rowIndex)
    {
        if (actsubinfo == null)
        {
            return;
        }
        DebugerLog.Log(realIndex + "---" + rowIndex);
        // The path goes cell, then Grid, then Scroll View, then row; the row's name is its index
        // into actsubinfo.
        int index = Convert.ToInt32(go.transform.parent.parent.parent.name);
        ActVo duihuanActVo = Singleton<ActConfigTable>.instance.GetItem((uint)actsubinfo[index].ID); //兑换活动的数据


        if (duihuanActVo == null)
        {
            return;
        }
        // The bound check uses the same filtered and sorted list that ItemSetGoodsInfo indexes
        // into.
        if (realIndex < 0 || realIndex >= GetPrizeCount(duihuanActVo.PrizeList).Count)
        {
            return;
        }
        go.name = realIndex.ToString();
        ItemSetGoodsInfo(go);
    }
    //计算显示部分奖励个数
    List<ItemBase> GetPrizeCount(List<ItemBase> PrizeList)
    {
        // Items unknown to ItemReader are skipped. When RoleGender is 1, items with Gender 2 are
        // dropped; otherwise items with Gender 1 are dropped. A chip is judged by the gender of
        // the item it converts to, not its own.
        List<ItemBase> temp = new List<ItemBase>();
        foreach (var member  in PrizeList)
        {
            ItemData itemData = Singleton<ItemReader>.instance.GetItem((uint)member.nItemID);
            if (itemData==null)
            {
                continue;
            }
            if(itemData.isChip)
            {
                if (SingletonMonoBehaviour<RoleManager>.instance.RoleGender == 1)
                {

                    if (Singleton<ItemReader>.instance.GetItem(Singleton<ItemReader>.instance.GetChipToItem(itemData.Id)).Gender != 2)
                    {
                        temp.Add(member);
                    }

                }
                else
                {
                    if (Singleton<ItemReader>.instance.GetItem(Singleton<ItemReader>.instance.GetChipToItem(itemData.Id)).Gender != 1)
                    {
                        temp.Add(member);
                    }

                }
                continue;
            }
            if (SingletonMonoBehaviour<RoleManager>.instance.RoleGender == 1)
            {
                if (itemData.Gender != 2)
                {
                    temp.Add(member);
                }
                
            }
            else
            {
                if (itemData.Gender != 1)
                {
                    temp.Add(member);
                }
                
            }

            
        }
        // Sorts ascending by nItemID so each call returns the same order for the same input.
        temp.Sort(Compare_Member);
        return temp;
    }
    private int Compare_Member(ItemBase a, ItemBase b)
    {
        if (a.nItemID > b.nItemID)
        {
            return 1;
        }
        else if (a.nItemID < b.nItemID)
        {
            return -1;
        }
        else
        {
            return 0;
        }
    }
    private void ItemSetGoodsInfo(GameObject go)
    {
        GameObject tmpgo = go;
        int index = Convert.ToInt32(go.name);
        int exindex = Convert.ToInt32(go.transform.parent.parent.parent.name);

        // The filtered list is rebuilt here so that index matches the one checked in
        // ItemOnGoodsItem.
        List<ItemBase> list = GetPrizeCount(Singleton<ActConfigTable>.instance.GetItem((uint)actsubinfo[exindex].ID).PrizeList);
        ItemData duihuanitem = Singleton<ItemReader>.instance.GetItem((uint)list[index].nItemID);
        // Count, trigger and day, week or month timed items get an "x" prefix on their quantity
        // text.
        if (duihuanitem.useMeans == GoodsUseMeans.EnmUseMeans_Count || duihuanitem.useMeans == GoodsUseMeans.EnmUseMeans_Trigger ||
             duihuanitem.useMeans == GoodsUseMeans.EnmUseMeans_DayTimeProps || duihuanitem.useMeans == GoodsUseMeans.EnmUseMeans_WeekTimeProps ||
             duihuanitem.useMeans == GoodsUseMeans.EnmUseMeans_MouthTimeProps)
        {
            tmpgo.transform.Find("num").GetComponent<UILabel>().text = "x" + ItemProxy.GetItemQuantityDesc(Convert.ToUInt32(list[index].nItemID), (int)list[index].nQuantity);
        }
        else
        {
            tmpgo.transform.Find("num").GetComponent<UILabel>().text = ItemProxy.GetItemQuantityDesc(Convert.ToUInt32(list[index].nItemID), (int)list[index].nQuantity);
        }

        if (duihuanitem == null)
        {
            return;
        }
        string iconPath = StoreProxy.GetItemIconPath(duihuanitem);
        // Cells are reused as the list scrolls, so the presence of ItemTipsBridge marks a cell
        // that already has its collider, tips bridge and drag-scroll. The collider is sized to the
        // icon texture.
        if (tmpgo.transform.Find("iconsmall").gameObject.GetComponent<ItemTipsBridge>() == null)
        {
            tmpgo.transform.Find("iconsmall").gameObject.AddComponent<BoxCollider>().size = new Vector3(tmpgo.transform.Find("iconsmall").GetComponent<UITexture>().width, tmpgo.transform.Find("iconsmall").GetComponent<UITexture>().height, 1);
            tmpgo.transform.Find("iconsmall").gameObject.AddComponent<ItemTipsBridge>().m_AvatarView = true;
            tmpgo.transform.Find("iconsmall").gameObject.AddComponent<UIDragScrollView>();
            tmpgo.transform.Find("iconsmall").gameObject.GetComponent<ItemTipsBridge>().m_RegardObject = tmpgo.transform.Find("iconsmall").gameObject;

        }
        // Stores the item id on the icon object, next to the tips bridge that points at it.
        UserData.Get(tmpgo.transform.Find("iconsmall").gameObject.GetComponent<ItemTipsBridge>().gameObject).obj = Convert.ToUInt32(list[index].nItemID);
        NGUIUtil.SetUITexturePath(tmpgo.transform.Find("iconsmall").GetComponent<UITexture>(), iconPath);

        // Turning the cell off and on again fires its OnDisable and OnEnable handlers.
        tmpgo.SetActive(false);
        tmpgo.SetActive(true);


    }
    #endregion
    // Use this for initialization
    void Start () {
		
	}
	// Update is called once per frame
	void Update () {
		
	}
}

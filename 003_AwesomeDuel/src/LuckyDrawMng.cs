/*
 * Shows a draw panel with single and ten-pull buttons for two tiers: a coin tier tied to ticket
 * item 203 and an advanced tier tied to ticket item 204. Button clicks become Action_LuckyBuy
 * events for a listener to act on. InitView stores the four display amounts and fills the ticket
 * counts and default icons, and SetViewInfo hands over the shared state list; until that list
 * arrives, Update does nothing. After that, Update redraws every frame through SetHighInfo,
 * SetLowInfo and the ten-pull labels, choosing between the ticket icon and currency icons 184 or
 * 189 from the item counts and from how the list's timestamps compare with server seconds. OnClick
 * reads the same list and counts to choose the flag it sends.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;

/// <summary>
/// 特戒单抽
/// </summary>

public class LuckyDrawMng : BaseDialogPanel
{
    /// <summary>
    /// Preview nodes under root/bg; clicking them opens the reward view on tab 0 or 1 and never
    /// raises a draw event.
    /// </summary>
    GameObject generalpreview;
    GameObject upstagepreview;
    /// <summary>
    /// The second argument is 1 only when the tier has enough ticket items (at least one for a
    /// single pull, at least ten for a ten-pull) and, for a single pull whose list flag is
    /// positive, the timer has not yet run out; otherwise it is 0.
    /// </summary>
    public static event Action<RALSAVO.SpecialActType, int> Action_LuckyBuy;

    /// <summary>
    /// Ticket-count displays; gener is hidden in InitView, but its label and icon are still filled.
    /// </summary>
    GameObject gener;
    GameObject up;
    public GameObject generone;
    public GameObject generten;
    public GameObject upone;
    public GameObject upten;
    public  GameObject GodPavilion;
    /// <summary>
    /// Icon slots that Update switches each frame between ticket artwork and currency artwork.
    /// </summary>
    public UITexture genIcon, upIcon, genIconten, upIconten;

    public UILabel gentick, uptick, genlabel, uplabel, genlabelten, uplabelten;

    /// <summary>
    /// Set by InitView and shown as "x" plus the value whenever the matching button falls back to
    /// the currency icon; they stay 0 until InitView runs.
    /// </summary>
    int m_CoinRaffle_1,
        m_CoinRaffle_10,
        m_AdvancedRaffle_1,
        m_AdvancedRaffle_10;


    #region Awake
    /// <summary>
    /// Child nodes are found by fixed paths, so a renamed node makes Find return null and the
    /// .gameObject access after it throws. All six buttons share OnClick, which tells them apart by
    /// object identity, and generone, generten, upone and upten must be assigned in the inspector.
    /// </summary>
    protected override void Awake()
    {
        base.Awake();
        gener = transform.Find("root/gener").gameObject;
        up = transform.Find("root/up").gameObject;

        generalpreview = transform.Find("root/bg/gen").gameObject;
        upstagepreview = transform.Find("root/bg/up").gameObject;

        UIEventListener.Get(generalpreview.gameObject).onClick = OnClick;
        UIEventListener.Get(upstagepreview.gameObject).onClick = OnClick;

        UIEventListener.Get(generone.gameObject).onClick = OnClick;
        UIEventListener.Get(generten.gameObject).onClick = OnClick;
        UIEventListener.Get(upone.gameObject).onClick = OnClick;
        UIEventListener.Get(upten.gameObject).onClick = OnClick;

        // GodPavilion is optional; when it is present, its click only calls GodRafflePanel on
        // LuckyDrawMngProxy.
        if (GodPavilion != null)
        {
            //获取节点 
            UIEventListener.Get(GodPavilion.gameObject).onClick = delegate(GameObject go)
            {
                Singleton<LuckyDrawMngProxy>.instance.GodRafflePanel();
                return;
            };
        }

    }
    #endregion

    /// <summary>
    /// Waits 0.3 s, then yields one frame at a time until the Animation component on this object
    /// stops, so the guide moves to step 3 only after the panel's animation ends.
    /// </summary>
    System.Collections.IEnumerator Guide()
    {
        yield return new WaitForSeconds(0.3f);

        while (transform.GetComponent<Animation>().isPlaying)
        {
            yield return null;
        }

        Singleton<GuideProxy>.instance.step = 3;
        Singleton<GuideProxy>.instance.Next(true);

        yield break;
    }
    public void InitView(int CoinRaffle_1, int CoinRaffle_10, int AdvancedRaffle_1, int AdvancedRaffle_10)
    {
        this.m_CoinRaffle_1 = CoinRaffle_1;
        this.m_CoinRaffle_10 = CoinRaffle_10;
        this.m_AdvancedRaffle_1 = AdvancedRaffle_1;
        this.m_AdvancedRaffle_10 = AdvancedRaffle_10;
        gener.SetActive(false);
        gener.transform.Find("Label").GetComponent<UILabel>().text = Singleton<ItemProxy>.instance.GetItemCountByItemID(203).ToString(); 
        SetGoodsInfo(gener,203);
        up.transform.Find("Label").GetComponent<UILabel>().text = Singleton<ItemProxy>.instance.GetItemCountByItemID(204).ToString(); 
        SetGoodsInfo(up,204);

        SetGoodsInfo(genIcon.gameObject,184);
        SetGoodsInfo(upIcon.gameObject,189);
    }

    /// <summary>
    /// Binds an item id to a display: it looks up the item, sets the icon texture from the item's
    /// icon path, and tags the object so ItemTipsBridge can show that item.
    /// </summary>
    void SetGoodsInfo(GameObject go,uint id)
    {
        // An unknown id leaves the display exactly as it was.
        ItemData itemdata = Singleton<ItemReader>.instance.GetItem(id);
        if (itemdata == null)
            return;

        string itemPath = StoreProxy.GetItemIconPath(itemdata);

        // The target is the "Texture" child when it exists, otherwise go itself, which then needs
        // its own UITexture.
        if (go.transform.Find("Texture") != null)
        {
            // Components are added only once, detected by the missing ItemTipsBridge, because
            // Update calls this every frame. The collider matches the texture size, so a 120×120
            // texture gets a 120×120×1 box.
            if (go.transform.Find("Texture").gameObject.GetComponent<ItemTipsBridge>() == null)
            {
                go.transform.Find("Texture").gameObject.AddComponent<BoxCollider>().size = new Vector3(go.transform.Find("Texture").GetComponent<UITexture>().width,go.transform.Find("Texture").GetComponent<UITexture>().height,1);
                go.transform.Find("Texture").gameObject.AddComponent<ItemTipsBridge>().m_AvatarView = true;
                go.transform.Find("Texture").gameObject.AddComponent<UIDragScrollView>();
                go.transform.Find("Texture").gameObject.GetComponent<ItemTipsBridge>().m_RegardObject = go.transform.Find("Texture").gameObject;
            }
            // The id is written again on every call so the tip follows the icon when it switches,
            // for example from 184 to 203.
            UserData.Get(go.transform.Find("Texture").gameObject.GetComponent<ItemTipsBridge>().gameObject).obj = Convert.ToUInt32( id);

            NGUIUtil.SetUITexturePath(go.transform.Find("Texture").GetComponent<UITexture>(), itemPath);
        }
        else
        {
            // The same one-time setup, but no collider is added here.
            if (go.gameObject.GetComponent<ItemTipsBridge>() == null)
            {
                go.AddComponent<ItemTipsBridge>().m_AvatarView = true;
                go.AddComponent<UIDragScrollView>();
                go.GetComponent<ItemTipsBridge>().m_RegardObject = go.gameObject;
            }
            UserData.Get(go.GetComponent<ItemTipsBridge>().gameObject).obj = Convert.ToUInt32(id);

            NGUIUtil.SetUITexturePath(go.GetComponent<UITexture>(), itemPath);
        }
    }

    /// <summary>
    /// The first if/else chain handles the four draw buttons; the separate check after it handles
    /// the two preview nodes.
    /// </summary>
    private void OnClick(GameObject go)
    {
        if (go == generone.gameObject)
        {
            // Example: m_list[0]=1, m_list[1] 30 seconds ahead of server time and two 203 items
            // gives flag 1. With m_list[1] already passed, the flag is 0 whatever the count. With
            // m_list[0]=0, the flag follows the item count alone.
            if (m_list[0] > 0)
            {
                if (m_list[1] - Singleton<TimeManager>.instance.GetServerSeconds() > 0)
                {
                    if (Singleton<ItemProxy>.instance.GetItemCountByItemID(203) > 0)
                    {
                        Action_LuckyBuy(RALSAVO.SpecialActType.Action_Pray_CoinRaffle_1_Free, 1);
                    }
                    else
                    {
                        Action_LuckyBuy(RALSAVO.SpecialActType.Action_Pray_CoinRaffle_1_Free, 0);
                    }
                }
                else
                {
                    Action_LuckyBuy(RALSAVO.SpecialActType.Action_Pray_CoinRaffle_1_Free, 0);
                }
            }
            else
            {
                if (Singleton<ItemProxy>.instance.GetItemCountByItemID(203) > 0)
                {
                    Action_LuckyBuy(RALSAVO.SpecialActType.Action_Pray_CoinRaffle_1_Free, 1);
                }
                else
                {
                    Action_LuckyBuy(RALSAVO.SpecialActType.Action_Pray_CoinRaffle_1_Free, 0);
                }
            }
        }
        else
            if (go == upone.gameObject)
            {
                // Same decision for the advanced tier, using m_list[2], m_list[3] and item 204.
                if (m_list[2] > 0)
                {
                    if (m_list[3] - Singleton<TimeManager>.instance.GetServerSeconds() > 0)
                    {
                        if (Singleton<ItemProxy>.instance.GetItemCountByItemID(204) > 0)
                        {
                            Action_LuckyBuy(RALSAVO.SpecialActType.Action_Pray_AdvancedRaffle_1_Free, 1);
                        }
                        else
                        {
                            Action_LuckyBuy(RALSAVO.SpecialActType.Action_Pray_AdvancedRaffle_1_Free, 0);
                        }
                    }
                    else
                    {
                        Action_LuckyBuy(RALSAVO.SpecialActType.Action_Pray_AdvancedRaffle_1_Free, 0);
                    }
                }
                else
                {
                    if (Singleton<ItemProxy>.instance.GetItemCountByItemID(204) > 0)
                    {
                        Action_LuckyBuy(RALSAVO.SpecialActType.Action_Pray_AdvancedRaffle_1_Free, 1);
                    }
                    else
                    {
                        Action_LuckyBuy(RALSAVO.SpecialActType.Action_Pray_AdvancedRaffle_1_Free, 0);
                    }
                }
            }
            else if (go == upten.gameObject)
            {
                // A ten-pull needs at least ten tickets for flag 1; nine tickets give 0.
                if (Singleton<ItemProxy>.instance.GetItemCountByItemID(204) >= 10)
                {
                    Action_LuckyBuy(RALSAVO.SpecialActType.Action_Pray_AdvancedRaffle_10_Free, 1);
                }
                else
                {
                    Action_LuckyBuy(RALSAVO.SpecialActType.Action_Pray_AdvancedRaffle_10_Free, 0);
                }
            }
            else if (go == generten.gameObject)
            {
                if (Singleton<ItemProxy>.instance.GetItemCountByItemID(203) >= 10)
                {
                    Action_LuckyBuy(RALSAVO.SpecialActType.Action_Pray_CoinRaffle_10_Free, 1);
                }
                else
                {
                    Action_LuckyBuy(RALSAVO.SpecialActType.Action_Pray_CoinRaffle_10_Free, 0);
                }

                //抽卡任务
                Singleton<MissionProxy>.instance.sendTaskAction(RALSAVO.PlayerActionDef.ePlayerAction_Guild_Draw, 50 *100);
            }

        if (go == generalpreview.gameObject)
        {
            LuckRewardView.Action_SelectLuckTab(0, 1);
        }
        else if (go == upstagepreview.gameObject)
        {
            LuckRewardView.Action_SelectLuckTab(1, 1);
        }
    }
    
    /// <summary>
    /// The guide coroutine starts only when the current guide type is RaffTenCion.
    /// </summary>
    void Start()
    {
        if (Singleton<GuideProxy>.instance.curType == GuideType.RaffTenCion)
        {
            StartCoroutine(Guide());
        }
    }

    /// <summary>
    /// Assigned by reference, so later changes the caller makes to the same list show up on the
    /// next frame. Entries 0 and 2 are tested as &gt; 0, entries 1 and 3 are times compared with
    /// server seconds, and entry 5 is compared with 1, so the list needs at least six entries
    /// before Update runs.
    /// </summary>
    List<int> m_list;
    public void SetViewInfo(List<int> list)
    {
        m_list = list;
    }

    void SetHighInfo()
    {
        // The timer is m_list[3] minus server seconds. While it is positive, the tick shows the
        // formatted remaining time; at zero or below, it shows the "mianfei" string-table text.
        if (m_list[3] - Singleton<TimeManager>.instance.GetServerSeconds() > 0)
        {
            //时间
            uptick.text = DateTimeUtils.TimeFormat4(m_list[3] - Singleton<TimeManager>.instance.GetServerSeconds());//显示 剩余时间
            uplabel.text = "x" + m_AdvancedRaffle_1;
           
        }
        else
        {
            uptick.text = Singleton<StringTableReader>.instance.GetItem("mianfei");
            if (m_list[2] > 0)
            {
                uplabel.text = Singleton<StringTableReader>.instance.GetItem("mianfei");
            }
            else if (Singleton<ItemProxy>.instance.GetItemCountByItemID(204) > 0)
            {
                SetGoodsInfo(upIcon.gameObject, 204);
                uplabel.text = "x" + 1;
            }
            else
            {
                SetGoodsInfo(upIcon.gameObject, 189);
                uplabel.text = "x" + m_AdvancedRaffle_1;
            }
        }

        // This second pass overwrites the first pass's icon and label whenever the timer is
        // running: the 204 ticket with "x1" if any are held, otherwise icon 189 with
        // m_AdvancedRaffle_1.
        if (m_list[3] - Singleton<TimeManager>.instance.GetServerSeconds() > 0)
        {
            uptick.transform.parent.gameObject.SetActive(true);  
           if(Singleton<ItemProxy>.instance.GetItemCountByItemID(204) > 0)
           {
               SetGoodsInfo(upIcon.gameObject, 204);
                uplabel.text = "x" + 1 ; 
           }
           else
           {
               SetGoodsInfo(upIcon.gameObject, 189);
                uplabel.text = "x" + m_AdvancedRaffle_1;
           }
        }
        else
        {
            // When the timer has run out and m_list[2] <= 0, the tick's parent keeps whatever
            // visibility it already had.
            if (m_list[2] > 0)
            {//单抽高级 免费条件1
                uptick.transform.parent.gameObject.SetActive(false);
            }
        }
   }

    void SetLowInfo()
    {
        // The countdown node shows only when the timer is running and m_list[0] > 0 are both true.
        if (m_list[1] - Singleton<TimeManager>.instance.GetServerSeconds() > 0 && m_list[0] > 0)
        {
            gentick.transform.parent.gameObject.SetActive(true);
            gentick.text = DateTimeUtils.TimeFormat4(m_list[1] - Singleton<TimeManager>.instance.GetServerSeconds());//显示 剩余时间
        }
        else
        {
            gentick.transform.parent.gameObject.SetActive(false);
        }

        if (m_list[1] - Singleton<TimeManager>.instance.GetServerSeconds() <= 0)
        {
            if (m_list[0] > 0)
            {
                genlabel.text = Singleton<StringTableReader>.instance.GetItem("mianfei");//显示  免费
                gentick.transform.parent.gameObject.SetActive(false);
            }
            else
            {
                // This branch sets the icon on generone (or its Texture child), while the
                // running-timer branch below sets genIcon.
                gentick.transform.parent.gameObject.SetActive(true);
                if (Singleton<ItemProxy>.instance.GetItemCountByItemID(203) > 0)
                {
                    SetGoodsInfo(generone.gameObject, 203);
                    genlabel.text = "x" + 1;
                }
                else
                {
                    SetGoodsInfo(generone.gameObject, 184);
                    genlabel.text = "x" + m_CoinRaffle_1;
                }
            }
        }
        else
        {
            if (Singleton<ItemProxy>.instance.GetItemCountByItemID(203) > 0)
            {
                SetGoodsInfo(genIcon.gameObject, 203);
                genlabel.text = "x" + 1;
            }
            else
            {
                SetGoodsInfo(genIcon.gameObject, 184);
                genlabel.text = "x" + m_CoinRaffle_1;
            }
        }
    }

    public override void Close()
    {
        base.Close();
    }

    /// <summary>
    /// Order each frame: advanced single pull, coin single pull, then both ten-pull slots.
    /// </summary>
    void Update()
    {
        if (m_list == null)
            return;
        SetHighInfo();
        SetLowInfo();



        // Ten or more tickets show the ticket icon with "x10". Fewer show icon 184, with the
        // "mianfei" text when m_list[5] is 1 and m_CoinRaffle_10 otherwise.
        if (Singleton<ItemProxy>.instance.GetItemCountByItemID(203) >= 10)
        {
            SetGoodsInfo(genIconten.gameObject, 203);
            genlabelten.text = "x10";
        }
        else
        {
            SetGoodsInfo(genIconten.gameObject, 184);
            if(m_list[5]==1)
                genlabelten.text =  Singleton<StringTableReader>.instance.GetItem("mianfei");
            else
                genlabelten.text = "x" + m_CoinRaffle_10;
        }

        // The advanced ten-pull has no free case: below ten tickets it always shows icon 189 with
        // m_AdvancedRaffle_10.
        if (Singleton<ItemProxy>.instance.GetItemCountByItemID(204) >= 10)
        {
            SetGoodsInfo(upIconten.gameObject, 204);
            uplabelten.text = "x10";
        }
        else
        {
            SetGoodsInfo(upIconten.gameObject, 189);
            uplabelten.text = "x" + m_AdvancedRaffle_10;
        }
    }

    public void SetOnlineTime(int timeNow,  int spanTime)
    {
    }
}

/*
 * Slot machine dialog with three reels. A downward drag on the button is summed by OnClick.
 * DragEnd then raises Action_TigerGift when there are no draws left or the drag passed 80 pixels.
 * TigerStart receives the reward, spins the reels through self-restarting coroutines that stop on
 * the indices held by TigerGiftProxy, and after a fixed 8 seconds ResetInfo unlocks the button,
 * refreshes the counts and raises Action_ReceiveTigerGift with the stored reward. The index and
 * state fields carry each reel's step count and speed phase between coroutine runs.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using alvatro;
using RALSAVO;

//老虎机活动
public class TigerGift : BaseDialogPanel {

    public static event System.Action Action_TigerGift;
    public static event System.Action<List<ItemBase>> Action_ReceiveTigerGift;

    public GameObject mask;

    bool state;
    bool state1;
    bool state2;

    int index;
    int index1;
    int index2;

    int m_count;    //可抽次数
    int m_num;  //魔石个数

    SpecialActInfo _Curtinfo;

    GameObject scrollview;

    public UIWrapContentEx m_activesList;
    public Transform target;
    private List<ItemBase> ReawdGift;   //临时保存收到的奖励
    private UIButton BUY;

    Vector2 dragv2;

    TweenPosition Rand;

    TweenPosition Rand1;

    TweenPosition Rand2;

    public int RandTime;

    public float increasing;

    public UITexture Txplayer;

    protected override void Awake()
    {
        base.Awake();

        // Each reel is a TweenPosition on children "1" to "3" of the scroll view; its duration is
        // the time per step.
        Rand = this.transform.Find("Scroll View/1").GetComponent<TweenPosition>();
        Rand1 = this.transform.Find("Scroll View/2").GetComponent<TweenPosition>();
        Rand2 = this.transform.Find("Scroll View/3").GetComponent<TweenPosition>();

        scrollview = this.transform.Find("Scroll View").gameObject;

        this.transform.Find("bg/btn1").gameObject.SetActive(false);
        this.transform.Find("bg/btn2").gameObject.SetActive(true);

        BUY = this.transform.Find("bg/btn").GetComponent<UIButton>();

        // onDrag feeds OnClick with each drag delta, and onDragEnd decides whether a draw happens.
        UIEventListener.Get(BUY.gameObject).onDrag = OnClick;
        UIEventListener.Get(BUY.gameObject).onDragEnd = DragEnd;

        dragv2 = new Vector2();

    }

    private void DragEnd(GameObject go)
    {
        //拖拽完成后背景图重置
        StartCoroutine(PlaySound("effect/laba1",0));
        this.transform.Find("bg/btn1").gameObject.SetActive(false);
        this.transform.Find("bg/btn2").gameObject.SetActive(true);
        // With no draws left the event is raised and the method returns before the drag total is
        // reset or the 5-second re-enable starts.
        if(m_count == 0)
        {
            Action_TigerGift.Invoke();
            return;
        }
        // The total is only cleared on a successful pull, so a shorter drag leaves its offset to
        // be added to by the next one.
        if (dragv2.y < -80)    //向下拖动像素在80以上抽奖,抽完奖提示信息
        {
            BUY.isEnabled = false;
            // Starting each reel just under 0.3 keeps the stop check, which needs a duration above
            // 0.3, from passing until the reel has sped up and slowed down again.
            Rand.duration = 0.29f;
            Rand1.duration = 0.29f;
            Rand2.duration = 0.29f;
            dragv2.y = 0;
            index = 0;
            index1 = 0;
            index2 = 0;
            state = false;
            state1 = false;
            state2 = false;

            Action_TigerGift.Invoke();
        }
        // Re-enables the button after 5 real seconds whether or not a draw started.
        StartCoroutine(SetDrag());
    }

    public void initview(SpecialActInfo Curtinfo,int index)
    {
        UISetUITexturePath.Get(Txplayer.gameObject).SetPath("Icon/activity/14logo", true);
        _Curtinfo = Curtinfo;
        // Skipped while the button is disabled, so reels are not redrawn mid-spin. Each reel's
        // four cells get items i % Count: with 3 items, cells 0 to 3 show items 0, 1, 2, 0.
        if (BUY.isEnabled == true) {
            for (int j = 0; j < 3; j++)
            {
                for (int i = 0; i < 4; i++)
                {
                    GameObject Item = scrollview.transform.Find((j + 1).ToString() + "/" + i).gameObject;
                    SetGoodsInfo(Item, Curtinfo.itemsToGet[i % Curtinfo.itemsToGet.Count],i % Curtinfo.itemsToGet.Count);
                }
            }
        }
    }

    public void SetInfo(int count,int num)
    {
        m_count = count;
        m_num = num;

        // While disabled, the counts are only stored; ResetInfo shows them later. Reads _Curtinfo,
        // so initview must have run first.
        if (BUY.isEnabled == false)
            return;
        GameObject icon = this.transform.Find("text/Sprite").gameObject;

        SetGoodsInfo2(icon, (uint)_Curtinfo.itemsToGet[0].nItemID);
        this.transform.Find("text/num").GetComponent<UILabel>().text = num.ToString();
        this.transform.Find("text/count").GetComponent<UILabel>().text = count.ToString();
    }

    //设置显示图片
    public void SetGoodsInfo(GameObject go, ItemBase info,int j)
    {
        go.transform.Find("Label").GetComponent<UILabel>().text = info.nQuantity.ToString();
        // Sprite names count down from the end of the list: with 4 items, index 0 uses sprite "3"
        // and index 3 uses "0".
        go.GetComponent<UISprite>().spriteName = (_Curtinfo.itemsToGet.Count - 1 - j).ToString(); 
    }

    //设置显示帅选
    public void SetGoodsInfo2(GameObject go, uint nItemID)
    {
        ItemData item = Singleton<ItemReader>.instance.GetItem(nItemID);
        if (item == null)
        {
            return;
        }
        string iconPath = StoreProxy.GetItemIconPath(item);
        // The collider and tip bridge are added only on first use. Every call updates the stored
        // item ID and the icon.
        if (go.GetComponent<ItemTipsBridge>() == null)
        {
            go.AddComponent<BoxCollider>().size = new Vector3(go.GetComponent<UITexture>().width, go.GetComponent<UITexture>().height, 1f);
            go.AddComponent<ItemTipsBridge>();
            go.GetComponent<ItemTipsBridge>().m_RegardObject = go;
        }
        UserData.Get(go.GetComponent<ItemTipsBridge>().gameObject).obj = nItemID;
        NGUIUtil.SetUITexturePath(go.transform.GetComponent<UITexture>(), iconPath);
    }
    //拖拽
    public void OnClick(GameObject go,Vector2 v2)
    {
        DebugerLog.Log(v2.ToString());
        dragv2.y += v2.y;
        if (dragv2.y < -80)
        {
            this.transform.Find("bg/btn2").gameObject.SetActive(false);
            this.transform.Find("bg/btn1").gameObject.SetActive(true);
            return;
        }
        this.transform.Find("bg/btn1").gameObject.SetActive(false);
        this.transform.Find("bg/btn2").gameObject.SetActive(true);
    }
    /// <summary>
    /// 老虎机日常
    /// </summary>
    public void TigerStart(List<ItemBase> gift)
    {
        // Ignored while any reel is still spinning.
        if (Rand.enabled || Rand1.enabled || Rand2.enabled)
            return;
        ReawdGift = gift;

        Rand.enabled = true;
        Rand1.enabled = true;
        Rand2.enabled = true;
        ActivityProxy.instance.SetPanelMask(true);
        StartCoroutine(TweenRandEnd());
        StartCoroutine(TweenRandEnd1());
        StartCoroutine(TweenRandEnd2());

        StartCoroutine(StopTween());
    }

    IEnumerator StopTween()
    {
        // The reward is delivered after 8 seconds whether or not the reels have visibly stopped.
        yield return StartCoroutine(new WaitForRealSecends(8f));
        ResetInfo();
    }

    IEnumerator TweenRandEnd()
    {
        // A reel stops only after slowing past 0.3 and when (index + target - 1) is a multiple of
        // 4; e.g. target 2 stops at index 3, 7, 11.
        if (Rand.duration > 0.3 && ((index + TigerGiftProxy.instance.Index[0] - 1) % 4) == 0)
        {
            DebugerLog.Log((index).ToString() + "/" + _Curtinfo.itemsToGet.Count + "/" + TigerGiftProxy.instance.Index[0] + "" + _Curtinfo.itemsToGet[TigerGiftProxy.instance.Index[0]].nQuantity);
            Rand.enabled = false;
            yield break;
        }
        index++;
        for (int i = 0; i < 4; i++)
        {
            // Advancing index rotates which cell (i + index) % 4 shows item i, which is what
            // animates the reel.
            GameObject Item = scrollview.transform.Find(1 + "/" + ((i + index) % 4)).gameObject;
            SetGoodsInfo(Item, _Curtinfo.itemsToGet[i % _Curtinfo.itemsToGet.Count], i % _Curtinfo.itemsToGet.Count);
        }
        // With a fixedDeltaTime of 0.02, 0.29 drops to about 0.09 in ten steps, then climbs back
        // past 0.3 in about eleven more.
        if (Rand.duration > 0.1 && state == false)
            Rand.duration -= Time.fixedDeltaTime;
        else
        {
            state = true;
            // The first reel's slowdown is gated on its own duration, like the other
            // two reels.
            if (Rand.duration <= 0.3)
                Rand.duration += Time.fixedDeltaTime;
        }
        StartCoroutine(PlaySound("effect/laba2",0));
        Rand.ResetToBeginning();
        Rand.PlayForward();

        yield return StartCoroutine(new WaitForRealSecends(Rand.duration));

        // Each step starts a fresh coroutine instead of looping, until the stop check ends the
        // chain.
        StartCoroutine(TweenRandEnd());
    }

    IEnumerator TweenRandEnd1()
    {
        // Reel 2 may stop only while its step count exceeds reel 1's; reel 3 likewise compares
        // against reel 2 below.
        if (Rand1.duration > 0.3 && ((index1 + TigerGiftProxy.instance.Index[1] - 1) % 4) == 0 && index1 > index)
        {
            DebugerLog.Log((index1).ToString() + "/" + _Curtinfo.itemsToGet.Count + "/" + TigerGiftProxy.instance.Index[1] + "" + _Curtinfo.itemsToGet[TigerGiftProxy.instance.Index[1]].nQuantity);
            Rand1.enabled = false;
            yield break;
        }
        index1++;
        for (int i = 0; i < 4; i++)
        {
            GameObject Item = scrollview.transform.Find(2 + "/" + ((i + index1) % 4)).gameObject;
            SetGoodsInfo(Item, _Curtinfo.itemsToGet[i % _Curtinfo.itemsToGet.Count], i % _Curtinfo.itemsToGet.Count);
        }
        if (Rand1.duration > 0.1 && state1 == false)
            Rand1.duration -= Time.fixedDeltaTime;
        else
        {
            state1 = true;
            if (Rand1.duration <= 0.3)
                Rand1.duration += Time.fixedDeltaTime;
        }
        StartCoroutine(PlaySound("effect/laba2",0));
        Rand1.ResetToBeginning();
        Rand1.PlayForward();

        yield return StartCoroutine(new WaitForRealSecends(Rand1.duration));

        StartCoroutine(TweenRandEnd1());
    }

    IEnumerator PlaySound(string name,float wait)
    {
        yield return new WaitForSeconds(wait);
        AudioManager.instance.Play(name, 0f);
    }
    IEnumerator TweenRandEnd2()
    {
        if (Rand2.duration > 0.3 && ((index2 + TigerGiftProxy.instance.Index[2] - 1) % 4) == 0 && index2 > index1)
        {
            DebugerLog.Log((index2).ToString() + "/" + _Curtinfo.itemsToGet.Count + "/" + TigerGiftProxy.instance.Index[2] + "" + _Curtinfo.itemsToGet[TigerGiftProxy.instance.Index[2]].nQuantity);
            Rand2.enabled = false;
            yield break;
        }
        index2++;
        for (int i = 0; i < 4; i++)
        {
            GameObject Item = scrollview.transform.Find(3 + "/" + ((i + index2) % 4)).gameObject;
            SetGoodsInfo(Item, _Curtinfo.itemsToGet[i % _Curtinfo.itemsToGet.Count], i % _Curtinfo.itemsToGet.Count);
        }
        if (Rand2.duration > 0.1 && state2 == false)
            Rand2.duration -= Time.fixedDeltaTime;
        else
        {
            state2 = true;
            if (Rand2.duration <= 0.3)
                Rand2.duration += Time.fixedDeltaTime;
        }
        StartCoroutine(PlaySound("effect/laba2",0));
        Rand2.ResetToBeginning();
        Rand2.PlayForward();

        yield return StartCoroutine(new WaitForRealSecends(Rand2.duration));

        StartCoroutine(TweenRandEnd2());
    }
    protected override void OnEnable()
    {
        base.OnEnable();
        mask.SetActive(false);
    }
    /// <summary>
    /// Runs from StopTween only: it clears the mask, unlocks the button and shows the counts stored
    /// by the latest SetInfo.
    /// </summary>
    private void ResetInfo()
    {
        ActivityProxy.instance.SetPanelMask(false);
        BUY.isEnabled = true;
        this.transform.Find("text/num").GetComponent<UILabel>().text = m_num.ToString();
        this.transform.Find("text/count").GetComponent<UILabel>().text = m_count.ToString();
        Action_ReceiveTigerGift.Invoke(ReawdGift);
    }

    IEnumerator SetDrag()
    {
        yield return new WaitForRealSecends(5);
        BUY.isEnabled = true;
    }

    void Start () {

    }

    void Update () {

    }
}

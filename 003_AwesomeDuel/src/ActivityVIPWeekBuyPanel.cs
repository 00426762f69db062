/*
 * Shows a weekly VIP package offer as a row of VIP-level tabs, the package on the selected tab and
 * a countdown to the offer's end. Data arrives through the ActivityVIPWeekBuyProxy update event,
 * which stores the activity, builds the tabs once and selects the first one. Selecting a tab
 * updates curActSubInfo, re-skins all tabs and redraws the title, prices, up to five prize slots
 * and the buy button. The buy button sends an action request through ActivityProxy, and a success
 * reply marks that package as received and redraws the page. A one-second coroutine, started on
 * update or on enable and stopped on disable, ticks the countdown.
 */
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using alvatro;
using System;

/// <summary>
/// Panel whose tabs map by index to actInfo.actSubInfoList: tab "btn_i" stands for entry i, and the
/// name is the only link between a tab and its data.
/// </summary>
public class ActivityVIPWeekBuyPanel : BasePanel
{

    /// <summary>
    /// Cloned once per sub-activity into the grid; each clone must have a child "Label" and a
    /// UIButton, because changeVIPPage re-skins both.
    /// </summary>
    public GameObject btnPrefab;
    private UILabel CountDownLabel;
    private UILabel titleLabel;
    private UILabel newVIPLabel;
    private GameObject buyBtn;


    private GameObject leftBtn;
    private GameObject rightBtn;
    private GameObject GridObj;
    private UIGrid uigrid;

    /// <summary>
    /// Set after the tabs are built; later updates never rebuild them, even if the list length
    /// changes.
    /// </summary>
    private bool inited;

    private RALSAVO.RoleActInfo actInfo;

    UIScrollView btnScrollVIew;

    /// <summary>
    /// The package on the selected tab; null until the first update selects tab 0.
    /// </summary>
    RALSAVO.ActSubInfo curActSubInfo;

    /// <summary>
    /// Keeps the countdown loop running; cleared when it reaches zero or when the panel is
    /// disabled.
    /// </summary>
    bool inCountDown = false;
    int countTime;
    /// <summary>
    /// Held so OnDisable and OnDestroy can stop the countdown; updateActInfo starts a new one only
    /// while it is null.
    /// </summary>
    Coroutine downTimeRoutine;

    /// <summary>
    /// Width of one tab, which the arrow buttons use to scroll two tabs at a time.
    /// </summary>
    private float gridwidth;
    private void Start()
    {
    }


    /// <summary>
    /// Caches child widgets by path and hooks the arrow, buy and proxy events; OnDestroy undoes
    /// each hook so the proxy singletons do not call back into a destroyed panel.
    /// </summary>
    protected override void Awake()
    {
        base.Awake();
        buyBtn = gameObject.transform.Find("BuyBtn").gameObject;

        btnScrollVIew = gameObject.transform.Find("BtnScroll").gameObject.GetComponent<UIScrollView>();
        titleLabel = gameObject.transform.Find("Title").gameObject.GetComponent<UILabel>();
        CountDownLabel = gameObject.transform.Find("CountDown").gameObject.GetComponent<UILabel>();
        newVIPLabel = gameObject.transform.Find("VIPText").gameObject.GetComponent<UILabel>();
        GridObj = gameObject.transform.Find("BtnScroll/Grid").gameObject;
        uigrid = GridObj.GetComponent<UIGrid>();
        gridwidth = uigrid.cellWidth;


        leftBtn = gameObject.transform.Find("Left").gameObject;
        rightBtn = gameObject.transform.Find("Right").gameObject;
        UIEventListener.Get(leftBtn).onClick += OnClickArrowBtn;
        UIEventListener.Get(rightBtn).onClick += OnClickArrowBtn;

        UIEventListener.Get(buyBtn).onClick += BuyWeekPackageHandler;
        Singleton<ActivityVIPWeekBuyProxy>.instance.upDateActInfoHander += updateActInfo;
        Singleton<ActivityVIPWeekBuyProxy>.instance.activityActionHandler += actionBack;

    }

    /// <summary>
    /// 更新信息
    /// </summary>
    void updateActInfo(Dictionary<RALSAVO.ActivityType, RALSAVO.RoleActInfo> info)
    {
        // Only the AIDT_ALLIANCE entry is read; without it, or with an empty sub list, the panel
        // keeps its previous state.
        if (!info.ContainsKey(RALSAVO.ActivityType.AIDT_ALLIANCE))
        {
            return;
        }
        actInfo = info[RALSAVO.ActivityType.AIDT_ALLIANCE];
        if (actInfo == null || actInfo.actSubInfoList.Count == 0)
        {
            return;
        }

        // actInfo is stored before this check, so data received while hidden is still there for
        // OnEnable's calculatorTime.
        if (!this.gameObject.activeSelf)
        {
            return;
        }

        // Recomputes the remaining time only when no countdown is running, so repeated updates do
        // not reset a running count.
        if (!inCountDown)
        {
            inCountDown = true;
            calculatorTime();
        }


        // Starts the tick loop once; after OnDisable the handle stays non-null, so restarting then
        // is left to OnEnable.
        if (downTimeRoutine == null)
        {
            downTimeRoutine = StartCoroutine("countDownHandler");
        }

        if (!inited)
        {

            List<RALSAVO.ActSubInfo> actsublist = actInfo.actSubInfoList;
            for (int i = 0; i < actsublist.Count; i++)
            {

                RALSAVO.ActSubInfo info1 = actsublist[i];
                Transform btn = NGUITools.AddChild(GridObj, btnPrefab).transform;
                // This name carries the list index that changeVIPPage parses back, e.g. "btn_2"
                // selects actSubInfoList[2].
                btn.name = "btn_" + i;
                UILabel label = btn.Find("Label").gameObject.GetComponent<UILabel>();
                label.text = "VIP" + info1.option1;
                UIEventListener.Get(btn.gameObject).onClick += changeVIPPage;
            }
            btnScrollVIew.ResetPosition();
            inited = true;
        }
        // Selects the first tab only on the first successful update; later updates keep the user's
        // choice.
        if (curActSubInfo == null)
        {
            GameObject firstbtn = GridObj.transform.Find("btn_0").gameObject;
            changeVIPPage(firstbtn);
        }
    }



    /// <summary>
    /// Recomputes the remaining seconds from the server clock, because time passed while the panel
    /// was hidden; it restarts the loop only when time is left.
    /// </summary>
    protected override void OnEnable()
    {
        base.OnEnable();
        calculatorTime();
        if (countTime > 0 && !inCountDown)
        {
            inCountDown = true;
            downTimeRoutine = StartCoroutine("countDownHandler");
        }

    }

    /// <summary>
    /// Stops the tick loop while hidden; the handle is not cleared here.
    /// </summary>
    public override void OnDisable()
    {
        if (downTimeRoutine != null)
        {
            StopCoroutine(downTimeRoutine);
        }
        inCountDown = false;
    }
    /// <summary>
    /// Shows the value before decrementing, so countTime 2 displays 2, 1, then 0; the drop to -1 is
    /// clamped to 0 and the loop ends after one last wait.
    /// </summary>
    IEnumerator countDownHandler()
    {

        while (inCountDown)
        {
            CountDownLabel.text = forMatTime();
            countTime--;
            if (countTime < 0)
            {
                countTime = 0;
                inCountDown = false;
            }
            yield return new WaitForSeconds(1.0f);
        }
    }

    /// <summary>
    /// Remaining seconds until actFrameInfo.option1, measured against the server clock rather than
    /// the device clock. Both values are Unix timestamps in seconds. The result is clamped to 0 once the offer has passed.
    /// </summary>
    void calculatorTime()
    {
        if (actInfo == null)
        {
            return;
        }
        long curtimems = Singleton<TimeManager>.instance.GetServerSeconds();
        DateTime endtimeDay = DateTimeUtils.UnixTimestampToDateTime(actInfo.actFrameInfo.option1);
        DateTime curDay = DateTimeUtils.UnixTimestampToDateTime(curtimems);
        TimeSpan timespan = endtimeDay - curDay;
        // The cast truncates fractional seconds; an end time 3600.7 s after now gives 3600.
        countTime = (int)timespan.TotalSeconds;
        if (countTime < 0)
        {
            countTime = 0;
        }
    }

    /// <summary>
    /// Splits countTime into days, hours, minutes and seconds: 90061 gives day 1 and Hours 1, with
    /// the value held in second being 1 minute and the value in minute being 1 second.
    /// </summary>
    string forMatTime()
    {
        int minute = (countTime % 60);
        int second = (countTime / 60 % 60);
        int Hours = (countTime / 60 / 60 % 24);
        int day = (countTime / 60 / 60 / 24);
        return day + LanguageManager.Get("Day") + Hours + LanguageManager.Get("Hour") + second + LanguageManager.Get("Minute") + minute + LanguageManager.Get("Second");
    }





    /// <summary>
    /// 切换VIP界面
    /// </summary>
    /// <param name="btn"></param>
    private void changeVIPPage(GameObject btn)
    {
        DebugerLog.Log(btn.name);
        // Takes the text after '_' as the index; a name without '_' or without a number throws
        // here.
        int vipIndex = int.Parse(btn.name.Split('_')[1]);


        if (vipIndex < actInfo.actSubInfoList.Count)
        {
            // Clicking the tab that is already selected does nothing.
            if (actInfo.actSubInfoList[vipIndex] == curActSubInfo)
            {
                return;
            }
            curActSubInfo = actInfo.actSubInfoList[vipIndex];
        }
        // Resets every tab to the unselected sprite and label color first, then gives only the
        // clicked tab the selected look.
        int length = GridObj.transform.childCount;
        for (int i = 0; i < length; i++)
        {
            GameObject child = GridObj.transform.GetChild(i).gameObject;
            UIButton cbtn = child.GetComponent<UIButton>();
            cbtn.normalSprite = "weekBtn_2";
            cbtn.hoverSprite = "weekBtn_2";
            cbtn.pressedSprite = "weekBtn_2";

            UILabel btnlabel = child.transform.Find("Label").gameObject.GetComponent<UILabel>();
            btnlabel.color = new Color(173.0f / 255.0f, 109.0f / 255.0f, 57.0f / 255.0f, 255.0f / 255.0f);
        }
        UIButton btnComponent = btn.GetComponent<UIButton>();
        btnComponent.normalSprite = "weekBtn_1";
        btnComponent.hoverSprite = "weekBtn_1";
        btnComponent.pressedSprite = "weekBtn_1";

        UILabel label = btn.transform.Find("Label").gameObject.GetComponent<UILabel>();
        label.color = new Color(255.0f / 255.0f, 248.0f / 255.0f, 128.0f / 255.0f, 255.0f / 255.0f);
        // Runs even when the index was out of range, in which case curActSubInfo and the page stay
        // unchanged.
        showPageContent();

    }

    /// <summary>
    /// 显示当前页内容
    /// </summary>
    private void showPageContent()
    {

        // With nothing selected, the title and VIP text are blanked and both prices show 0.
        if (curActSubInfo == null)
        {
            titleLabel.text = string.Empty;
            newVIPLabel.text = string.Empty;
            setPrice(0, 0);
            return;
        }

        titleLabel.text = curActSubInfo.subActDesc;
        newVIPLabel.text = "VIP" + curActSubInfo.option1;
        setPrice(curActSubInfo.option3, curActSubInfo.option2);

        // Fills the five fixed slots "grid/Sprite_0..4" from prizeList in order and hides slots
        // past the end of the list.
        for (int i = 0; i < 5; i++)
        {
            GameObject itemObj = transform.Find("grid/Sprite_" + i).gameObject;

            if (i < curActSubInfo.prizeList.Count)
            {

                RALSAVO.ItemBase itembase = curActSubInfo.prizeList[i];

                ItemData item = Singleton<ItemReader>.instance.GetItem((uint)itembase.nItemID);

                // An unknown item id leaves its slot as it was, neither shown nor hidden.
                if (item == null)
                {
                    continue;
                }

                UITexture texture = itemObj.transform.FindChild("IconTexture").GetComponent<UITexture>();
                NGUIUtil.SetUITexturePath(texture, StoreProxy.GetItemIconPath(item));
                UserData.Get(texture.gameObject).obj = item.Id;
                UILabel label = itemObj.transform.FindChild("Label").GetComponent<UILabel>();
                label.text = StoreProxy.GetItemQuantityString(item, itembase.nQuantity);

                string spriteColor = StoreProxy.GetItemRaritySprite(item.Id);
                UISprite colorObj = itemObj.transform.FindChild("Sprite").gameObject.GetComponent<UISprite>();
                colorObj.spriteName = spriteColor;
                Utility.Show(itemObj, true);
            }
            else
            {
                Utility.Hide(itemObj);
            }
        }

        // Centers the visible slots by setting the grid's x position with integer math: 3 prizes
        // give -210/2+175 = 70, 5 give 0, and 0 give 175.
        int cnt = curActSubInfo.prizeList.Count > 5 ? 5 : curActSubInfo.prizeList.Count;
        float firsty = -cnt * 70 / 2 + 175;
        GameObject grid = transform.Find("grid").gameObject;
        Vector3 pos = grid.transform.localPosition;
        pos.x = firsty;

        grid.transform.localPosition = pos;

        UILabel btnlabel = buyBtn.transform.Find("Label").gameObject.GetComponent<UILabel>();
        UIButton btnComponent = buyBtn.GetComponent<UIButton>();
        // A received package is grayed out and labelled as bought; any other status shows the
        // normal buy label.
        if (curActSubInfo.actStatus == RALSAVO.ActStatus.ACS_RECEIVED)
        {
            UIGrayWidget.Get(btnComponent.gameObject).Gray = true;
            btnlabel.text = LanguageManager.Get("HasBuy");
        }
        else
        {
            UIGrayWidget.Get(btnComponent.gameObject).Gray = false;
            btnlabel.text = LanguageManager.Get("Buy");
        }



    }

    /// <summary>
    /// option3 is shown as the old price and option2 as the new one, each as plain integer text.
    /// </summary>
    private void setPrice(int oldprice, int newprice)
    {
        UILabel oldp = gameObject.transform.Find("Price/OldPrice").gameObject.GetComponent<UILabel>();
        UILabel newp = gameObject.transform.Find("Price/NewPrice").gameObject.GetComponent<UILabel>();

        oldp.text = oldprice.ToString();
        newp.text = newprice.ToString();
    }



    private void BuyWeekPackageHandler(GameObject btn)
    {

        // Only ACS_REMIND is excluded here, so a request is sent for any other status; the request
        // carries only the activity type and sub-type.
        if (curActSubInfo != null && curActSubInfo.actStatus != RALSAVO.ActStatus.ACS_REMIND)
        {
            RALSAVO.ACSActionReq data = new RALSAVO.ACSActionReq();
            data.actType = curActSubInfo.actType;
            data.actSubType = curActSubInfo.actSubType;
            Singleton<ActivityProxy>.instance.Req_Action(data);
        }

    }


    /// <summary>
    /// 购买回包
    /// </summary>
    /// <param name="resp"></param>
    private void actionBack(RALSAVO.ACSActionResp resp)
    {
        // A non-zero error code leaves the data and page unchanged; on success the first
        // sub-activity whose sub-type matches the reply is marked received.
        if (resp.nErrorCode == 0)
        {
            Singleton<MessageBoxManager>.instance.ShowMessage(LanguageManager.Get("BuySuccess"));

            foreach (RALSAVO.ActSubInfo subInfo in actInfo.actSubInfoList)
            {
                if (subInfo.actSubType == resp.actSubType)
                {
                    subInfo.actStatus = RALSAVO.ActStatus.ACS_RECEIVED;
                    break;
                }
            }
            showPageContent();
        }

    }

    /// <summary>
    /// 左右两边的按钮
    /// </summary>
    /// <param name="btn"></param>
    private void OnClickArrowBtn(GameObject btn)
    {
        btnScrollVIew.panel.CalculateConstrainOffset(btnScrollVIew.bounds.min, btnScrollVIew.bounds.max);
        // Moves the scroll view two tab widths per click; "Left" clamps x to at most -2 tab
        // widths.
        if (btn.name == "Left")
        {
            Vector3 pos = btnScrollVIew.transform.localPosition;
            pos.x += gridwidth * 2;
            if (pos.x > gridwidth * -2)
            {
                pos.x = gridwidth * -2;
            }
            SpringPanel.Begin(btnScrollVIew.panel.gameObject, pos, 13f).strength = 8f;
        }
        else if (btn.name == "Right")
        {
            Vector3 pos = btnScrollVIew.transform.localPosition;
            pos.x -= gridwidth * 2;
            // The right limit is clip width minus all tabs minus two tabs: a 500 clip with 8 tabs
            // of 100 gives 500-800-200 = -500.
            float one = btnScrollVIew.panel.baseClipRegion.z - actInfo.actSubInfoList.Count * gridwidth - gridwidth * 2;
            if (pos.x < one)
            {
                pos.x = one;
            }
            SpringPanel.Begin(btnScrollVIew.panel.gameObject, pos, 13f).strength = 8f;
        }
    }
    /// <summary>
    /// Detaches the tab click handlers so the grid children no longer call into this panel.
    /// </summary>
    private void clearGridChildren()
    {
        int length = GridObj.transform.childCount;
        for (int i = 0; i < length; i++)
        {
            Transform child = GridObj.transform.GetChild(i);
            UIEventListener.Get(child.gameObject).onClick -= changeVIPPage;
        }
    }



    /// <summary>
    /// Unhooks the proxy events first, because the singletons outlive the panel, then stops the
    /// countdown and drops the cached references.
    /// </summary>
    void OnDestroy()
    {
        Singleton<ActivityVIPWeekBuyProxy>.instance.upDateActInfoHander -= updateActInfo;
        Singleton<ActivityVIPWeekBuyProxy>.instance.activityActionHandler -= actionBack;
        if (downTimeRoutine != null)
        {
            StopCoroutine(downTimeRoutine);
        }
        inCountDown = false;
        downTimeRoutine = null;

        UIEventListener.Get(leftBtn).onClick -= OnClickArrowBtn;
        UIEventListener.Get(rightBtn).onClick -= OnClickArrowBtn;

        UIEventListener.Get(buyBtn).onClick -= BuyWeekPackageHandler;

        clearGridChildren();
        rightBtn = null;
        leftBtn = null;
        newVIPLabel = null;
        titleLabel = null;
        newVIPLabel = null;
        btnPrefab = null;
        GridObj = null;
        uigrid = null;
        actInfo = null;
        curActSubInfo = null;
        buyBtn = null;
        btnScrollVIew = null;
    }
}

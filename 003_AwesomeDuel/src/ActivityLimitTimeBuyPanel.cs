/*
 * Shows up to three limited-time purchase offers and a countdown to the activity end.
 * updateActInfo, called by ActivityLimitTimeBuyProxy, fills titles, prices and buy handlers once,
 * guarded by inited, and on every call refreshes remaining counts and grays out sold-out buttons.
 * countTime holds the seconds from server time to actFrameInfo.endTime. The countDownHandler
 * coroutine, started and stopped by name, lowers countTime once per second while inCountDown is
 * true. A buy click sends an ACSActionReq through ActivityProxy, and a successful response raises
 * finishCnt locally and redraws.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using RALSAVO;
using alvatro;

/// <summary>
/// 限时抢购
/// </summary>
public class ActivityLimitTimeBuyPanel : BasePanel
{
    /// <summary>
    /// Slots are "root/item_0" to "root/item_2"; sub infos beyond the third are not shown.
    /// </summary>
    int NUM = 3;
    RALSAVO.RoleActInfo curInfo;

    UILabel TimeDownLabel;
    /// <summary>
    /// Set before StartCoroutine and checked before each start, so only one countdown runs at a
    /// time. It is cleared on disable or when the count reaches zero.
    /// </summary>
    bool inCountDown;
    int countTime;

    bool inited;
    List<GameObject> btnList;

    protected override void Awake()
    {
        base.Awake();
        btnList = new List<GameObject>();
        TimeDownLabel = this.gameObject.transform.FindChild("root/TimeDown").gameObject.GetComponent<UILabel>();

        Singleton<ActivityLimitTimeBuyProxy>.instance.upDateActInfoHander += updateActInfo;
        Singleton<ActivityLimitTimeBuyProxy>.instance.activityActionHandler += actionBack;
    }

    void updateActInfo(RALSAVO.RoleActInfo info)
    {
        curInfo = info;
        // An empty list returns before any timing or drawing.
        if (curInfo.actSubInfoList.Count == 0)
        {
            return;
        }
        // Unity cannot start a coroutine on an inactive object, so the countdown starts only while
        // the panel is active. OnEnable starts it otherwise.
        if (this.gameObject.activeSelf == true)
        {
            // The time is recomputed only when no countdown is running, so a running count is not
            // reset by each update.
            if (!inCountDown)
            {
                calculatorTime();
            }
            if (countTime > 0 && !inCountDown)
            {
                inCountDown = true;
                StartCoroutine("countDownHandler");
            }
        }
        for (int i = 0; i < NUM; ++i)
        {
            if (i < curInfo.actSubInfoList.Count)
            {
                GameObject go = this.gameObject.transform.FindChild("root/item_" + i).gameObject;
                RALSAVO.ActSubInfo subinfo = curInfo.actSubInfoList[i];
                if (!inited)
                {
                    UILabel nameLabel = go.transform.FindChild("title").gameObject.GetComponent<UILabel>();
                    nameLabel.text = subinfo.subActDesc;
                    UILabel oldPriceLabel = go.transform.FindChild("oldPrice").gameObject.GetComponent<UILabel>();
                    // option3 is shown as the old price, option2 as the current price and option1
                    // as the purchase limit.
                    oldPriceLabel.text = subinfo.option3.ToString();
                    UILabel newPriceLabel = go.transform.FindChild("nowPrice").gameObject.GetComponent<UILabel>();
                    newPriceLabel.text = subinfo.option2.ToString();
                    GameObject buyBtn = go.transform.FindChild("BuyBtn").gameObject;
                    UIEventListener.Get(buyBtn).onClick += BuyHandler;
                    btnList.Add(buyBtn);
                }

                UILabel numLabel = go.transform.FindChild("CanBuyCount").gameObject.GetComponent<UILabel>();
                // For example, option1 5 and finishCnt 2 show 3 remaining.
                numLabel.text = (subinfo.option1 - subinfo.finishCnt).ToString();

                UIButton btn = go.transform.FindChild("BuyBtn").gameObject.GetComponent<UIButton>();
                // A button is grayed out once its remaining count is zero or below, and ungrayed
                // again if a later update raises the count.
                if ((subinfo.option1 - subinfo.finishCnt) > 0)
                {
                    UIGrayWidget.Get(btn.gameObject).Gray=false;
                }
                else
                {
                    UIGrayWidget.Get(btn.gameObject).Gray=true;
                }
            }
        }
        if (curInfo.actSubInfoList.Count > 0)
        {
            inited = true;
        }
    }

    protected override void OnEnable()
    {
        base.OnEnable();
        // The time is recalculated from server time on each enable, so time that passed while
        // disabled is counted.
        calculatorTime();
        if (countTime > 0 && !inCountDown)
        {
            inCountDown = true;
            StartCoroutine("countDownHandler");
        }
    }

    public override void OnDisable()
    {
        if (inCountDown)
        {
            StopCoroutine("countDownHandler");
        }
        inCountDown = false;
    }

    IEnumerator countDownHandler()
    {
        while (inCountDown)
        {
            TimeDownLabel.text = forMatTime();
            // For example, at countTime 0 the label shows 0 seconds, the value drops to -1 and is
            // clamped to 0, and the loop ends after this wait.
            countTime = countTime - 1;
            if (countTime < 0)
            {
                countTime = 0;
                inCountDown = false;
            }
            yield return new WaitForSeconds(1.0f);
        }
    }

    void calculatorTime()
    {
        if (curInfo == null)
        {
            return;
        }
        long serverTime = Singleton<TimeManager>.instance.GetServerSeconds();
        DateTime end = DateTimeUtils.UnixTimestampToDateTime(curInfo.actFrameInfo.endTime);
        DateTime now = DateTimeUtils.UnixTimestampToDateTime(serverTime);
        TimeSpan dtvalue = end - now;
        // For example, an end time 3600 seconds after now gives 3600. An activity that has already
        // ended gives a negative value, which is clamped to 0.
        countTime = (int)dtvalue.TotalSeconds;
        if (countTime < 0)
        {
            countTime = 0;
        }
    }

    private string forMatTime()
    {
        // For example, 90061 seconds formats as 1 day, 1 hour, 1 minute, 1 second.
        int s = countTime % 60;
        int m = countTime / 60 % 60;
        int h = countTime / 60 / 60 % 24;
        int d = countTime / 60 / 60 / 24;
        string ret = d + LanguageManager.Get("Day") +
            h + LanguageManager.Get("Hour") + m +
            LanguageManager.Get("Minute") + s
            + LanguageManager.Get("Second");
        return ret;
    }

    void actionBack(RALSAVO.ACSActionResp resp)
    {
        // A non-zero error code shows no message and changes no data.
        if (resp.nErrorCode != 0)
        {
            return;
        }
        //buy success
        Singleton<MessageBoxManager>.instance.ShowMessage(LanguageManager.Get("BuySuccess"));
        //更新数据
        foreach (var item in curInfo.actSubInfoList)
        {
            // Only the first sub info with a matching actSubType is counted.
            if (item.actSubType == resp.actSubType)
            {
                item.finishCnt++;
                break;
            }
        }
        //update view
        updateActInfo(curInfo);
    }

    void BuyHandler(GameObject btn)
    {
        DebugerLog.Log("BuyHandler...");
        int index = 0;
        if (btn.transform.parent != null)
        {
            // A parent named "item_1" gives index 1; with no parent the index stays 0. The parent
            // name must contain '_' followed by an integer.
            index = int.Parse(btn.transform.parent.name.Split('_')[1]);
        }
        ActSubInfo subinfo = curInfo.actSubInfoList[index];
        // A sold-out offer returns without sending a request.
        if ((subinfo.option1 - subinfo.finishCnt) == 0)
        {
            return;
        }
        //buy
        RALSAVO.ACSActionReq req = new RALSAVO.ACSActionReq();
        req.actType = subinfo.actType;
        req.actSubType = subinfo.actSubType;
        Singleton<ActivityProxy>.instance.Req_Action(req);
    }

    void OnDestroy()
    {
        TimeDownLabel = null;

        Singleton<ActivityLimitTimeBuyProxy>.instance.upDateActInfoHander -= updateActInfo;
        Singleton<ActivityLimitTimeBuyProxy>.instance.activityActionHandler -= actionBack;
        // The coroutine is stopped by the same name it was started with, and every buy button
        // registered in updateActInfo has its handler removed.
        if (inCountDown)
        {
            StopCoroutine("countDownHandler");
        }

        foreach (GameObject btnGo in btnList)
        {
            UIEventListener.Get(btnGo).onClick -= BuyHandler;
        }

        btnList = null;
    }
}

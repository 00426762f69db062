/*
 * Drives a modal message box. Assigning messageData fills the title, content and button labels,
 * and it also assigns style, which shows, hides, enables and moves the OK, Cancel and Close
 * buttons. A positive closeTime starts an auto-close countdown that writes the remaining seconds
 * into a label and then closes with a result picked by style. The close paths set closeResult and
 * call Close, and CloseRightNow reports that result to MessageBoxManager. Awake saves the original
 * button positions that StyleChange restores, so it must run before any style is applied.
 */
using UnityEngine;
using System.Collections;
using System;

public class MessageBoxPanel : BaseDialogPanel
{
    public UIToggle m_MoneyToggle;

    /// <summary>
    /// This is the outcome reported by CloseRightNow. It starts as Close, and the OK and Cancel
    /// handlers overwrite it just before they call Close.
    /// </summary>
    MessageBoxManager.Result closeResult = MessageBoxManager.Result.Close;

    MessageBoxManager.MessageBoxData mMessageData;

    /// <summary>
    /// The setter calls MessageDataChange, which also assigns style, so one assignment redraws both
    /// the text and the button layout.
    /// </summary>
    MessageBoxManager.MessageBoxData messageData
    {
        get { return mMessageData; }

        set
        {
            mMessageData = value;
            MessageDataChange();
        }
    }

    void InitData(UIData<MessageBoxManager.MessageBoxData> data)
    {
        messageData = data.data;

        // A closeTime of 0 means no auto-close.
        if (messageData.closeTime > 0)
        {
            StartCoroutine(CountDownClose(messageData.closeTime));
        }

        if (messageData.downTime > 0)
        {
            // Only the first TimeLabel found under the panel receives the downTime value.
            TimeLabel countDownLabel = gameObject.GetComponentInChildren<TimeLabel>();
            if (countDownLabel != null)
            {
                countDownLabel.Time = (int)messageData.downTime;
            }
        }
        if (m_MoneyToggle != null)
        {
            // The toggle is visible only for money boxes. Each change of the toggle saves its
            // state as 1 or 0 under a preference key.
            m_MoneyToggle.gameObject.SetActive(messageData.moneyBox == true);
            if (messageData.moneyBox)
            {
                EventDelegate.Add(m_MoneyToggle.onChange, () =>
                {
                    bool bVal = m_MoneyToggle.value;
                    Util.SetInt("nontHintUseMoney", bVal ? 1 : 0);
                });
            }
        }
    }

    IEnumerator CountDownClose(uint time)
    {
        int countDown = (int)time;
        UILabel label = null;
        string cancelText = string.Empty;
        // This chooses which label shows the countdown and the base text it uses. OKAndCancle is
        // caught by the first branch, so the second branch is reached only for OnlyOK. For
        // OnlyCancle and NoneBtn, label stays null and no countdown text appears.
        if (mStyle == MessageBoxManager.Style.OKAndCancle || mStyle == MessageBoxManager.Style.CancleAndOK)
        {
            GameObject CancleBtn = GameUtils.FindGameObjectInChildrenByName("CancleBtn", gameObject);
            label = GameUtils.GetComponentInChildrenByName<UILabel>(CancleBtn, "Label");
			cancelText = LanguageManager.Get("Cancle");
			if(messageData.cancleLabel != null)
			{
				cancelText = mMessageData.cancleLabel;
			}
        }
        else if (mStyle == MessageBoxManager.Style.OnlyOK || mStyle == MessageBoxManager.Style.OKAndCancle)
        {
            GameObject OKBtn = GameUtils.FindGameObjectInChildrenByName("OKBtn", gameObject);
            label = GameUtils.GetComponentInChildrenByName<UILabel>(OKBtn, "Label");
			cancelText = LanguageManager.Get("OK");
			if(messageData.okLabel != null)
			{
				cancelText = mMessageData.okLabel;
			}
        }else if(mStyle == MessageBoxManager.Style.CloseOkAndCancle)
        {
            // For CloseOkAndCancle, the countdown is appended to the content text rather than to a
            // button.
            label = GameUtils.GetComponentInChildrenByName<UILabel>(gameObject,"Content");
            cancelText = mMessageData.Content;
        }

        // The loop runs countDown + 1 times. Worked example with closeTime 3: the label shows
        // "Cancel(3)", "Cancel(2)", "Cancel(1)" and "Cancel(0)", and the box closes about four
        // seconds after the countdown starts.
        while (countDown >= 0)
        {
            if (label != null)
            {
                label.text = String.Format("{0}({1})", cancelText, countDown);
            }
            countDown--;

            yield return new WaitForSeconds(1);
        }
        // The dispatch follows the same style split as the label choice. Every other style goes to
        // CloseHandler, which returns without closing for NoneBtn.
        if (mStyle == MessageBoxManager.Style.OKAndCancle || mStyle == MessageBoxManager.Style.CancleAndOK)
        {
            CancleHandler();
        }
        else if (mStyle == MessageBoxManager.Style.OnlyOK || mStyle == MessageBoxManager.Style.OKAndCancle)
        {
            OKBtnHandler();
        }
        else
        {
            CloseHandler();
        }
    }

    MessageBoxManager.Style mStyle;

    MessageBoxManager.Style style
    {
        get
        {
            return mStyle;
        }

        set
        {
            mStyle = value;
            StyleChange();
        }
    }

    public override void OnDisable()
    {
        // This writes the backing field directly, so StyleChange does not run and the buttons are
        // not rearranged until the next style is assigned.
        mStyle = MessageBoxManager.Style.OKAndCancle;
    }

    /// <summary>
    /// Clicking the panel itself behaves like the Close button, so boxes in OnlyOK or NoneBtn style
    /// ignore it.
    /// </summary>
    void OnClick()
    {
        CloseHandler();
    }

    protected override void Awake()
    {
        base.Awake();
        // The original X positions are recorded here because the OnlyOK, OnlyCancle and NoneBtn
        // styles move a button to X 0, and the two-button styles restore these values.
        GameObject OKBtn = GameUtils.FindGameObjectInChildrenByName("OKBtn", gameObject);
        m_OkOrignalPos = OKBtn.transform.localPosition;
        GameObject CancleBtn = GameUtils.FindGameObjectInChildrenByName("CancleBtn", gameObject);
        m_CancleOrignalPos = CancleBtn.transform.localPosition;
    }

    void Update()
    {

    }

    /// <summary>
    /// CloseRightNow reports closeResult to MessageBoxManager, so the result is set before Close.
    /// </summary>
    public void OKBtnHandler()
    {
        closeResult = MessageBoxManager.Result.OK;
        Close();
    }

    public override void CloseRightNow()
    {
        // The base close runs first, and then the manager learns the result set by the handler
        // that triggered the close.
        base.CloseRightNow();
        Singleton<MessageBoxManager>.instance.CloseMessageBox(closeResult);
    }

    public void CancleHandler()
    {
        closeResult = MessageBoxManager.Result.Cancle;
        Close();
    }

    public void CloseHandler()
    {
        // OnlyOK and NoneBtn boxes cannot be dismissed through Close; they leave only through OK
        // or by other code.
        if (style == MessageBoxManager.Style.OnlyOK || style == MessageBoxManager.Style.NoneBtn)
        {
            return;
        }
        closeResult = MessageBoxManager.Result.Close;
        Close();
    }

    public void MaskCloseHandler()
    {
        if (!mMessageData.maskColliderEnable)
            return;
    }

    void MessageDataChange()
    {
        // When okLabel or cancleLabel is null, the button shows the localized default text
        // instead.
        style = messageData.style;
        GameUtils.GetComponentInChildrenByName<UILabel>(gameObject, "Title").text = mMessageData.Title;
        GameUtils.GetComponentInChildrenByName<UILabel>(gameObject, "Content").text = mMessageData.Content;

        GameObject CancleBtn = GameUtils.FindGameObjectInChildrenByName("CancleBtn", gameObject);
        GameObject OKBtn = GameUtils.FindGameObjectInChildrenByName("OKBtn", gameObject);
        UILabel lblOK = GameUtils.GetComponentInChildrenByName<UILabel>(OKBtn, "Label");
        if (mMessageData.okLabel != null)
        {
            lblOK.text = mMessageData.okLabel;
        }
        else
        {
            lblOK.text = LanguageManager.Get("OK");
        }
        UILabel lbl = GameUtils.GetComponentInChildrenByName<UILabel>(CancleBtn, "Label");
        if (messageData.cancleLabel != null)
            lbl.text = mMessageData.cancleLabel;
        else
            lbl.text = LanguageManager.Get("Cancle");
    }

    void StyleChange()
    {
        GameObject CancleBtn = GameUtils.FindGameObjectInChildrenByName("CancleBtn", gameObject);
        GameObject OKBtn = GameUtils.FindGameObjectInChildrenByName("OKBtn", gameObject);
        // OK and Close are re-enabled on every style change because NoneBtn disables them; without
        // this step they would stay disabled after a switch away from NoneBtn.
        OKBtn.GetComponent<UIButton>().isEnabled = true;
        GameObject CloseBtn = GameUtils.FindGameObjectInChildrenByName("CloseBtn", gameObject);
        CloseBtn.GetComponent<UIButton>().isEnabled = true;
        switch (style)
        {
            case MessageBoxManager.Style.OKAndCancle:
            case MessageBoxManager.Style.CancleAndOK:
            case MessageBoxManager.Style.CloseOkAndCancle:
                // CloseBtn is shown or hidden inside the OK or Cancel null checks, so its
                // visibility follows those branches.
                if (CancleBtn != null)
                {
                    Utility.Show(CancleBtn);
                    CSTransform.SetLocalX(CancleBtn.transform, m_CancleOrignalPos.x);
                }
                if (OKBtn != null)
                {
                    Utility.Show(OKBtn);
                    Utility.Show(CloseBtn);
                    CSTransform.SetLocalX(OKBtn.transform, m_OkOrignalPos.x);
                }
                break;
            case MessageBoxManager.Style.OnlyOK:
                if (CancleBtn != null)
                {
                    Utility.Hide(CancleBtn);
                    Utility.Hide(CloseBtn);
                }
                if (OKBtn != null)
                {
                    // OnlyOK hides Cancel and Close and centres OK at X 0.
                    CSTransform.SetLocalX(OKBtn.transform, 0);
                }
                break;
            case MessageBoxManager.Style.OnlyCancle:
                if (CancleBtn != null)
                {
                    CSTransform.SetLocalX(CancleBtn.transform, 0);
                }
                if (OKBtn != null)
                {
                    Utility.Hide(OKBtn);
                    Utility.Hide(CloseBtn);
                }
                break;
            case MessageBoxManager.Style.NoneBtn:
                if (CancleBtn != null)
                {
                    Utility.Hide(CancleBtn);
                }
                if (OKBtn != null)
                {
                    // NoneBtn leaves OK visible and centred but disables it, and it also disables
                    // Close.
                    CloseBtn.GetComponent<UIButton>().isEnabled = false;
                    OKBtn.GetComponent<UIButton>().isEnabled = false;
                    CSTransform.SetLocalX(OKBtn.transform, 0);
                }
                break;
        }
    }

    /// <summary>
    /// These are the local positions captured in Awake and used by StyleChange.
    /// </summary>
    Vector3 m_OkOrignalPos;
    Vector3 m_CancleOrignalPos;
}

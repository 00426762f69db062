/*
 * Keeps a daily sign-in calendar loaded from the server and drives the sign-in panel from it.
 * GetSignInfo stores each day's state and the server's current day, counts signed days, and may
 * queue a hint that opens the panel. RegisterEvent hooks the panel's events: ShowSignItem fills
 * one cell, and ClickedSignItem sends a sign request through ReqSign and SendReqsign. A successful
 * request marks the day signed locally and redraws the panel. ShowSignInPanel needs m_Info from a
 * finished GetSignInfo; without it, it moves on to the next hint.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

using RALSAVO;

public class SignInProxy : Singleton<SignInProxy>
{
    /// <summary>
    /// One entry per calendar day, where index i is day i+1; stays null until GetSignInfo gets a
    /// success response.
    /// </summary>
    private List<SignData> m_Info;
    /// <summary>
    /// Signed-day count shown in the summary text; SendReqsign raises it locally on each success
    /// without fetching again.
    /// </summary>
    int m_SignedCount;
    /// <summary>
    /// Set only by GetSignInfo; at most one entry can match today, so it ends as 0 or 1.
    /// </summary>
    int m_SignedCanReceive;
    private List<ActivityAllInfo> info;
    /// <summary>
    /// Server day number, 1-based: earlier days go through the makeup path in ReqSign, and later
    /// days can't be clicked.
    /// </summary>
    int today = 1;

    /// <summary>
    /// Lets the sign hint be registered once; GetSignInfo clears it when it queues the hint.
    /// </summary>
    public bool ShowState = true;

    /// <summary>
    /// Handler for ActProxy.activeUpdate; it ignores k and reloads the sign activity list
    /// (EActivitySign, type 1) into the panel if it is open.
    /// </summary>
    void upDateData(ActivityAllInfokey k)
    {
        info = Singleton<ActProxy>.instance.GetListActivityAllInfo(new ActivityAllInfokey() { bigtype = ActBigtype.EActivitySign, type = 1 });
        SignInPanel panel = SingletonBehaviour<UIManager>.instance.GetPanelComp<SignInPanel>(UIPath.SignInPanel);
        if (panel != null)
        {
            panel.SetInfoData(info);
        }
    }

    void ShowData()
    {
        info = Singleton<ActProxy>.instance.GetListActivityAllInfo(new ActivityAllInfokey() { bigtype = ActBigtype.EActivitySign, type = 1 });
        SignInPanel panel = SingletonBehaviour<UIManager>.instance.GetPanelComp<SignInPanel>(UIPath.SignInPanel);
        if (panel != null)
        {
            panel.SetInfoData(info);
        }
    }

    /// <summary>
    /// Each call adds the three handlers again.
    /// </summary>
    public void RegisterEvent()
    {
        SignInPanel.Action_ClickedSignItem += ClickedSignItem;
        SignInPanel.Action_ShowSignItem += ShowSignItem;
        Singleton<ActProxy>.instance.activeUpdate += upDateData;

    }

    void CallBackReawd(ACSActionResp _resp)
    {
        CoroutineProvider.instance.StartCoroutine(Singleton<LuckyDrawMngProxy>.instance.ShowRewardView());
    }

    /// <summary>
    /// Yields 1 when the transport succeeds, even if nErrorCode is negative, and leaves state
    /// unchanged then; on a transport error it removes the Sign menu and yields 0.
    /// </summary>
    public IEnumerator GetSignInfo()
    {
        var net = new WaitForResp<ACSGetSignInfoReq, ACSGetSignInfoResp>(new ACSGetSignInfoReq { roleID = RoleManager.instance.myPlayerData.publicInfo.RoleID });
        yield return CoroutineProvider.instance.StartCoroutine(net);
        if (!net.error.HasValue)
        {
            if (net.resp.nErrorCode >= 0)
            {
                m_Info = net.resp.arrSignData;
                today = net.resp.today;
                m_SignedCount = 0;
                m_SignedCanReceive = 0;
				// Example: today 3, states [1,1,0,0] gives m_SignedCount 2 and m_SignedCanReceive
				// 1 (index 2 is day 3); the unsigned day 4 is counted nowhere.
				for (int i = 0; i < m_Info.Count; ++i)
                {
                    switch ((eSignState)m_Info[i].state)
                    {
                        case eSignState.signed:
                            m_SignedCount++;
                            break;
                        case eSignState.unsigned:
                            if (net.resp.today == i + 1)
                            {
                                m_SignedCanReceive++;
                            }
                            break;
                    }
                }

                if (ShowState && m_SignedCanReceive > 0)
                {
                    ShowState = false;
                    SignHint hint = new SignHint();
                    hint.m_eHintType = NoticType.ShowSignPanel;
                    Singleton<HintProxy>.instance.Register(hint);
                }

                SignInPanel panel = SingletonBehaviour<UIManager>.instance.GetPanelComp<SignInPanel>(UIPath.SignInPanel);
                if (panel != null)
                {
                    // Rebuilds the cells to match the day count before the summary text is
                    // refreshed.
                    panel.ResetItems(m_Info.Count);
                }
                UpdateSignInfo();
            }
            yield return 1;
        }
        else
        {
            WorldMapManager.instance.RemoveMenu(WorldMapManager.MenuType.Sign);
            yield return 0;
        }
    }

    /// <summary>
    /// A day below today needs the SIGN_BUQIAN VIP privilege, a confirmation, and 20 Cash, and is
    /// then sent with type 1. Other days go with type 0, the value of unsigned.
    /// </summary>
    public void ReqSign(uint day = 1)
    {
        if (day < today)
        {
            if (!VipPayProxy.CheckVip_Privilege(VIPConfigType.SIGN_BUQIAN, RoleManager.instance.myPlayerData.publicInfo.VipLevel)) return;

            MessageBoxManager.instance.ShowMessageBox(StringTableReader.instance.GetItem("sign_buqian1"), StringTableReader.instance.GetItem("sign_buqian"),
                UIPath.MessageBox, (MessageBoxManager.Result result) =>
                {
                    if (result == MessageBoxManager.Result.OK)
                    {
                        // 20点券购买
                        var dicItemCost = new Dictionary<AssetType, int>();
                        dicItemCost.Add(AssetType.Cash, 20);
                        // The send runs only as the callback of the asset check, so Cancel or too
                        // little Cash sends nothing.
                        if (StoreProxy.CheckEnoughAsset_AndAction(dicItemCost, 
                            () => { CoroutineProvider.instance.StartCoroutine(SendReqsign(day, 1)); }) == false) return;
                    }
                }, MessageBoxManager.Style.CancleAndOK, 0, false
                , StringTableReader.instance.GetItem("OK")
                , StringTableReader.instance.GetItem("Cancle"));
        }
        else
        {
            CoroutineProvider.instance.StartCoroutine(SendReqsign(day, (int)eSignState.unsigned));
        }
    }

    /// <summary>
    /// Both type branches mark entry day-1 signed and redraw the panel; a failed response changes
    /// nothing.
    /// </summary>
    IEnumerator SendReqsign(uint day, int type)
    {
        var net = new WaitForResp<ACSSignReq, ACSSignResp>(new ACSSignReq { nType = type, nDay = day });
        yield return CoroutineProvider.instance.StartCoroutine(net);
        if (!net.error.HasValue)
        {
            if (net.resp.nErrorCode >= 0)
            {
                ++m_SignedCount;
                switch (type)
                {
                    case 0:
                        m_Info[(int)day - 1].state = (int)eSignState.signed;
                        SignInPanel panel = SingletonBehaviour<UIManager>.instance.GetPanelComp<SignInPanel>(UIPath.SignInPanel);
                        if (panel != null)
                        {
                            panel.ResetItems(m_Info.Count);
                        }
                        UpdateSignInfo();
                        break;
                    default:  //补签
                        m_Info[(int)day - 1].state = (int)eSignState.signed;
                        SignInPanel panel1 = SingletonBehaviour<UIManager>.instance.GetPanelComp<SignInPanel>(UIPath.SignInPanel);
                        if (panel1 != null)
                        {
                            panel1.ResetItems(m_Info.Count);
                        }
                        UpdateSignInfo();
                        break;
                }
            }
        }
    }

    /// <summary>
    /// The summary shows the signed count and the lowest VIP level that grants SIGN_BUQIAN.
    /// </summary>
    public void UpdateSignInfo()
    {
        SignInPanel panel = SingletonBehaviour<UIManager>.instance.GetPanelComp<SignInPanel>(UIPath.SignInPanel);
        if (panel != null)
        {
            VIPReader.TInfo vip = VIPReader.GetVipLowestTable(VIPConfigType.SIGN_BUQIAN);
            panel.SetSignInfo(string.Format(StringTableReader.instance.GetItem("sign_1"), m_SignedCount, vip.key.level));
        }
    }

    public void ShowSignInPanel()
    {
        if (m_Info == null)
        {
            Singleton<HintProxy>.instance.ShowNext();
            return;
        }
        // Whole weeks passed divided by week rows minus 3, both with integer division first.
        // Example: today 10, 30 days gives 10/7=1 and (30+6)/7=5, so 1/2 = 0.5.
        float val = (int)(today / 7) / (float)((m_Info.Count + 6) / 7-3);
        // The callback runs after the panel loads; it rebuilds the cells, sets the bar, and fills
        // the summary and activity data.
        SingletonBehaviour<UIManager>.instance.AddPanelAsync(UIPath.SignInPanel, (GameObject go) =>
        {
            SignInPanel panel = SingletonBehaviour<UIManager>.instance.GetPanelComp<SignInPanel>(UIPath.SignInPanel);
            panel.ResetItems(m_Info.Count,true);
            panel.SetbarVal(val);
            UpdateSignInfo();
            ShowData();
        });
    }

    /// <summary>
    /// Matches the numeric state field the server sends in SignData.
    /// </summary>
    enum eSignState
    {
        signed = 1,
        unsigned = 0
    }

    /// <summary>
    /// Fills cell index from the first prize only; it returns without drawing when there is no
    /// data, the index is out of range, the panel is closed, the prize list is empty or the item is
    /// unknown.
    /// </summary>
    void ShowSignItem(int index, int deIndex)
    {
        if (m_Info == null) return;
        if (index < 0 || index >= m_Info.Count) return;

        SignInPanel panel = SingletonBehaviour<UIManager>.instance.GetPanelComp<SignInPanel>(UIPath.SignInPanel);
        if (panel == null) return;

        if (m_Info.Count == 0) return;
        if (m_Info[index].prizeList.Count == 0) return;
        uint itemid = (uint)m_Info[index].prizeList[0].nItemID;
        ItemData data = Singleton<ItemReader>.instance.GetItem(itemid);
        if (data == null) return;

        string showImage = StoreProxy.GetItemIconPath(data);

        string mulType = string.Empty;
        string mulValue = string.Empty;
        // A nonzero multiple gets a label chosen by whether the item is time-based, and a value
        // such as "V2" for multiple 2.
        if (m_Info[index].multiple != 0)
        {
            mulType = data.useMeans == GoodsUseMeans.EnmUseMeans_Time ? StringTableReader.instance.GetItem("sign_2") : StringTableReader.instance.GetItem("sign_3");
            mulValue = "V" + m_Info[index].multiple;
        }

        // The first flag is true for signed days; the second only for today's unsigned cell; the
        // third for unsigned days before today.
        bool bget = m_Info[index].state == (int)eSignState.signed;
        bool buqian = m_Info[index].state == (int)eSignState.unsigned && today == index + 1;
        bool bunsign = m_Info[index].state == (int)eSignState.unsigned && (index + 1) < today;

        string itemCount = ItemProxy.GetTimeDesc(itemid, (int)m_Info[index].prizeList[0].nQuantity);

        panel.SetTip(index, itemid);
        panel.SetItem(index, (index + 1).ToString(), itemCount, showImage, mulType, mulValue, bget, buqian, bunsign);
    }

    //点击签到领取
    void ClickedSignItem(int index)
    {
        if (m_Info == null) return;
        if (index < 0 || index >= m_Info.Count) return;
        if (m_Info[index].state == (int)eSignState.signed) return;
        // Ignores signed days and future days, then turns the index into a 1-based day number for
        // ReqSign.
        if (m_Info[index].state == (int)eSignState.unsigned && today < index + 1) return;

        ReqSign((uint)(index + 1));
    }
}

/// <summary>
/// Pairs a position index with a GoodsPriceInfo record.
/// </summary>
class GoodsPriceInfoEx
{
    public int index;
    public GoodsPriceInfo info;
}

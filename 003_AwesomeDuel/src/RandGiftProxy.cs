/*
 * Registers a random-gift recharge page (activity type 12 under EActivityRechangeAct) with
 * ActRechangeProxy, which later calls back ShowPanel and UpdatePanel. It also answers the RandGift
 * panel's buy action. The methods share m_info, which each of RegisterEvent, ShowPanel,
 * UpdatePanel and RefreshPage re-reads from ActProxy.m_SpecialInfo under Special_AddEvil.
 * RandReChange reads m_info without re-reading it, so one of those methods has to run before the
 * first buy. Red point 412 mirrors m_info.freeTimes.
 */
using UnityEngine;
using System.Collections.Generic;
using RALSAVO;


public class RandGiftProxy : Singleton<RandGiftProxy> {
    private  RandGift panel;

    public int Index;
    public int time;
    public int ReceiveALL;
    public int MaxReceive;
    private SpecialActInfo m_info;
    public void RegisterEvent()
    {
        // Removing the handler before adding it keeps a single subscription when RegisterEvent
        // runs more than once.
        RandGift.Action_RandBuyGift -= RandReChange;
        RandGift.Action_RandBuyGift += RandReChange;
        ActivityAllInfokey key = new ActivityAllInfokey();
        key.type = 12;
        key.bigtype = ActBigtype.EActivityRechangeAct;
        List<ActivityAllInfo> acts = Singleton<ActProxy>.instance.GetListActivityAllInfo(key, true);
        // With no matching activity list, no page is registered and red point 412 is not set
        // either.
        if (acts == null) return;
        ActPageInfo info = new ActPageInfo();
        info.eType = key;
        info.UpdateInfo = UpdatePanel;
        info.ShowPanel = ShowPanel;
        info.path = UIPath.RandGift_prefabName;
        Singleton<ActRechangeProxy>.instance.RegisterPage(info);

        if (Singleton<ActProxy>.instance.m_SpecialInfo.ContainsKey(SpecialActType.Special_AddEvil))
        {
            m_info = Singleton<ActProxy>.instance.m_SpecialInfo[SpecialActType.Special_AddEvil];
            // The free-draw badge is only set while the special activity reports itself open
            // (ifOpen == 1).
            if (m_info.ifOpen == 1)
            {
                Singleton<RedpointProxy>.instance.SetPointInfo(412, m_info.freeTimes);
            }
        }
    }

    private void ShowPanel(ActivityAllInfokey key)
    {
        if (!Singleton<ActProxy>.instance.m_SpecialInfo.ContainsKey(SpecialActType.Special_AddEvil)) return;
        m_info = Singleton<ActProxy>.instance.m_SpecialInfo[SpecialActType.Special_AddEvil];
        // The panel reference is kept so that RefreshPage can redraw it later.
        panel = SingletonBehaviour<UIManager>.instance.GetPanelComp<RandGift>(UIPath.RandGift_prefabName, false);
        panel.initview(m_info);
        panel.SetRand(false, true,m_info.nRaffleResult);
    }

    private void UpdatePanel(ActivityAllInfokey _key)
    {
        ActivityAllInfokey key = new ActivityAllInfokey();
        key.type = 12;
        key.bigtype = ActBigtype.EActivityRechangeAct;
        // The page is registered with a fixed key, so updates for any other activity page are
        // ignored.
        if (_key.type != key.type || _key.bigtype != key.bigtype)  return;

        m_info = Singleton<ActProxy>.instance.m_SpecialInfo[SpecialActType.Special_AddEvil];
        Singleton<RedpointProxy>.instance.SetPointInfo(412, m_info.freeTimes);
        // Index keeps the latest raffle result for readers outside this class.
        Index = m_info.nRaffleResult;
        panel = SingletonBehaviour<UIManager>.instance.GetPanelComp<RandGift>(UIPath.RandGift_prefabName, false);
        panel.SetRand(true, false,m_info.nRaffleResult);
    }

    private void RandReChange()
    {
        // A free draw sends the Special_AddEvil action request with cType 0. When no free draws
        // are left, it shows the "RanfGiftBuy_1" string-table message and sends nothing.
        if (m_info.freeTimes>0)
        {
            SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(
                            Singleton<ActProxy>.instance.SpecialActionReq(SpecialActType.Special_AddEvil, 0, 0));//随机请求 cType传 0
        }
        else
        {
            Singleton<MessageBoxManager>.instance.ShowMessage(Singleton<StringTableReader>.instance.GetItem("RanfGiftBuy_1"));
        }
    }

    public void RefreshPage()
    {
        // panel is only set once ShowPanel or UpdatePanel has run, so before that this does
        // nothing.
        if (panel != null)
        {
            m_info = Singleton<ActProxy>.instance.m_SpecialInfo[SpecialActType.Special_AddEvil];
            panel.initview(m_info);
            panel.SetRand(false, true, m_info.nRaffleResult);
        }
    }
}

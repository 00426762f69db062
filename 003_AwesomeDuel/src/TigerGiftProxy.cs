/*
 * Connects the slot-machine gift activity to its panel. RegisterEvent subscribes to the panel's
 * static events and, when the activity exists, registers a page with ActProxy whose ShowPanel and
 * UpdatePanel callbacks are invoked later. Both callbacks and RefreshPage re-read the lottery
 * record from ActProxy.m_SpecialInfo into actValueInfo. RandReChange then uses that record to
 * decide whether a draw request may be sent.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using RALSAVO;


public class TigerGiftProxy : Singleton<TigerGiftProxy> 
{
    public List<RALSAVO.ItemBase> m_prizeList;
    private RALSAVO.SpecialActInfo actValueInfo;
    public int[] Index;
    public int[] Itemid;
    TigerGift panel;
    public TigerGiftProxy()
    {
    }
    public void RegisterEvent()
    {
        // Removing each handler before adding it keeps one subscription per handler, even when
        // RegisterEvent runs more than once.
        TigerGift.Action_TigerGift -= RandReChange;
        TigerGift.Action_TigerGift += RandReChange;

        TigerGift.Action_ReceiveTigerGift -= ReceiveTigerGift;
        TigerGift.Action_ReceiveTigerGift += ReceiveTigerGift;

        ActivityAllInfokey key;
        key = new ActivityAllInfokey();

        key.type = (int)ActEnum.TigerMachine;
        key.bigtype = ActBigtype.EActivity;

        List<ActivityAllInfo> all = Singleton<ActProxy>.instance.GetListActivityAllInfo(key, true);
        // Without activity info for this key, no page is registered and the red point is not set.
        if (all == null)
            return;
        ActPageInfo actinfo = new ActPageInfo();
        actinfo.eType = key;
        actinfo.path = UIPath.SlotsGift_prefabName;
        actinfo.ShowPanel = ShowPanel;
        actinfo.UpdateInfo = UpdatePanel;
        Singleton<ActProxy>.instance.RegisterPage(actinfo);

        if (!Singleton<ActProxy>.instance.m_SpecialInfo.ContainsKey(SpecialActType.SPECIAL_ACT_TIGER_LOTTERY))
            return;
        actValueInfo = Singleton<ActProxy>.instance.m_SpecialInfo[SpecialActType.SPECIAL_ACT_TIGER_LOTTERY];

        Singleton<RedpointProxy>.instance.SetPointInfo((int)RedpointActNodeType.RedpointAct_TigerMachineGet, actValueInfo.freeTimes);
    }
    /// <summary>
    /// True while the current panel instance still needs initview. It is set back to true whenever
    /// no panel was cached, so a newly opened panel is initialised once and later calls only update
    /// the counts.
    /// </summary>
    bool state = true;
    void ShowPanel(ActivityAllInfokey key)
    {
        if (!Singleton<ActProxy>.instance.m_SpecialInfo.ContainsKey(SpecialActType.SPECIAL_ACT_TIGER_LOTTERY))
            return;
        actValueInfo = Singleton<ActProxy>.instance.m_SpecialInfo[SpecialActType.SPECIAL_ACT_TIGER_LOTTERY];
        if (panel == null)
            state = true;
        panel = SingletonBehaviour<UIManager>.instance.GetPanelComp<TigerGift>(UIPath.SlotsGift_prefabName);
        if (panel != null && state)
        {
            panel.initview(actValueInfo, 0);
            state = false;
        }
        
        if(panel!=null)
            panel.SetInfo(actValueInfo.freeTimes, actValueInfo.TotalGet);

    }

    void UpdatePanel(ActivityAllInfokey _key)
    {
        ActivityAllInfokey key;
        key = new ActivityAllInfokey();

        key.type = (int)ActEnum.TigerMachine;
        key.bigtype = ActBigtype.EActivity;
        // Updates for other activities are ignored.
        if (_key.type != key.type || _key.bigtype != key.bigtype)
            return;

        actValueInfo = Singleton<ActProxy>.instance.m_SpecialInfo[SpecialActType.SPECIAL_ACT_TIGER_LOTTERY];

        Singleton<RedpointProxy>.instance.ActivityPointRed((int)RedpointActNodeType.RedpointAct_TigerMachineGet, (uint)actValueInfo.freeTimes);

        // All three slots get the same raffle result and the same item id.
        Index = new int[3];
        Itemid = new int[3];

        Index[0] = actValueInfo.nRaffleResult;
        Itemid[0] = 189;
        Index[1] = actValueInfo.nRaffleResult;
        Itemid[1] = 189;
        Index[2] = actValueInfo.nRaffleResult;
        Itemid[2] = 189;
        List<RALSAVO.ItemBase> TigerList = new List<RALSAVO.ItemBase>();
        // The panel spins toward a single item: the one at the raffle-result index in itemsToGet.
        TigerList.Add(actValueInfo.itemsToGet[actValueInfo.nRaffleResult]);
        panel = SingletonBehaviour<UIManager>.instance.GetPanelComp<TigerGift>(UIPath.SlotsGift_prefabName);

        if (panel != null)
            panel.TigerStart(TigerList);
    }
    private void ReceiveTigerGift(List<RALSAVO.ItemBase> ReawdGift)
    {
        CoroutineProvider.instance.StartCoroutine(Singleton<LuckyDrawMngProxy>.instance.ShowRewardRaffView(ReawdGift, 1.0f));
    }
    private void RandReChange( )
    {
      
        // A draw request is sent only while free draws remain. Otherwise a message box appears,
        // and OK opens the VIP pay panel.
        if (actValueInfo.freeTimes > 0)
        {
            CoroutineProvider.instance.StartCoroutine(Singleton<ActProxy>.instance.SpecialActionReq(RALSAVO.SpecialActType.SPECIAL_ACT_TIGER_LOTTERY, 0, 0));
        }
        else
        {
            MessageBoxManager.instance.ShowMessageBox(string.Empty, "您的次数不足，提升VIP等级可以增加次数哟！是否去提升下VIP等级？", UIPath.MessageBox, (result) =>
            {
                if (result == MessageBoxManager.Result.OK)
                {
                    Singleton<VipPayProxy>.instance.ShowPayPanel(true);
                }
            });
        }
            
    }
    public void RefreshPage()
    {
       /*
        * 刷新
        *   */
        
        if (panel != null)
        {
            actValueInfo = Singleton<ActProxy>.instance.m_SpecialInfo[SpecialActType.SPECIAL_ACT_TIGER_LOTTERY];
            panel.SetInfo(actValueInfo.freeTimes, actValueInfo.TotalGet);
            Singleton<RedpointProxy>.instance.SetPointInfo((int)RedpointActNodeType.RedpointAct_TigerMachineGet, actValueInfo.freeTimes);
        }
        
        
    }
    public void InitView()
    {
        
    }


}

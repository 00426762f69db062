/*
 * Handles the CD-key redemption page: it registers the page with ActProxy under activity type 10
 * and sends each confirmed key to the server in a coroutine. On success it shows the rewarded
 * items and clears the input field, and an update for the same key also clears the input.
 */
using System.Collections;
using System.Collections.Generic;
using RALSAVO;
using UnityEngine;

public class CdkGiftProxy : Singleton<CdkGiftProxy> 
{
    public CdkGiftProxy()
    {
    }

    public void RegisterEvent()
    {
        // Removing before adding keeps a single subscription however often RegisterEvent runs.
        CdkGift.Action_Conform -= CDKey;
        CdkGift.Action_Conform += CDKey;

        ActivityAllInfokey key = new ActivityAllInfokey();
        key.type = 10;
        key.bigtype = ActBigtype.EActivity;
        var info = Singleton<ActProxy>.instance.GetListActivityAllInfo(key, true);
        // With no activity entry the page is never registered, though the confirm handler stays
        // subscribed.
        if (null == info)
            return;

        ActPageInfo info1 = new ActPageInfo();
        info1.eType = key;
        info1.path = UIPath.CdkGift_prefabName;
        info1.ShowPanel = ShowPanel;
        info1.UpdateInfo = UpdatePanel;
        Singleton<ActProxy>.instance.RegisterPage(info1);
    }

    void ShowPanel(ActivityAllInfokey key)
    {
        CdkGift ga = SingletonBehaviour<UIManager>.instance.GetPanelComp<CdkGift>(UIPath.CdkGift_prefabName);
        if (null != ga)
        {
           
        }
    }

    void UpdatePanel(ActivityAllInfokey key)
    {
        if (key.type == 10 && key.bigtype == ActBigtype.EActivity)
        {
            CdkGift ga = SingletonBehaviour<UIManager>.instance.GetPanelComp<CdkGift>(UIPath.CdkGift_prefabName);
            if (null != ga)
            {
                ga.clearChar();
            }
        }
    }

    void CDKey(string cdk)
    {
        (SingletonMonoBehaviour<CoroutineProvider>.instance).StartCoroutine(CDKeyReq(cdk));
    }

    IEnumerator CDKeyReq(string cdk)
    {
        var net = new WaitForResp<ACSCDKeyReq, ACSCDKeyResp>(new ACSCDKeyReq { szCDKey = cdk });
        yield return (SingletonMonoBehaviour<CoroutineProvider>.instance).StartCoroutine(net);
        // Only a response with no transport error and error code 0 counts as success; any other
        // outcome leaves the panel and its text unchanged.
        if (net.error == null && net.resp.nErrorCode == 0)
        {
            (SingletonMonoBehaviour<CoroutineProvider>.instance).StartCoroutine(Singleton<LuckyDrawMngProxy>.instance.ShowRewardRaffView(net.resp.arrItem, 0.1f));

            CdkGift ga = SingletonBehaviour<UIManager>.instance.GetPanelComp<CdkGift>(UIPath.CdkGift_prefabName);
            if (null != ga)
            {
                ga.clearChar();
            }
        }
    }
}

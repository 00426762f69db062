using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class InvGiftProxy : Singleton<InvGiftProxy>
{
    private List<ActivityAllInfo> info = null;
    private RALSAVO.ActivityFrameInfo frameinfo = null;
    private ActivityAllInfokey curKey;
    public string InvCdk = string.Empty;

    public string m_szDevideCode = "pc";

    private static Action<GameObject> aks = (GameObject go) =>
    {

    };

    public void RegisterEvent()
    {
        BindKey.Action_Conform -= BingKeyConform;
        BindKey.Action_Conform += BingKeyConform;
        InvGiftPanel.Action_bind -= BingShow;
        InvGiftPanel.Action_bind += BingShow;

        InvGiftPanel.Action_InvFriend -= InvFriendShow;
        InvGiftPanel.Action_InvFriend += InvFriendShow;

        ActivityAllInfokey tempKey = new ActivityAllInfokey();
        tempKey.type = 0x16;
        tempKey.bigtype = ActBigtype.EActivity;
        ActPageInfo page = new ActPageInfo();
        page.eType = tempKey;
        page.path = UIPath.InvGiftPanel;
        page.ShowPanel = ShowPanel;
        page.UpdateInfo = UpdatePanel;
        Singleton<ActProxy>.instance.RegisterPage(page);
        info = Singleton<ActProxy>.instance.GetListActivityAllInfo(tempKey, true);
        if (info != null)
        {
            SingletonMonoBehaviour<WorldMapManager>.instance.AddMenu(WorldMapManager.MenuType.InviteCode);
        }

		#if UNITY_IPHONE
		m_szDevideCode = SingletonMonoBehaviour<SDKManager>.instance.getUUID();
		#else
		m_szDevideCode = SingletonMonoBehaviour<SDKManager>.instance.getIMEI();
		#endif
    }

    private void BingKeyConform(string key)
    {
        string str = Singleton<StringTableReader>.instance.GetItem("InvCode_2");
        Singleton<MessageBoxManager>.instance.ShowMessageBox(string.Empty, str, UIPath.MessageBox, (result) =>
        {
            if (result == MessageBoxManager.Result.OK)
            {
                SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(BindInviteCodeReq(key));
            }
        }, MessageBoxManager.Style.CancleAndOK);
    }

    private void BingShow()
    {
        SingletonBehaviour<UIManager>.instance.AddPanelAsync(UIPath.BindKey, aks);
    }

    private void InvFriendShow()
    {
        SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(GetMyInviteListReq());
    }

    private bool getPoint()
    {
        foreach (ActivityAllInfo ainfo in info)
        {
            if (ainfo.ActInfo.State == RALSAVO.ActivityState.ACT_AS_OPEN && ainfo.Frameinfo.Open == 1)
            {
                return true;
            }
        }
        return false;
    }

    private void ShowPanel(ActivityAllInfokey key)
    {
        curKey = key;
        List<ActVo> TempData = Singleton<ActConfigTable>.instance.GetItemList((uint)key.bigtype, (uint)key.type);
        info = Singleton<ActProxy>.instance.GetListActivityAllInfo(key, true);
        RALSAVO.ActivityFrameInfo frameinfo = Singleton<ActProxy>.instance.GetActivityFrameInfo(key);
        if (info == null || frameinfo == null)
        {
            return;
        }
        InvGiftPanel panel = SingletonBehaviour<UIManager>.instance.GetPanelComp<InvGiftPanel>(UIPath.InvGiftPanel);
        if (panel != null)
        {
            panel.initview(SelectInfo(info), frameinfo, TempData);
            panel.SetActInfo(info[0].act.Title, InvCdk);
        }
    }

    private void UpdatePanel(ActivityAllInfokey key)
    {
        if (curKey.type != key.type || curKey.bigtype != key.bigtype)
        {
            return;
        }
        info = Singleton<ActProxy>.instance.GetListActivityAllInfo(key, true);
        if (info != null)
        {
            if (getPoint())
            {
                Singleton<RedpointProxy>.instance.SetPointInfo(key.type + 400, 1);
            }
            else
            {
                Singleton<RedpointProxy>.instance.SetPointInfo(key.type + 400, 0);
            }
        }

        List<ActVo> TempData = Singleton<ActConfigTable>.instance.GetItemList((uint)key.bigtype, (uint)key.type);
        RALSAVO.ActivityFrameInfo frameinfo = Singleton<ActProxy>.instance.GetActivityFrameInfo(key);
        if (info == null || frameinfo == null)
        {
            return;
        }
        InvGiftPanel panel = SingletonBehaviour<UIManager>.instance.GetPanelComp<InvGiftPanel>(UIPath.InvGiftPanel);
        if (panel != null)
        {
            panel.initview(SelectInfo(info), frameinfo, TempData);
            panel.SetActInfo(info[0].act.Title, InvCdk);
        }
    }

    private List<RALSAVO.ActivityInfo> SelectInfo(List<ActivityAllInfo> list)
    {
        List<RALSAVO.ActivityInfo> templist = new List<RALSAVO.ActivityInfo>();
        for (int i = 1; i < 20; i++)
        {
            foreach (ActivityAllInfo info in list)
            {
                if (info.act.Option_1 == i &&
                    info.ActInfo.State != RALSAVO.ActivityState.ACT_AS_CLOSED)
                {
                    templist.Add(info.ActInfo);
                    break;
                }
            }
        }
        return templist;
    }

    public IEnumerator GenerateInviteCodeReq()
    {
        RALSAVO.ACSGenerateInviteCodeReq req = new RALSAVO.ACSGenerateInviteCodeReq();

        req.szDevideCode = m_szDevideCode;
        WaitForResp<RALSAVO.ACSGenerateInviteCodeReq, RALSAVO.ACSGenerateInviteCodeResp> net = new WaitForResp<RALSAVO.ACSGenerateInviteCodeReq, RALSAVO.ACSGenerateInviteCodeResp>(req);
        yield return SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(net);
        if (net.error == null)
        {
            if (net.resp.nErrorCode == 0)
            {
                InvCdk = net.resp.szInviteCode;
            }
            yield return 1;
        }
        else
        {
            yield return 0;
        }
    }

    public IEnumerator BindInviteCodeReq(string invcode)
    {
        RALSAVO.ACSBindInviteCodeReq req = new RALSAVO.ACSBindInviteCodeReq();

        req.szInviteCode = invcode;
        req.szDeviceCode = m_szDevideCode;
        WaitForResp<RALSAVO.ACSBindInviteCodeReq, RALSAVO.ACSBindInviteCodeResp> net = new WaitForResp<RALSAVO.ACSBindInviteCodeReq, RALSAVO.ACSBindInviteCodeResp>(req);
        yield return SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(net);
        if (net.error == null)
        {
            if (net.resp.nErrorCode == 0)
            {
                Singleton<MessageBoxManager>.instance.ShowMessageBox(Singleton<StringTableReader>.instance.GetItem("InvCode_1"));
            }
        }
    }

    public IEnumerator GetMyInviteListReq()
    {
        RALSAVO.ACSGetMyInviteListReq req = new RALSAVO.ACSGetMyInviteListReq();
        WaitForResp<RALSAVO.ACSGetMyInviteListReq, RALSAVO.ACSGetMyInviteListResp> net = new WaitForResp<RALSAVO.ACSGetMyInviteListReq, RALSAVO.ACSGetMyInviteListResp>(req);
        yield return SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(net);
        if (net.error == null)
        {
            if (net.resp.nErrorCode == 0)
            {
                SingletonBehaviour<UIManager>.instance.AddPanelAsync(UIPath.InvBindPanel, delegate (GameObject go)
                {
                    InvBindPanel panel = SingletonBehaviour<UIManager>.instance.GetPanelComp<InvBindPanel>(UIPath.InvBindPanel);
                    panel.SetPlayerInfo(net.resp.arrRoleInfoList);
                });
            }
        }
    }
}

public class PlayerInfo
{
    public string name;
    public uint uLevel;
    public int Vip;
    public int Type;
    public RALSAVO.Gender gender;
    public long RoleID;
    public RALSAVO.OnlineState State = RALSAVO.OnlineState.ONLINE_STATE_OFFLINE;
}

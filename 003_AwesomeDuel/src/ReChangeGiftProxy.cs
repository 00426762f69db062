using System.Collections.Generic;
using RALSAVO;

/// <summary>
/// Wraps prize claiming, purchase and reward display for a recharge-gift activity. receive and
/// CallBackReawd both use actsubinfo, indexed by sub-type, to find the entry's status and prize
/// list. RegisterEvent and RefreshPage are empty.
/// </summary>
public class ReChangeGiftProxy : Singleton<ReChangeGiftProxy>
{
    public ActivityVo m_activty;

    public List<ItemBase> m_prizeList;

    private List<ActSubInfo> actsubinfo;
 
    private ActValueInfo valueInfo;

    public void RegisterEvent()
    {
    }

    private void receive(ActivityType act, int type)
    {
        // type is used as a list index. A claim is sent only while that entry's status is CanRecv,
        // so claimed or unavailable entries send nothing.
        if (actsubinfo[type].actStatus == ActStatus.ActStatus_CanRecv)
        {
            ACSRecvPrizeReq req = new ACSRecvPrizeReq();
            req.actType = act ;
            req.actSubType = actsubinfo[type].actSubType;
            SingletonBehaviour<NetworkManager>.instance.sendOneMsg(req);
        }
    }
    private void CallBackReawd(ACSActionResp _resp)
    {
         // The prize list is looked up by the reply's actSubType, which relies on the same index
         // order that receive uses.
         SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(Singleton<LuckyDrawMngProxy>.instance.ShowRewardView(actsubinfo[_resp.actSubType].prizeList, 0f, null, null, string.Empty)); 
    }

    private void Buy(ActivityType act, int type)
    {
        // The activity and type are passed through to ActivityProxy; the remaining arguments are
        // zeros and nulls.
        Singleton<ActivityProxy>.instance.Req_Action(act, type, 0, 0, null, null, null);
    }

    private void RefreshPage(Dictionary<ActivityType, RoleActInfo> info, bool isShow)
    {
       
    }


}

using RALSAVO;
using System;

/// <summary>
/// Registers the rank server's message IDs: requests by class name, replies and notifications
/// by id for decoding.
/// </summary>
public class MsgRegist_rankserver
{
    public static void init()
    {
        MessageMap.RegisterReqMessage(Convert.ToUInt16(MSGID_RANKSERVER.MSGID_CRAS_REQ_GETALLRANK), new RASGetAllRankReq());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(MSGID_RANKSERVER.MSGID_RASC_RESP_GETALLRANK), new Message<RASGetAllRankResp>());
        MessageMap.RegisterReqMessage(Convert.ToUInt16(MSGID_RANKSERVER.MSGID_CRAS_REQ_GETRANK), new RASGetRankReq());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(MSGID_RANKSERVER.MSGID_RASC_RESP_GETRANK), new Message<RASGetRankResp>());
    }
}

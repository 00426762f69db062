/*
 * Binds the two MSGID_CENTERDATASERVER request ids to request objects and their reply ids to typed
 * Message callbacks, in the same pattern as the other registration classes.
 */
using RALSAVO;
using System;
using System.Net.Sockets;

public class MsgRegist_centerdataserver
{
    public static void init()
    {
        // Each request is registered directly before its matching reply, so the pairs can be read
        // off line by line.
        MessageMap.RegisterReqMessage(Convert.ToUInt16(MSGID_CENTERDATASERVER.MSGID_CCDS_REQ_GETROLEDATA), new CDSGetRoleDataReq());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(MSGID_CENTERDATASERVER.MSGID_CDSC_RESP_GETROLEDATA), new Message<CDSGetRoleDataResp>());
        MessageMap.RegisterReqMessage(Convert.ToUInt16(MSGID_CENTERDATASERVER.MSGID_CCDS_REQ_GETACCOUNTDATA), new CDSGetAccountDataReq());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(MSGID_CENTERDATASERVER.MSGID_CDSC_RESP_GETACCOUNTDATA), new Message<CDSGetAccountDataResp>());
    }
}

/*
 * Registers the MSGID_AUTHSERVER ids with MessageMap: each CAUS request id is bound to a request
 * instance, and each AUSC reply id is bound to a Message wrapper typed with its reply class.
 */
using RALSAVO;
using System;
using System.Net.Sockets;

public class MsgRegist_authserver
{
    public static void init()
    {
        // Convert.ToUInt16 turns the enum member into the ushort key that MessageMap takes; a
        // member whose value falls outside 0 to 65535 would throw OverflowException here, during
        // registration.
        MessageMap.RegisterReqMessage(Convert.ToUInt16(MSGID_AUTHSERVER.MSGID_CAUS_REQ_GETAUTHINFO), new AUSGetAuthInfoReq());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(MSGID_AUTHSERVER.MSGID_AUSC_RESP_GETAUTHINFO), new Message<AUSGetAuthInfoResp>());
        MessageMap.RegisterReqMessage(Convert.ToUInt16(MSGID_AUTHSERVER.MSGID_CAUS_REQ_PUSHAUTHINFO), new AUSPushAuthInfoReq());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(MSGID_AUTHSERVER.MSGID_AUSC_RESP_PUSHAUTHINFO), new Message<AUSPushAuthInfoResp>());
        MessageMap.RegisterReqMessage(Convert.ToUInt16(MSGID_AUTHSERVER.MSGID_CAUS_REQ_GENERATELOGINSESSION), new AUSGenerateLoginSessionReq());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(MSGID_AUTHSERVER.MSGID_AUSC_RESP_GENERATELOGINSESSION), new Message<AUSGenerateLoginSessionResp>());
    }
}

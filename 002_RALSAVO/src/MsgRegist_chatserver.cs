/*
 * Registers the MSGID_CHATSERVER ids with MessageMap in one static init. CCHS ids go through
 * RegisterReqMessage with a fresh request object. CHSC ids go through RegisterCallBackMessage with
 * a Message wrapper whose type argument is the reply or notification class. Each call to init
 * creates new instances and registers them again, so how a repeated id is handled depends on
 * MessageMap.
 */
using RALSAVO;
using System;
using System.Net.Sockets;

public class MsgRegist_chatserver
{
    public static void init()
    {
        // Each request line is followed by the reply line for the same operation; adding an
        // operation means adding a new enum member and a new class for each side.
        MessageMap.RegisterReqMessage(Convert.ToUInt16(MSGID_CHATSERVER.MSGID_CCHS_REQ_MULTICASTCHAT), new CHSMultiCastChatReq());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(MSGID_CHATSERVER.MSGID_CHSC_RESP_MULTICASTCHAT), new Message<CHSMultiCastChatResp>());
        MessageMap.RegisterReqMessage(Convert.ToUInt16(MSGID_CHATSERVER.MSGID_CCHS_REQ_BROADCASTCHAT), new CHSBroadCastChatReq());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(MSGID_CHATSERVER.MSGID_CHSC_RESP_BROADCASTCHAT), new Message<CHSBroadCastChatResp>());
        // These two NOTI ids have no request registered beside them; they get only a callback
        // entry.
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(MSGID_CHATSERVER.MSGID_CHSC_NOTI_CHAT), new Message<CHSChatNoti>());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(MSGID_CHATSERVER.MSGID_CHSC_NOTI_BROADCASTCHAT), new Message<CHSBroadCastChatNoti>());
        // The system common message is registered three times: once as a request, once as a
        // response and once as a notification.
        MessageMap.RegisterReqMessage(Convert.ToUInt16(MSGID_CHATSERVER.MSGID_CCHS_REQ_SYSTEMCOMMONMSG), new CHSSystemCommonMsgReq());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(MSGID_CHATSERVER.MSGID_CHSC_RESP_SYSTEMCOMMONMSG), new Message<CHSSystemCommonMsgResp>());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(MSGID_CHATSERVER.MSGID_CHSC_NOTI_SYSTEMCOMMONMSG), new Message<CHSSystemCommonMsgNoti>());
        MessageMap.RegisterReqMessage(Convert.ToUInt16(MSGID_CHATSERVER.MSGID_CCHS_REQ_GETMSG), new CHSGetMsgReq());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(MSGID_CHATSERVER.MSGID_CHSC_RESP_GETMSG), new Message<CHSGetMsgResp>());
        MessageMap.RegisterReqMessage(Convert.ToUInt16(MSGID_CHATSERVER.MSGID_CCHS_REQ_READMSG), new CHSReadMsgReq());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(MSGID_CHATSERVER.MSGID_CHSC_RESP_READMSG), new Message<CHSReadMsgResp>());
        // The Center variants register their own ids and their own request and reply classes. They
        // are registered separately from the multicast and broadcast pairs above and do not share
        // types with them.
        MessageMap.RegisterReqMessage(Convert.ToUInt16(MSGID_CHATSERVER.MSGID_CCHS_REQ_CENTERMULTICASTCHAT), new CHSCenterMultiCastChatReq());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(MSGID_CHATSERVER.MSGID_CHSC_RESP_CENTERMULTICASTCHAT), new Message<CHSCenterMultiCastChatResp>());
        MessageMap.RegisterReqMessage(Convert.ToUInt16(MSGID_CHATSERVER.MSGID_CCHS_REQ_CENTERBROADCASTCHAT), new CHSCenterBroadCastChatReq());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(MSGID_CHATSERVER.MSGID_CHSC_RESP_CENTERBROADCASTCHAT), new Message<CHSCenterBroadCastChatResp>());
    }
}

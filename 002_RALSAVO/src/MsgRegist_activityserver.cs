/*
 * Binds each activity-server message id to a protocol class in MessageMap, so the network code can
 * pair ids with types both ways. init makes one RegisterReqMessage call per client request,
 * passing a fresh instance of the request class. It makes one RegisterCallBackMessage call per
 * server reply or push, passing a Message<T> wrapper for the type the body is read into. Ids come
 * from MSGID_ACTIVITYSERVER and are narrowed to UInt16, the width of CSHead.nMsgID. Nothing is
 * returned or checked, so these ids have no entry through this class until init has run.
 */
using RALSAVO;
using System;

/// <summary>
/// Registers the activity server's message IDs: requests by class name, replies and notifications
/// by id for decoding.
/// </summary>
public class MsgRegist_activityserver
{
    /// <summary>
    /// Makes 53 registrations in a fixed pattern: 22 requests, each directly followed by its reply,
    /// plus 9 pushes. Each push sits after the reply it shares a stem with, or stands alone when it
    /// has no request.
    /// </summary>
    public static void init()
    {
        // Convert.ToUInt16 goes through the enum's IConvertible and throws OverflowException for
        // an underlying value below 0 or above 65535. Every id in MSGID_ACTIVITYSERVER must
        // therefore fit the 16-bit header field; an id of 65536, for example, would throw here at
        // startup instead of wrapping to 0.
        MessageMap.RegisterReqMessage(Convert.ToUInt16(MSGID_ACTIVITYSERVER.MSGID_CACS_REQ_ACTACTION), new ACSActActionReq());
        // A reply is registered as Message<T> of its class, while a request passes a bare instance
        // of its class; ACSActActionResp is the type the body of this id is read into.
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(MSGID_ACTIVITYSERVER.MSGID_ACSC_RESP_ACTACTION), new Message<ACSActActionResp>());
        MessageMap.RegisterReqMessage(Convert.ToUInt16(MSGID_ACTIVITYSERVER.MSGID_CACS_REQ_ACTDATA), new ACSActDataReq());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(MSGID_ACTIVITYSERVER.MSGID_ACSC_RESP_ACTDATA), new Message<ACSActDataResp>());
        // The ACTDATA push has its own id and its own class, ACSActDataNoti, separate from the
        // ACTDATA reply above, so the two arrive as different types.
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(MSGID_ACTIVITYSERVER.MSGID_ACSC_NOTI_ACTDATA), new Message<ACSActDataNoti>());
        // ACTFOROTHERSERVER, ACTINFO on the next line and REGETACT further down have no request
        // registered here; the client only receives them.
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(MSGID_ACTIVITYSERVER.MSGID_ACSC_NOTI_ACTFOROTHERSERVER), new Message<ACSActForOtherServerNoti>());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(MSGID_ACTIVITYSERVER.MSGID_ACSC_NOTI_ACTINFO), new Message<ACSActInfoNoti>());
        MessageMap.RegisterReqMessage(Convert.ToUInt16(MSGID_ACTIVITYSERVER.MSGID_CACS_REQ_ACTITEM), new ACSActItemReq());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(MSGID_ACTIVITYSERVER.MSGID_ACSC_RESP_ACTITEM), new Message<ACSActItemResp>());
        MessageMap.RegisterReqMessage(Convert.ToUInt16(MSGID_ACTIVITYSERVER.MSGID_CACS_REQ_ACTRECORD), new ACSActRecordReq());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(MSGID_ACTIVITYSERVER.MSGID_ACSC_RESP_ACTRECORD), new Message<ACSActRecordResp>());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(MSGID_ACTIVITYSERVER.MSGID_ACSC_NOTI_ACTRECORD), new Message<ACSActRecordNoti>());
        MessageMap.RegisterReqMessage(Convert.ToUInt16(MSGID_ACTIVITYSERVER.MSGID_CACS_REQ_ACTION), new ACSActionReq());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(MSGID_ACTIVITYSERVER.MSGID_ACSC_RESP_ACTION), new Message<ACSActionResp>());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(MSGID_ACTIVITYSERVER.MSGID_ACSC_NOTI_ACTION), new Message<ACSActionNoti>());
        MessageMap.RegisterReqMessage(Convert.ToUInt16(MSGID_ACTIVITYSERVER.MSGID_CACS_REQ_BINDINVITECODE), new ACSBindInviteCodeReq());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(MSGID_ACTIVITYSERVER.MSGID_ACSC_RESP_BINDINVITECODE), new Message<ACSBindInviteCodeResp>());
        MessageMap.RegisterReqMessage(Convert.ToUInt16(MSGID_ACTIVITYSERVER.MSGID_CACS_REQ_CDKEY), new ACSCDKeyReq());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(MSGID_ACTIVITYSERVER.MSGID_ACSC_RESP_CDKEY), new Message<ACSCDKeyResp>());
        MessageMap.RegisterReqMessage(Convert.ToUInt16(MSGID_ACTIVITYSERVER.MSGID_CACS_REQ_GENERATEINVITECODE), new ACSGenerateInviteCodeReq());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(MSGID_ACTIVITYSERVER.MSGID_ACSC_RESP_GENERATEINVITECODE), new Message<ACSGenerateInviteCodeResp>());
        MessageMap.RegisterReqMessage(Convert.ToUInt16(MSGID_ACTIVITYSERVER.MSGID_CACS_REQ_GETACTINFO), new ACSGetActInfoReq());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(MSGID_ACTIVITYSERVER.MSGID_ACSC_RESP_GETACTINFO), new Message<ACSGetActInfoResp>());
        MessageMap.RegisterReqMessage(Convert.ToUInt16(MSGID_ACTIVITYSERVER.MSGID_CACS_REQ_GETACTIVEVALUE), new ACSGetActiveValueReq());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(MSGID_ACTIVITYSERVER.MSGID_ACSC_RESP_GETACTIVEVALUE), new Message<ACSGetActiveValueResp>());
        MessageMap.RegisterReqMessage(Convert.ToUInt16(MSGID_ACTIVITYSERVER.MSGID_CACS_REQ_GETACTIVITYINFO), new ACSGetActivityInfoReq());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(MSGID_ACTIVITYSERVER.MSGID_ACSC_RESP_GETACTIVITYINFO), new Message<ACSGetActivityInfoResp>());
        // GETACTIVITYINFO is one of the stems that have a request, a reply and a push; ACTDATA,
        // ACTRECORD, ACTION, GETSPECIALACTINFO and RAFFLE follow the same shape.
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(MSGID_ACTIVITYSERVER.MSGID_ACSC_NOTI_GETACTIVITYINFO), new Message<ACSGetActivityInfoNoti>());
        MessageMap.RegisterReqMessage(Convert.ToUInt16(MSGID_ACTIVITYSERVER.MSGID_CACS_REQ_GETCONSUMERANKACT), new ACSGetConsumeRankActReq());
        // ACSGetConsumeRankActResp, which holds the rank page and this role's own place, is the
        // type decoded for this id.
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(MSGID_ACTIVITYSERVER.MSGID_ACSC_RESP_GETCONSUMERANKACT), new Message<ACSGetConsumeRankActResp>());
        MessageMap.RegisterReqMessage(Convert.ToUInt16(MSGID_ACTIVITYSERVER.MSGID_CACS_REQ_GETGUILDACTINFO), new ACSGetGuildActInfoReq());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(MSGID_ACTIVITYSERVER.MSGID_ACSC_RESP_GETGUILDACTINFO), new Message<ACSGetGuildActInfoResp>());
        MessageMap.RegisterReqMessage(Convert.ToUInt16(MSGID_ACTIVITYSERVER.MSGID_CACS_REQ_GETMYINVITELIST), new ACSGetMyInviteListReq());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(MSGID_ACTIVITYSERVER.MSGID_ACSC_RESP_GETMYINVITELIST), new Message<ACSGetMyInviteListResp>());
        MessageMap.RegisterReqMessage(Convert.ToUInt16(MSGID_ACTIVITYSERVER.MSGID_CACS_REQ_GETPOINTONLINEACT), new ACSGetPointOnlineActReq());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(MSGID_ACTIVITYSERVER.MSGID_ACSC_RESP_GETPOINTONLINEACT), new Message<ACSGetPointOnlineActResp>());
        MessageMap.RegisterReqMessage(Convert.ToUInt16(MSGID_ACTIVITYSERVER.MSGID_CACS_REQ_GETPRIZE), new ACSGetPrizeReq());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(MSGID_ACTIVITYSERVER.MSGID_ACSC_RESP_GETPRIZE), new Message<ACSGetPrizeResp>());
        MessageMap.RegisterReqMessage(Convert.ToUInt16(MSGID_ACTIVITYSERVER.MSGID_CACS_REQ_GETSIGNINFO), new ACSGetSignInfoReq());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(MSGID_ACTIVITYSERVER.MSGID_ACSC_RESP_GETSIGNINFO), new Message<ACSGetSignInfoResp>());
        MessageMap.RegisterReqMessage(Convert.ToUInt16(MSGID_ACTIVITYSERVER.MSGID_CACS_REQ_GETSPECIALACTINFO), new ACSGetSpecialActInfoReq());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(MSGID_ACTIVITYSERVER.MSGID_ACSC_RESP_GETSPECIALACTINFO), new Message<ACSGetSpecialActInfoResp>());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(MSGID_ACTIVITYSERVER.MSGID_ACSC_NOTI_GETSPECIALACTINFO), new Message<ACSGetSpecialActInfoNoti>());
        MessageMap.RegisterReqMessage(Convert.ToUInt16(MSGID_ACTIVITYSERVER.MSGID_CACS_REQ_RAFFLE), new ACSRaffleReq());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(MSGID_ACTIVITYSERVER.MSGID_ACSC_RESP_RAFFLE), new Message<ACSRaffleResp>());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(MSGID_ACTIVITYSERVER.MSGID_ACSC_NOTI_RAFFLE), new Message<ACSRaffleNoti>());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(MSGID_ACTIVITYSERVER.MSGID_ACSC_NOTI_REGETACT), new Message<ACSReGetActNoti>());
        MessageMap.RegisterReqMessage(Convert.ToUInt16(MSGID_ACTIVITYSERVER.MSGID_CACS_REQ_RECVPRIZE), new ACSRecvPrizeReq());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(MSGID_ACTIVITYSERVER.MSGID_ACSC_RESP_RECVPRIZE), new Message<ACSRecvPrizeResp>());
        MessageMap.RegisterReqMessage(Convert.ToUInt16(MSGID_ACTIVITYSERVER.MSGID_CACS_REQ_SIGN), new ACSSignReq());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(MSGID_ACTIVITYSERVER.MSGID_ACSC_RESP_SIGN), new Message<ACSSignResp>());
        MessageMap.RegisterReqMessage(Convert.ToUInt16(MSGID_ACTIVITYSERVER.MSGID_CACS_REQ_SPECIALACTION), new ACSSpecialActionReq());
        // SPECIALACTION ends the list. A new activity message needs both its id in
        // MSGID_ACTIVITYSERVER and a call here before MessageMap holds an entry for it.
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(MSGID_ACTIVITYSERVER.MSGID_ACSC_RESP_SPECIALACTION), new Message<ACSSpecialActionResp>());
    }
}

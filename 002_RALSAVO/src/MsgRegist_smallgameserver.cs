/*
 * Registers the MSGID_SMALLGAMESERVER message ids in MessageMap, and it does so only when the
 * static init is called. The CSGS_REQ ids go through RegisterReqMessage with a new instance of
 * their request class. The SGSC_RESP and SGSC_NOTI ids go through RegisterCallBackMessage with a
 * new Message<T> that wraps their payload type. Each enum value becomes a ushort key through
 * Convert.ToUInt16, which throws OverflowException for any value outside 0 to 65535.
 */
using System;
using RALSAVO;

public class MsgRegist_smallgameserver
{
	/// <summary>
	/// Empty constructor. The registration is done by the static init, which needs no instance.
	/// </summary>
	public MsgRegist_smallgameserver() { }

	/// <summary>
	/// Each call creates new message objects and passes them to MessageMap again under the same
	/// ids. The lines mostly come in pairs, a CSGS request id followed by its SGSC response id,
	/// with three SGSC notification ids that have no request.
	/// </summary>
	public static void init()
	{
		MessageMap.RegisterReqMessage(Convert.ToUInt16(MSGID_SMALLGAMESERVER.MSGID_CSGS_REQ_GETPKPLAYERINFO), new SGSGetPKPlayerInfoReq());
		// The reply side is registered as Message<T> of the payload type, not as a bare payload
		// instance like the request above.
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(MSGID_SMALLGAMESERVER.MSGID_SGSC_RESP_GETPKPLAYERINFO), new Message<SGSGetPKPlayerInfoResp>());
		MessageMap.RegisterReqMessage(Convert.ToUInt16(MSGID_SMALLGAMESERVER.MSGID_CSGS_REQ_GETOPPONENTS), new SGSGetOpponentsReq());
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(MSGID_SMALLGAMESERVER.MSGID_SGSC_RESP_GETOPPONENTS), new Message<SGSGetOpponentsResp>());
		MessageMap.RegisterReqMessage(Convert.ToUInt16(MSGID_SMALLGAMESERVER.MSGID_CSGS_REQ_PK), new SGSPKReq());
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(MSGID_SMALLGAMESERVER.MSGID_SGSC_RESP_PK), new Message<SGSPKResp>());
		MessageMap.RegisterReqMessage(Convert.ToUInt16(MSGID_SMALLGAMESERVER.MSGID_CSGS_REQ_GETPKRECORD), new SGSGetPKRecordReq());
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(MSGID_SMALLGAMESERVER.MSGID_SGSC_RESP_GETPKRECORD), new Message<SGSGetPKRecordResp>());
		// MSGID_SGSC_NOTI_RANKCHANGED has only a callback entry, since no request id is registered
		// for it in this method.
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(MSGID_SMALLGAMESERVER.MSGID_SGSC_NOTI_RANKCHANGED), new Message<SGSRankChangedNoti>());
		MessageMap.RegisterReqMessage(Convert.ToUInt16(MSGID_SMALLGAMESERVER.MSGID_CSGS_REQ_CLEARCD), new SGSClearCDReq());
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(MSGID_SMALLGAMESERVER.MSGID_SGSC_RESP_CLEARCD), new Message<SGSClearCDResp>());
		MessageMap.RegisterReqMessage(Convert.ToUInt16(MSGID_SMALLGAMESERVER.MSGID_CSGS_REQ_BUYPKTIMES), new SGSBuyPKTimesReq());
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(MSGID_SMALLGAMESERVER.MSGID_SGSC_RESP_BUYPKTIMES), new Message<SGSBuyPKTimesResp>());
		MessageMap.RegisterReqMessage(Convert.ToUInt16(MSGID_SMALLGAMESERVER.MSGID_CSGS_REQ_GAMEINFO), new SGSGameInfoReq());
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(MSGID_SMALLGAMESERVER.MSGID_SGSC_RESP_GAMEINFO), new Message<SGSGameInfoResp>());
		MessageMap.RegisterReqMessage(Convert.ToUInt16(MSGID_SMALLGAMESERVER.MSGID_CSGS_REQ_GETFETEPLAYERINFO), new SGSGetFetePlayerInfoReq());
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(MSGID_SMALLGAMESERVER.MSGID_SGSC_RESP_GETFETEPLAYERINFO), new Message<SGSGetFetePlayerInfoResp>());
		MessageMap.RegisterReqMessage(Convert.ToUInt16(MSGID_SMALLGAMESERVER.MSGID_CSGS_REQ_GETRANKLIST), new SGSGetRankListReq());
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(MSGID_SMALLGAMESERVER.MSGID_SGSC_RESP_GETRANKLIST), new Message<SGSGetRankListResp>());
		MessageMap.RegisterReqMessage(Convert.ToUInt16(MSGID_SMALLGAMESERVER.MSGID_CSGS_REQ_GAMESTART), new SGSGameStartReq());
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(MSGID_SMALLGAMESERVER.MSGID_SGSC_RESP_GAMESTART), new Message<SGSGameStartResp>());
		// MSGID_SGSC_NOTI_STAGE follows the GAMESTART pair but is a separate id with its own type,
		// SGSStageNoti, and no request.
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(MSGID_SMALLGAMESERVER.MSGID_SGSC_NOTI_STAGE), new Message<SGSStageNoti>());
		MessageMap.RegisterReqMessage(Convert.ToUInt16(MSGID_SMALLGAMESERVER.MSGID_CSGS_REQ_FETERECORD), new SGSFeteRecordReq());
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(MSGID_SMALLGAMESERVER.MSGID_SGSC_RESP_FETERECORD), new Message<SGSFeteRecordResp>());
		MessageMap.RegisterReqMessage(Convert.ToUInt16(MSGID_SMALLGAMESERVER.MSGID_CSGS_REQ_FETEMATCHCANCEL), new SGSFeteMatchCancelReq());
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(MSGID_SMALLGAMESERVER.MSGID_SGSC_RESP_FETEMATCHCANCEL), new Message<SGSFeteMatchCancelResp>());
		MessageMap.RegisterReqMessage(Convert.ToUInt16(MSGID_SMALLGAMESERVER.MSGID_CSGS_REQ_GETMYFETERANK), new SGSGetMyFeteRankReq());
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(MSGID_SMALLGAMESERVER.MSGID_SGSC_RESP_GETMYFETERANK), new Message<SGSGetMyFeteRankResp>());
		MessageMap.RegisterReqMessage(Convert.ToUInt16(MSGID_SMALLGAMESERVER.MSGID_CSGS_REQ_GETFETEREPORT), new SGSGetFeteReportReq());
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(MSGID_SMALLGAMESERVER.MSGID_SGSC_RESP_GETFETEREPORT), new Message<SGSGetFeteReportResp>());
		// GETFETEREPORT has three ids: the request, its response and this notification, each with
		// a different type.
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(MSGID_SMALLGAMESERVER.MSGID_SGSC_NOTI_UPDATEFETEREPORT), new Message<SGSUpdateFeteReportNoti>());
		MessageMap.RegisterReqMessage(Convert.ToUInt16(MSGID_SMALLGAMESERVER.MSGID_CSGS_REQ_GETFETEHISTORY), new SGSGetFeteHistoryReq());
		// Final pair. A new small game server id needs a RegisterReqMessage line for its CSGS_REQ
		// id and a RegisterCallBackMessage line for its SGSC_RESP id, or only the latter for a
		// notification.
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(MSGID_SMALLGAMESERVER.MSGID_SGSC_RESP_GETFETEHISTORY), new Message<SGSGetFeteHistoryResp>());
	}
}

/// <summary>
/// Fills MessageMap with the game server's message IDs, pairing each ID with a new object of its
/// RALSAVO type through either the request or the callback registration. The static init method
/// does all of the work, and the empty constructor registers nothing, so none of these mappings
/// exist until init has been called. Each enum ID is turned into a ushort with
/// System.Convert.ToUInt16 before MessageMap receives it. Every request registration is followed
/// directly by the registration of its matching response. Notifications come after that pair or
/// stand alone with no request of their own.
/// </summary>
public class MsgRegist_gameserver{
	    public MsgRegist_gameserver(){
	    }

	    /// <summary>
	    /// Runs every registration in one straight sequence with no checks or branches, so an
	    /// exception thrown by a conversion or by MessageMap stops init partway and leaves the IDs
	    /// after that point unregistered. System.Convert.ToUInt16 on an enum member converts the
	    /// member's underlying number. For example, a member valued 1024 becomes 1024, while a
	    /// member that is negative or above 65535 throws OverflowException on that line.
	    /// </summary>
	    public static void init() {
	    	// Requests are registered as bare RALSAVO instances and responses as Message<T> wrappers,
	    	// so the two registration kinds take different object shapes for the same pairing.
	    	MessageMap.RegisterReqMessage(System.Convert.ToUInt16(RALSAVO.MSGID_GAMESERVER.MSGID_CGAS_REQ_CREATEROOM), new RALSAVO.GASCreateRoomReq());
	    	// The response is registered right after its request, so each request sits next to the
	    	// reply type expected for it. The CREATEROOM group has a request and a response but no
	    	// notification.
	    	MessageMap.RegisterCallBackMessage(System.Convert.ToUInt16(RALSAVO.MSGID_GAMESERVER.MSGID_GASC_RESP_CREATEROOM), new Message<RALSAVO.GASCreateRoomResp>());

	    	// This group has the same two-call shape as the one above: a request object for
	    	// JOINROOM, then a Message<T> wrapper for its response.
	    	MessageMap.RegisterReqMessage(System.Convert.ToUInt16(RALSAVO.MSGID_GAMESERVER.MSGID_CGAS_REQ_JOINROOM), new RALSAVO.GASJoinRoomReq());
	    	MessageMap.RegisterCallBackMessage(System.Convert.ToUInt16(RALSAVO.MSGID_GAMESERVER.MSGID_GASC_RESP_JOINROOM), new Message<RALSAVO.GASJoinRoomResp>());

	    	MessageMap.RegisterReqMessage(System.Convert.ToUInt16(RALSAVO.MSGID_GAMESERVER.MSGID_CGAS_REQ_FIXUP), new RALSAVO.GASFixupReq());
	    	MessageMap.RegisterCallBackMessage(System.Convert.ToUInt16(RALSAVO.MSGID_GAMESERVER.MSGID_GASC_RESP_FIXUP), new Message<RALSAVO.GASFixupResp>());

	    	// GETROOMDETAIL is a query with only a response. A separate ROOMDETAILUPDATED
	    	// notification is registered further down on its own.
	    	MessageMap.RegisterReqMessage(System.Convert.ToUInt16(RALSAVO.MSGID_GAMESERVER.MSGID_CGAS_REQ_GETROOMDETAIL), new RALSAVO.GASGetRoomDetailReq());
	    	MessageMap.RegisterCallBackMessage(System.Convert.ToUInt16(RALSAVO.MSGID_GAMESERVER.MSGID_GASC_RESP_GETROOMDETAIL), new Message<RALSAVO.GASGetRoomDetailResp>());

	    	// The notifications in this block have no request registered alongside them, so their
	    	// payload types appear in MessageMap only as incoming callbacks.
	    	MessageMap.RegisterCallBackMessage(System.Convert.ToUInt16(RALSAVO.MSGID_GAMESERVER.MSGID_GASC_NOTI_REPORT), new Message<RALSAVO.GASReportNoti>());
	    	MessageMap.RegisterCallBackMessage(System.Convert.ToUInt16(RALSAVO.MSGID_GAMESERVER.MSGID_GASC_NOTI_ROOMDATAUPDATED), new Message<RALSAVO.GASRoomDataUpdatedNoti>());
	    	MessageMap.RegisterCallBackMessage(System.Convert.ToUInt16(RALSAVO.MSGID_GAMESERVER.MSGID_GASC_NOTI_ROOMINFOUPDATED), new Message<RALSAVO.GASRoomInfoUpdatedNoti>());
	    	MessageMap.RegisterCallBackMessage(System.Convert.ToUInt16(RALSAVO.MSGID_GAMESERVER.MSGID_GASC_NOTI_ROOMDELETE), new Message<RALSAVO.GASRoomDeleteNoti>());
	    	MessageMap.RegisterCallBackMessage(System.Convert.ToUInt16(RALSAVO.MSGID_GAMESERVER.MSGID_GASC_NOTI_ROOMMSG), new Message<RALSAVO.GASRoomMsgNoti>());
	    	MessageMap.RegisterCallBackMessage(System.Convert.ToUInt16(RALSAVO.MSGID_GAMESERVER.MSGID_GASC_NOTI_ROOMTIMELIMIT), new Message<RALSAVO.GASRoomTimeLimitNoti>());

	    	// From READY onward, most groups register three IDs: the request, its response, and a
	    	// NOTI. The NOTI's payload type is separate from the response type, so one action can
	    	// arrive as two callbacks with different shapes.
	    	MessageMap.RegisterReqMessage(System.Convert.ToUInt16(RALSAVO.MSGID_GAMESERVER.MSGID_CGAS_REQ_READY), new RALSAVO.GASReadyReq());
	    	MessageMap.RegisterCallBackMessage(System.Convert.ToUInt16(RALSAVO.MSGID_GAMESERVER.MSGID_GASC_RESP_READY), new Message<RALSAVO.GASReadyResp>());
	    	MessageMap.RegisterCallBackMessage(System.Convert.ToUInt16(RALSAVO.MSGID_GAMESERVER.MSGID_GASC_NOTI_READY), new Message<RALSAVO.GASReadyNoti>());

	    	MessageMap.RegisterReqMessage(System.Convert.ToUInt16(RALSAVO.MSGID_GAMESERVER.MSGID_CGAS_REQ_CANCELREADY), new RALSAVO.GASCancelReadyReq());
	    	MessageMap.RegisterCallBackMessage(System.Convert.ToUInt16(RALSAVO.MSGID_GAMESERVER.MSGID_GASC_RESP_CANCELREADY), new Message<RALSAVO.GASCancelReadyResp>());
	    	MessageMap.RegisterCallBackMessage(System.Convert.ToUInt16(RALSAVO.MSGID_GAMESERVER.MSGID_GASC_NOTI_CANCELREADY), new Message<RALSAVO.GASCancelReadyNoti>());

	    	// KICKPLAYER follows the request, response and notification pattern. The NOTI ID uses
	    	// the same action name as the request.
	    	MessageMap.RegisterReqMessage(System.Convert.ToUInt16(RALSAVO.MSGID_GAMESERVER.MSGID_CGAS_REQ_KICKPLAYER), new RALSAVO.GASKickPlayerReq());
	    	MessageMap.RegisterCallBackMessage(System.Convert.ToUInt16(RALSAVO.MSGID_GAMESERVER.MSGID_GASC_RESP_KICKPLAYER), new Message<RALSAVO.GASKickPlayerResp>());
	    	MessageMap.RegisterCallBackMessage(System.Convert.ToUInt16(RALSAVO.MSGID_GAMESERVER.MSGID_GASC_NOTI_KICKPLAYER), new Message<RALSAVO.GASKickPlayerNoti>());

	    	// The SETROOMBASEINFO and SETROOMPARAM groups each register a request, a response and
	    	// a same-named notification.
	    	MessageMap.RegisterReqMessage(System.Convert.ToUInt16(RALSAVO.MSGID_GAMESERVER.MSGID_CGAS_REQ_SETROOMBASEINFO), new RALSAVO.GASSetRoomBaseInfoReq());
	    	MessageMap.RegisterCallBackMessage(System.Convert.ToUInt16(RALSAVO.MSGID_GAMESERVER.MSGID_GASC_RESP_SETROOMBASEINFO), new Message<RALSAVO.GASSetRoomBaseInfoResp>());
	    	MessageMap.RegisterCallBackMessage(System.Convert.ToUInt16(RALSAVO.MSGID_GAMESERVER.MSGID_GASC_NOTI_SETROOMBASEINFO), new Message<RALSAVO.GASSetRoomBaseInfoNoti>());

	    	MessageMap.RegisterReqMessage(System.Convert.ToUInt16(RALSAVO.MSGID_GAMESERVER.MSGID_CGAS_REQ_SETROOMPARAM), new RALSAVO.GASSetRoomParamReq());
	    	MessageMap.RegisterCallBackMessage(System.Convert.ToUInt16(RALSAVO.MSGID_GAMESERVER.MSGID_GASC_RESP_SETROOMPARAM), new Message<RALSAVO.GASSetRoomParamResp>());
	    	MessageMap.RegisterCallBackMessage(System.Convert.ToUInt16(RALSAVO.MSGID_GAMESERVER.MSGID_GASC_NOTI_SETROOMPARAM), new Message<RALSAVO.GASSetRoomParamNoti>());

	    	// UPDATEGAMEMEANS and DOACTION repeat the three-ID pattern, each with its own Resp and
	    	// Noti payload types.
	    	MessageMap.RegisterReqMessage(System.Convert.ToUInt16(RALSAVO.MSGID_GAMESERVER.MSGID_CGAS_REQ_UPDATEGAMEMEANS), new RALSAVO.GASUpdateGameMeansReq());
	    	MessageMap.RegisterCallBackMessage(System.Convert.ToUInt16(RALSAVO.MSGID_GAMESERVER.MSGID_GASC_RESP_UPDATEGAMEMEANS), new Message<RALSAVO.GASUpdateGameMeansResp>());
	    	MessageMap.RegisterCallBackMessage(System.Convert.ToUInt16(RALSAVO.MSGID_GAMESERVER.MSGID_GASC_NOTI_UPDATEGAMEMEANS), new Message<RALSAVO.GASUpdateGameMeansNoti>());

	    	MessageMap.RegisterReqMessage(System.Convert.ToUInt16(RALSAVO.MSGID_GAMESERVER.MSGID_CGAS_REQ_DOACTION), new RALSAVO.GASDoActionReq());
	    	MessageMap.RegisterCallBackMessage(System.Convert.ToUInt16(RALSAVO.MSGID_GAMESERVER.MSGID_GASC_RESP_DOACTION), new Message<RALSAVO.GASDoActionResp>());
	    	MessageMap.RegisterCallBackMessage(System.Convert.ToUInt16(RALSAVO.MSGID_GAMESERVER.MSGID_GASC_NOTI_DOACTION), new Message<RALSAVO.GASDoActionNoti>());

	    	// CHANGEHOST also registers its request, response and notification in that order.
	    	MessageMap.RegisterReqMessage(System.Convert.ToUInt16(RALSAVO.MSGID_GAMESERVER.MSGID_CGAS_REQ_CHANGEHOST), new RALSAVO.GASChangeHostReq());
	    	MessageMap.RegisterCallBackMessage(System.Convert.ToUInt16(RALSAVO.MSGID_GAMESERVER.MSGID_GASC_RESP_CHANGEHOST), new Message<RALSAVO.GASChangeHostResp>());
	    	MessageMap.RegisterCallBackMessage(System.Convert.ToUInt16(RALSAVO.MSGID_GAMESERVER.MSGID_GASC_NOTI_CHANGEHOST), new Message<RALSAVO.GASChangeHostNoti>());

	    	MessageMap.RegisterReqMessage(System.Convert.ToUInt16(RALSAVO.MSGID_GAMESERVER.MSGID_CGAS_REQ_SETTEAM), new RALSAVO.GASSetTeamReq());
	    	MessageMap.RegisterCallBackMessage(System.Convert.ToUInt16(RALSAVO.MSGID_GAMESERVER.MSGID_GASC_RESP_SETTEAM), new Message<RALSAVO.GASSetTeamResp>());
	    	// The notification for SETTEAM uses the TEAMUPDATED ID and the GASTeamUpdatedNoti
	    	// type, not a SETTEAM name. A search for the SETTEAM name alone finds the request and
	    	// response but misses this notification.
	    	MessageMap.RegisterCallBackMessage(System.Convert.ToUInt16(RALSAVO.MSGID_GAMESERVER.MSGID_GASC_NOTI_TEAMUPDATED), new Message<RALSAVO.GASTeamUpdatedNoti>());

	    	// These two notifications stand alone and belong to no request group in this method.
	    	MessageMap.RegisterCallBackMessage(System.Convert.ToUInt16(RALSAVO.MSGID_GAMESERVER.MSGID_GASC_NOTI_ROOMDETAILUPDATED), new Message<RALSAVO.GASRoomDetailUpdatedNoti>());
	    	MessageMap.RegisterCallBackMessage(System.Convert.ToUInt16(RALSAVO.MSGID_GAMESERVER.MSGID_GASC_NOTI_ROLEROOMINFOUPDATED), new Message<RALSAVO.GASRoleRoomInfoUpdatedNoti>());

	    	// CHANGEROOMTYPE and GETROOMTIPS register only a request and a response, with no
	    	// notification.
	    	MessageMap.RegisterReqMessage(System.Convert.ToUInt16(RALSAVO.MSGID_GAMESERVER.MSGID_CGAS_REQ_CHANGEROOMTYPE), new RALSAVO.GASChangeRoomTypeReq());
	    	MessageMap.RegisterCallBackMessage(System.Convert.ToUInt16(RALSAVO.MSGID_GAMESERVER.MSGID_GASC_RESP_CHANGEROOMTYPE), new Message<RALSAVO.GASChangeRoomTypeResp>());

	    	MessageMap.RegisterReqMessage(System.Convert.ToUInt16(RALSAVO.MSGID_GAMESERVER.MSGID_CGAS_REQ_GETROOMTIPS), new RALSAVO.GASGetRoomTipsReq());
	    	MessageMap.RegisterCallBackMessage(System.Convert.ToUInt16(RALSAVO.MSGID_GAMESERVER.MSGID_GASC_RESP_GETROOMTIPS), new Message<RALSAVO.GASGetRoomTipsResp>());

	    	// ROOMRENEW goes back to the three-ID pattern of request, response and notification.
	    	MessageMap.RegisterReqMessage(System.Convert.ToUInt16(RALSAVO.MSGID_GAMESERVER.MSGID_CGAS_REQ_ROOMRENEW), new RALSAVO.GASRoomRenewReq());
	    	MessageMap.RegisterCallBackMessage(System.Convert.ToUInt16(RALSAVO.MSGID_GAMESERVER.MSGID_GASC_RESP_ROOMRENEW), new Message<RALSAVO.GASRoomRenewResp>());
	    	MessageMap.RegisterCallBackMessage(System.Convert.ToUInt16(RALSAVO.MSGID_GAMESERVER.MSGID_GASC_NOTI_ROOMRENEW), new Message<RALSAVO.GASRoomRenewNoti>());

	    	// ASKMARRY and ANSWERMARRY each register a request, a response and a notification of
	    	// their own.
	    	MessageMap.RegisterReqMessage(System.Convert.ToUInt16(RALSAVO.MSGID_GAMESERVER.MSGID_CGAS_REQ_ASKMARRY), new RALSAVO.GASAskMarryReq());
	    	MessageMap.RegisterCallBackMessage(System.Convert.ToUInt16(RALSAVO.MSGID_GAMESERVER.MSGID_GASC_RESP_ASKMARRY), new Message<RALSAVO.GASAskMarryResp>());
	    	MessageMap.RegisterCallBackMessage(System.Convert.ToUInt16(RALSAVO.MSGID_GAMESERVER.MSGID_GASC_NOTI_ASKMARRY), new Message<RALSAVO.GASAskMarryNoti>());

	    	MessageMap.RegisterReqMessage(System.Convert.ToUInt16(RALSAVO.MSGID_GAMESERVER.MSGID_CGAS_REQ_ANSWERMARRY), new RALSAVO.GASAnswerMarryReq());
	    	MessageMap.RegisterCallBackMessage(System.Convert.ToUInt16(RALSAVO.MSGID_GAMESERVER.MSGID_GASC_RESP_ANSWERMARRY), new Message<RALSAVO.GASAnswerMarryResp>());
	    	MessageMap.RegisterCallBackMessage(System.Convert.ToUInt16(RALSAVO.MSGID_GAMESERVER.MSGID_GASC_NOTI_ANSWERMARRY), new Message<RALSAVO.GASAnswerMarryNoti>());

	    	// STARTWEDDING is registered only as a notification, with no request or response.
	    	MessageMap.RegisterCallBackMessage(System.Convert.ToUInt16(RALSAVO.MSGID_GAMESERVER.MSGID_GASC_NOTI_STARTWEDDING), new Message<RALSAVO.GASStartWeddingNoti>());

	    	// GETGIFTLIST has a request and a response only.
	    	MessageMap.RegisterReqMessage(System.Convert.ToUInt16(RALSAVO.MSGID_GAMESERVER.MSGID_CGAS_REQ_GETGIFTLIST), new RALSAVO.GASGetGiftListReq());
	    	MessageMap.RegisterCallBackMessage(System.Convert.ToUInt16(RALSAVO.MSGID_GAMESERVER.MSGID_GASC_RESP_GETGIFTLIST), new Message<RALSAVO.GASGetGiftListResp>());

	    	MessageMap.RegisterReqMessage(System.Convert.ToUInt16(RALSAVO.MSGID_GAMESERVER.MSGID_CGAS_REQ_GETROLEGIFTINFO), new RALSAVO.GASGetRoleGiftInfoReq());
	    	MessageMap.RegisterCallBackMessage(System.Convert.ToUInt16(RALSAVO.MSGID_GAMESERVER.MSGID_GASC_RESP_GETROLEGIFTINFO), new Message<RALSAVO.GASGetRoleGiftInfoResp>());
	    	// The notification in the GETROLEGIFTINFO group is registered under GIFTINFOUPDATED,
	    	// so its name does not match the request it is grouped with.
	    	MessageMap.RegisterCallBackMessage(System.Convert.ToUInt16(RALSAVO.MSGID_GAMESERVER.MSGID_GASC_NOTI_GIFTINFOUPDATED), new Message<RALSAVO.GASGiftInfoUpdatedNoti>());

	    	// BARRAGE registers a request, a response and a same-named notification.
	    	MessageMap.RegisterReqMessage(System.Convert.ToUInt16(RALSAVO.MSGID_GAMESERVER.MSGID_CGAS_REQ_BARRAGE), new RALSAVO.GASBarrageReq());
	    	MessageMap.RegisterCallBackMessage(System.Convert.ToUInt16(RALSAVO.MSGID_GAMESERVER.MSGID_GASC_RESP_BARRAGE), new Message<RALSAVO.GASBarrageResp>());
	    	MessageMap.RegisterCallBackMessage(System.Convert.ToUInt16(RALSAVO.MSGID_GAMESERVER.MSGID_GASC_NOTI_BARRAGE), new Message<RALSAVO.GASBarrageNoti>());

	    	// GETWEDDINGVIDEO, GETWEDDINGRANK and GETMYWEDDING each register only a request and a
	    	// response.
	    	MessageMap.RegisterReqMessage(System.Convert.ToUInt16(RALSAVO.MSGID_GAMESERVER.MSGID_CGAS_REQ_GETWEDDINGVIDEO), new RALSAVO.GASGetWeddingVideoReq());
	    	MessageMap.RegisterCallBackMessage(System.Convert.ToUInt16(RALSAVO.MSGID_GAMESERVER.MSGID_GASC_RESP_GETWEDDINGVIDEO), new Message<RALSAVO.GASGetWeddingVideoResp>());

	    	MessageMap.RegisterReqMessage(System.Convert.ToUInt16(RALSAVO.MSGID_GAMESERVER.MSGID_CGAS_REQ_GETWEDDINGRANK), new RALSAVO.GASGetWeddingRankReq());
	    	MessageMap.RegisterCallBackMessage(System.Convert.ToUInt16(RALSAVO.MSGID_GAMESERVER.MSGID_GASC_RESP_GETWEDDINGRANK), new Message<RALSAVO.GASGetWeddingRankResp>());

	    	MessageMap.RegisterReqMessage(System.Convert.ToUInt16(RALSAVO.MSGID_GAMESERVER.MSGID_CGAS_REQ_GETMYWEDDING), new RALSAVO.GASGetMyWeddingReq());
	    	MessageMap.RegisterCallBackMessage(System.Convert.ToUInt16(RALSAVO.MSGID_GAMESERVER.MSGID_GASC_RESP_GETMYWEDDING), new Message<RALSAVO.GASGetMyWeddingResp>());

	    	// CHESTSTART is a stand-alone notification, registered before the GETCHEST group.
	    	MessageMap.RegisterCallBackMessage(System.Convert.ToUInt16(RALSAVO.MSGID_GAMESERVER.MSGID_GASC_NOTI_CHESTSTART), new Message<RALSAVO.GASChestStartNoti>());

	    	// GETCHEST is the one group here with two notifications after its response: GETCHEST
	    	// and CHESTRESULT, each with its own payload type.
	    	MessageMap.RegisterReqMessage(System.Convert.ToUInt16(RALSAVO.MSGID_GAMESERVER.MSGID_CGAS_REQ_GETCHEST), new RALSAVO.GASGetChestReq());
	    	MessageMap.RegisterCallBackMessage(System.Convert.ToUInt16(RALSAVO.MSGID_GAMESERVER.MSGID_GASC_RESP_GETCHEST), new Message<RALSAVO.GASGetChestResp>());
	    	MessageMap.RegisterCallBackMessage(System.Convert.ToUInt16(RALSAVO.MSGID_GAMESERVER.MSGID_GASC_NOTI_GETCHEST), new Message<RALSAVO.GASGetChestNoti>());
	    	MessageMap.RegisterCallBackMessage(System.Convert.ToUInt16(RALSAVO.MSGID_GAMESERVER.MSGID_GASC_NOTI_CHESTRESULT), new Message<RALSAVO.GASChestResultNoti>());

	    	// GETARRANGE and SETARRANGE each register a request and a response only.
	    	MessageMap.RegisterReqMessage(System.Convert.ToUInt16(RALSAVO.MSGID_GAMESERVER.MSGID_CGAS_REQ_GETARRANGE), new RALSAVO.GASGetArrangeReq());
	    	MessageMap.RegisterCallBackMessage(System.Convert.ToUInt16(RALSAVO.MSGID_GAMESERVER.MSGID_GASC_RESP_GETARRANGE), new Message<RALSAVO.GASGetArrangeResp>());

	    	MessageMap.RegisterReqMessage(System.Convert.ToUInt16(RALSAVO.MSGID_GAMESERVER.MSGID_CGAS_REQ_SETARRANGE), new RALSAVO.GASSetArrangeReq());
	    	MessageMap.RegisterCallBackMessage(System.Convert.ToUInt16(RALSAVO.MSGID_GAMESERVER.MSGID_GASC_RESP_SETARRANGE), new Message<RALSAVO.GASSetArrangeResp>());

	    	MessageMap.RegisterReqMessage(System.Convert.ToUInt16(RALSAVO.MSGID_GAMESERVER.MSGID_CGAS_REQ_START), new RALSAVO.GASStartReq());
	    	MessageMap.RegisterCallBackMessage(System.Convert.ToUInt16(RALSAVO.MSGID_GAMESERVER.MSGID_GASC_RESP_START), new Message<RALSAVO.GASStartResp>());
	    	// The notification paired with START uses the STARTLOADING ID and GASStartLoadingNoti,
	    	// not a START-named notification.
	    	MessageMap.RegisterCallBackMessage(System.Convert.ToUInt16(RALSAVO.MSGID_GAMESERVER.MSGID_GASC_NOTI_STARTLOADING), new Message<RALSAVO.GASStartLoadingNoti>());

	    	// The LOADPERCENT group registers its request, response and notification, and then the
	    	// stand-alone STARTPLAY notification.
	    	MessageMap.RegisterReqMessage(System.Convert.ToUInt16(RALSAVO.MSGID_GAMESERVER.MSGID_CGAS_REQ_LOADPERCENT), new RALSAVO.GASLoadPercentReq());
	    	MessageMap.RegisterCallBackMessage(System.Convert.ToUInt16(RALSAVO.MSGID_GAMESERVER.MSGID_GASC_RESP_LOADPERCENT), new Message<RALSAVO.GASLoadPercentResp>());
	    	MessageMap.RegisterCallBackMessage(System.Convert.ToUInt16(RALSAVO.MSGID_GAMESERVER.MSGID_GASC_NOTI_LOADPERCENT), new Message<RALSAVO.GASLoadPercentNoti>());
	    	MessageMap.RegisterCallBackMessage(System.Convert.ToUInt16(RALSAVO.MSGID_GAMESERVER.MSGID_GASC_NOTI_STARTPLAY), new Message<RALSAVO.GASStartPlayNoti>());

	    	// COMMITOPERATION registers a request, a response and a same-named notification.
	    	MessageMap.RegisterReqMessage(System.Convert.ToUInt16(RALSAVO.MSGID_GAMESERVER.MSGID_CGAS_REQ_COMMITOPERATION), new RALSAVO.GASCommitOperationReq());
	    	MessageMap.RegisterCallBackMessage(System.Convert.ToUInt16(RALSAVO.MSGID_GAMESERVER.MSGID_GASC_RESP_COMMITOPERATION), new Message<RALSAVO.GASCommitOperationResp>());
	    	MessageMap.RegisterCallBackMessage(System.Convert.ToUInt16(RALSAVO.MSGID_GAMESERVER.MSGID_GASC_NOTI_COMMITOPERATION), new Message<RALSAVO.GASCommitOperationNoti>());

	    	// ROUNDEND, MATCHEND and GAMEEND are each registered only as notifications, with no
	    	// request.
	    	MessageMap.RegisterCallBackMessage(System.Convert.ToUInt16(RALSAVO.MSGID_GAMESERVER.MSGID_GASC_NOTI_ROUNDEND), new Message<RALSAVO.GASRoundEndNoti>());

	    	MessageMap.RegisterCallBackMessage(System.Convert.ToUInt16(RALSAVO.MSGID_GAMESERVER.MSGID_GASC_NOTI_MATCHEND), new Message<RALSAVO.GASMatchEndNoti>());

	    	MessageMap.RegisterCallBackMessage(System.Convert.ToUInt16(RALSAVO.MSGID_GAMESERVER.MSGID_GASC_NOTI_GAMEEND), new Message<RALSAVO.GASGameEndNoti>());

	    	// CASTSKILL registers a request, a response and a same-named notification.
	    	MessageMap.RegisterReqMessage(System.Convert.ToUInt16(RALSAVO.MSGID_GAMESERVER.MSGID_CGAS_REQ_CASTSKILL), new RALSAVO.GASCastSkillReq());
	    	MessageMap.RegisterCallBackMessage(System.Convert.ToUInt16(RALSAVO.MSGID_GAMESERVER.MSGID_GASC_RESP_CASTSKILL), new Message<RALSAVO.GASCastSkillResp>());
	    	MessageMap.RegisterCallBackMessage(System.Convert.ToUInt16(RALSAVO.MSGID_GAMESERVER.MSGID_GASC_NOTI_CASTSKILL), new Message<RALSAVO.GASCastSkillNoti>());

	    	// EXITGAME and FLOPCARD each register a request and a response only.
	    	MessageMap.RegisterReqMessage(System.Convert.ToUInt16(RALSAVO.MSGID_GAMESERVER.MSGID_CGAS_REQ_EXITGAME), new RALSAVO.GASExitGameReq());
	    	MessageMap.RegisterCallBackMessage(System.Convert.ToUInt16(RALSAVO.MSGID_GAMESERVER.MSGID_GASC_RESP_EXITGAME), new Message<RALSAVO.GASExitGameResp>());

	    	MessageMap.RegisterReqMessage(System.Convert.ToUInt16(RALSAVO.MSGID_GAMESERVER.MSGID_CGAS_REQ_FLOPCARD), new RALSAVO.GASFlopCardReq());
	    	MessageMap.RegisterCallBackMessage(System.Convert.ToUInt16(RALSAVO.MSGID_GAMESERVER.MSGID_GASC_RESP_FLOPCARD), new Message<RALSAVO.GASFlopCardResp>());

	    	// STARTANALYTIC is a stand-alone notification.
	    	MessageMap.RegisterCallBackMessage(System.Convert.ToUInt16(RALSAVO.MSGID_GAMESERVER.MSGID_GASC_NOTI_STARTANALYTIC), new Message<RALSAVO.GASStartAnalyticNoti>());

	    	// ANALYTICCOMPLETE is the last request and response pair. A new message that has a
	    	// request and a reply needs both a RegisterReqMessage call and a
	    	// RegisterCallBackMessage call, following the pairs above.
	    	MessageMap.RegisterReqMessage(System.Convert.ToUInt16(RALSAVO.MSGID_GAMESERVER.MSGID_CGAS_REQ_ANALYTICCOMPLETE), new RALSAVO.GASAnalyticCompleteReq());
	    	MessageMap.RegisterCallBackMessage(System.Convert.ToUInt16(RALSAVO.MSGID_GAMESERVER.MSGID_GASC_RESP_ANALYTICCOMPLETE), new Message<RALSAVO.GASAnalyticCompleteResp>());
	    }
}

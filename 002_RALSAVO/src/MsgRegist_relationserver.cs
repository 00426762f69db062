/*
 * Fills MessageMap with the relation-server message ids this code knows, pairing each id with an
 * object of the matching RALSAVO type. Ids named CRLS_REQ go to RegisterReqMessage with a plain
 * instance of the request type. Ids named RLSC_RESP or RLSC_NOTI go to RegisterCallBackMessage
 * with their type wrapped in Message<T>. Each id starts as a member of the MSGID_RELATIONSERVER
 * enum and is converted to a UInt16 before it is passed on. The calls take effect only when init
 * runs, so a lookup of one of these ids made before then finds nothing added by this code.
 */
using System;

/// <summary>
/// The class holds no fields and has one static method, so nothing here needs an instance; the
/// class only keeps this message family's registrations together in one place.
/// </summary>
public class MsgRegist_relationserver
{
	/// <summary>
	/// Runs straight through with no branches, loops or return value; the calls are grouped by
	/// action, with each request followed by its reply and then any notices. Every call builds a
	/// new object, so running init a second time hands MessageMap a second set of objects for the
	/// same ids, and the effect of that on the first set is decided by MessageMap. An exception
	/// from any call ends the method at that line, leaving the ids above it registered and those
	/// below it not.
	/// </summary>
	public	static void init()
    {
        // Convert.ToUInt16 reads the enum member's numeric value and checks its range instead of
        // wrapping it. A value of 300 is passed on as 300, while 70000 or -1 throws
        // OverflowException, which ends init at this line rather than registering the id under a
        // wrong number. The request side takes a bare RLSAddFriendReq rather than a Message<T>
        // wrapper, the same as every other RegisterReqMessage call in this method.
        MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_CRLS_REQ_ADDFRIEND), new RALSAVO.RLSAddFriendReq());
		// A reply and a notice for the same action carry different ids and different RALSAVO types.
		// Register both, or the map has no entry for the one left out.
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_RLSC_RESP_ADDFRIEND), new Message<RALSAVO.RLSAddFriendResp>());
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_RLSC_NOTI_ADDFRIEND), new Message<RALSAVO.RLSAddFriendNoti>());
		// Adding to and removing from the blacklist are two separate actions, each with its own
		// request, reply and notice. When renumbering or editing, keep each triple together;
		// giving a notice id the other action's type would pair that id with the wrong RALSAVO
		// type.
		MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_CRLS_REQ_ADDBLACKLIST), new RALSAVO.RLSAddBlackListReq());
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_RLSC_RESP_ADDBLACKLIST), new Message<RALSAVO.RLSAddBlackListResp>());
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_RLSC_NOTI_ADDBLACKLIST), new Message<RALSAVO.RLSAddBlackListNoti>());
		MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_CRLS_REQ_REMOVEBLACKLIST), new RALSAVO.RLSRemoveBlackListReq());
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_RLSC_RESP_REMOVEBLACKLIST), new Message<RALSAVO.RLSRemoveBlackListResp>());
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_RLSC_NOTI_REMOVEBLACKLIST), new Message<RALSAVO.RLSRemoveBlackListNoti>());
		// Adding a recent play mate follows the same request, reply and notice shape as adding a
		// friend, with its own ids and types; none of the three is shared with the friend entries
		// above.
		MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_CRLS_REQ_ADDRECENTPLAYMATE), new RALSAVO.RLSAddRecentPlayMateReq());
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_RLSC_RESP_ADDRECENTPLAYMATE), new Message<RALSAVO.RLSAddRecentPlayMateResp>());
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_RLSC_NOTI_ADDRECENTPLAYMATE), new Message<RALSAVO.RLSAddRecentPlayMateNoti>());
		// Answering a friend request has its reply under ANSWERADDFRIEND, but its notice is
		// registered under a different name, ADDFRIENDFINISH, with the type
		// RLSAddFriendFinishNoti. Search for both names when tracing this action.
		MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_CRLS_REQ_ANSWERADDFRIEND), new RALSAVO.RLSAnswerAddFriendReq());
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_RLSC_RESP_ANSWERADDFRIEND), new Message<RALSAVO.RLSAnswerAddFriendResp>());
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_RLSC_NOTI_ADDFRIENDFINISH), new Message<RALSAVO.RLSAddFriendFinishNoti>());
		// From here down to the delete entries, each friend action registers only a request and a
		// reply. No notice id is registered for recommended players, friend info, nickname updates
		// or the friend list.
		MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_CRLS_REQ_GETSYSTEMRECOMMENDPLAYER), new RALSAVO.RLSGetSystemRecommendPlayerReq());
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_RLSC_RESP_GETSYSTEMRECOMMENDPLAYER), new Message<RALSAVO.RLSGetSystemRecommendPlayerResp>());
		// The friend info query is one request and reply pair; RLSGetFriendInfoResp is the only
		// type registered for its incoming side.
		MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_CRLS_REQ_GETFRIENDINFO), new RALSAVO.RLSGetFriendInfoReq());
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_RLSC_RESP_GETFRIENDINFO), new Message<RALSAVO.RLSGetFriendInfoResp>());
		MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_CRLS_REQ_UPDATEFRIENDNICKNAME), new RALSAVO.RLSUpdateFriendNickNameReq());
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_RLSC_RESP_UPDATEFRIENDNICKNAME), new Message<RALSAVO.RLSUpdateFriendNickNameResp>());
		// The friend list query is a plain pair as well, even though the delete and intimacy
		// actions just below it each carry a notice.
		MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_CRLS_REQ_GETFRIENDLIST), new RALSAVO.RLSGetFriendListReq());
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_RLSC_RESP_GETFRIENDLIST), new Message<RALSAVO.RLSGetFriendListResp>());
		// Deleting a friend registers a notice as well as a reply, unlike the queries just above
		// it.
		MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_CRLS_REQ_DELETEFRIEND), new RALSAVO.RLSDeleteFriendReq());
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_RLSC_RESP_DELETEFRIEND), new Message<RALSAVO.RLSDeleteFriendResp>());
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_RLSC_NOTI_DELETEFRIEND), new Message<RALSAVO.RLSDeleteFriendNoti>());
		// Updating intimacy is a full triple too; its notice type, RLSUpdateFriendIntimacyNoti, is
		// the only one here whose name holds Intimacy.
		MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_CRLS_REQ_UPDATEFRIENDINTIMACY), new RALSAVO.RLSUpdateFriendIntimacyReq());
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_RLSC_RESP_UPDATEFRIENDINTIMACY), new Message<RALSAVO.RLSUpdateFriendIntimacyResp>());
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_RLSC_NOTI_UPDATEFRIENDINTIMACY), new Message<RALSAVO.RLSUpdateFriendIntimacyNoti>());
		// Confession runs over two actions. CONFESS has its own reply and notice, and
		// ANSWERCONFESS follows with a reply of its own.
		MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_CRLS_REQ_CONFESS), new RALSAVO.RLSConfessReq());
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_RLSC_RESP_CONFESS), new Message<RALSAVO.RLSConfessResp>());
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_RLSC_NOTI_CONFESS), new Message<RALSAVO.RLSConfessNoti>());
		MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_CRLS_REQ_ANSWERCONFESS), new RALSAVO.RLSAnswerConfessReq());
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_RLSC_RESP_ANSWERCONFESS), new Message<RALSAVO.RLSAnswerConfessResp>());
		// The notice after ANSWERCONFESS is registered under CONFESSRESULT with
		// RLSConfessResultNoti; the id name and the type name match each other but not the request
		// before them.
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_RLSC_NOTI_CONFESSRESULT), new Message<RALSAVO.RLSConfessResultNoti>());
		// The lover info query is a plain request and reply pair, while the declaration and value
		// updates that follow each add a notice id beside their reply.
		MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_CRLS_REQ_GETLOVERINFO), new RALSAVO.RLSGetLoverInfoReq());
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_RLSC_RESP_GETLOVERINFO), new Message<RALSAVO.RLSGetLoverInfoResp>());
		// The declaration update registers three ids: request, reply and notice.
		MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_CRLS_REQ_UPDATELOVERDECLARATION), new RALSAVO.RLSUpdateLoverDeclarationReq());
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_RLSC_RESP_UPDATELOVERDECLARATION), new Message<RALSAVO.RLSUpdateLoverDeclarationResp>());
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_RLSC_NOTI_UPDATELOVERDECLARATION), new Message<RALSAVO.RLSUpdateLoverDeclarationNoti>());
		// The lover value update is a full triple, shaped like the declaration update above it.
		MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_CRLS_REQ_UPDATELOVERVALUE), new RALSAVO.RLSUpdateLoverValueReq());
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_RLSC_RESP_UPDATELOVERVALUE), new Message<RALSAVO.RLSUpdateLoverValueResp>());
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_RLSC_NOTI_UPDATELOVERVALUE), new Message<RALSAVO.RLSUpdateLoverValueNoti>());
		// Breakup, marry and divorce each register a request, a reply and a notice, so these three
		// actions account for nine ids.
		MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_CRLS_REQ_BREAKUP), new RALSAVO.RLSBreakupReq());
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_RLSC_RESP_BREAKUP), new Message<RALSAVO.RLSBreakupResp>());
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_RLSC_NOTI_BREAKUP), new Message<RALSAVO.RLSBreakupNoti>());
		// Marry is the second of those three triples, with RLSMarryResp for the reply and
		// RLSMarryNoti for the notice.
		MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_CRLS_REQ_MARRY), new RALSAVO.RLSMarryReq());
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_RLSC_RESP_MARRY), new Message<RALSAVO.RLSMarryResp>());
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_RLSC_NOTI_MARRY), new Message<RALSAVO.RLSMarryNoti>());
		// Divorce closes that group with a full triple of its own.
		MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_CRLS_REQ_DIVORCE), new RALSAVO.RLSDivorceReq());
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_RLSC_RESP_DIVORCE), new Message<RALSAVO.RLSDivorceResp>());
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_RLSC_NOTI_DIVORCE), new Message<RALSAVO.RLSDivorceNoti>());
		// Sending stamina has a notice as well as a reply, but the record query and the receive
		// action after it register only a reply each.
		MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_CRLS_REQ_SENDSTAMINA), new RALSAVO.RLSSendStaminaReq());
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_RLSC_RESP_SENDSTAMINA), new Message<RALSAVO.RLSSendStaminaResp>());
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_RLSC_NOTI_SENDSTAMINA), new Message<RALSAVO.RLSSendStaminaNoti>());
		// The stamina record query is a plain pair.
		MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_CRLS_REQ_GETSTAMINARECORD), new RALSAVO.RLSGetStaminaRecordReq());
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_RLSC_RESP_GETSTAMINARECORD), new Message<RALSAVO.RLSGetStaminaRecordResp>());
		// Receiving stamina has no notice id here, unlike sending it.
		MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_CRLS_REQ_RECEIVESTAMINA), new RALSAVO.RLSReceiveStaminaReq());
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_RLSC_RESP_RECEIVESTAMINA), new Message<RALSAVO.RLSReceiveStaminaResp>());
		// Updating the recent interaction time has a request and a reply only.
		MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_CRLS_REQ_UPDATERECENTINTERACTIONTIME), new RALSAVO.RLSUpdateRecentInteractionTimeReq());
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_RLSC_RESP_UPDATERECENTINTERACTIONTIME), new Message<RALSAVO.RLSUpdateRecentInteractionTimeResp>());
		// Sending a gift to a friend registers a notice as well as a reply.
		MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_CRLS_REQ_SENDGIFTTOFRIEND), new RALSAVO.RLSSendGiftToFriendReq());
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_RLSC_RESP_SENDGIFTTOFRIEND), new Message<RALSAVO.RLSSendGiftToFriendResp>());
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_RLSC_NOTI_SENDGIFTTOFRIEND), new Message<RALSAVO.RLSSendGiftToFriendNoti>());
		// The keepsake update is a full triple, paired with the extra notice on the line after the
		// triple.
		MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_CRLS_REQ_KEEPSAKEUPDATE), new RALSAVO.RLSKeepsakeUpdateReq());
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_RLSC_RESP_KEEPSAKEUPDATE), new Message<RALSAVO.RLSKeepsakeUpdateResp>());
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_RLSC_NOTI_KEEPSAKEUPDATE), new Message<RALSAVO.RLSKeepsakeUpdateNoti>());
		// KEEPSAKEVALUEUPDATE is registered only as a notice, with no request or reply of its own
		// in this method; it comes right after the keepsake update triple.
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_RLSC_NOTI_KEEPSAKEVALUEUPDATE), new Message<RALSAVO.RLSKeepsakeValueUpdateNoti>());
		// Wearing a keepsake is a full triple.
		MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_CRLS_REQ_WEARKEEPSAKE), new RALSAVO.RLSWearKeepsakeReq());
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_RLSC_RESP_WEARKEEPSAKE), new Message<RALSAVO.RLSWearKeepsakeResp>());
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_RLSC_NOTI_WEARKEEPSAKE), new Message<RALSAVO.RLSWearKeepsakeNoti>());
		// Choosing a keepsake SE is a full triple; the SE part is kept as it stands in the id name
		// and in the type names such as RLSChooseKeepsakeSEReq.
		MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_CRLS_REQ_CHOOSEKEEPSAKESE), new RALSAVO.RLSChooseKeepsakeSEReq());
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_RLSC_RESP_CHOOSEKEEPSAKESE), new Message<RALSAVO.RLSChooseKeepsakeSEResp>());
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_RLSC_NOTI_CHOOSEKEEPSAKESE), new Message<RALSAVO.RLSChooseKeepsakeSENoti>());
		// GETLOVERTASK registers a request, a reply and a notice, and the two notices after it are
		// added in the same group.
		MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_CRLS_REQ_GETLOVERTASK), new RALSAVO.RLSGetLoverTaskReq());
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_RLSC_RESP_GETLOVERTASK), new Message<RALSAVO.RLSGetLoverTaskResp>());
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_RLSC_NOTI_GETLOVERTASK), new Message<RALSAVO.RLSGetLoverTaskNoti>());
		// COMPLETELOVERTASK and REFRESHSINGLELOVERTASK are notice-only ids here; neither has a
		// request or a reply registered in this method.
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_RLSC_NOTI_COMPLETELOVERTASK), new Message<RALSAVO.RLSCompleteLoverTaskNoti>());
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_RLSC_NOTI_REFRESHSINGLELOVERTASK), new Message<RALSAVO.RLSRefreshSingleLoverTaskNoti>());
		// The lover task prize, force-complete, daily count and task info actions that follow have
		// only a request and a reply each.
		MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_CRLS_REQ_GETLOVERTASKPRIZE), new RALSAVO.RLSGetLoverTaskPrizeReq());
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_RLSC_RESP_GETLOVERTASKPRIZE), new Message<RALSAVO.RLSGetLoverTaskPrizeResp>());
		// Forcing a lover task to complete is a plain pair; any notice it leads to is not tied to
		// this id.
		MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_CRLS_REQ_FORCECOMPLETELOVERTASK), new RALSAVO.RLSForceCompleteLoverTaskReq());
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_RLSC_RESP_FORCECOMPLETELOVERTASK), new Message<RALSAVO.RLSForceCompleteLoverTaskResp>());
		// The daily lover task count is a plain pair.
		MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_CRLS_REQ_GETTODAYLOVERTASKCOUNT), new RALSAVO.RLSGetTodayLoverTaskCountReq());
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_RLSC_RESP_GETTODAYLOVERTASKCOUNT), new Message<RALSAVO.RLSGetTodayLoverTaskCountResp>());
		// The lover task info query is a plain pair.
		MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_CRLS_REQ_GETLOVERTASKINFO), new RALSAVO.RLSGetLoverTaskInfoReq());
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_RLSC_RESP_GETLOVERTASKINFO), new Message<RALSAVO.RLSGetLoverTaskInfoResp>());
		// Nearby people, adding a love crystal and lover rank info are each a single request and
		// reply pair.
		MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_CRLS_REQ_GETNEARBYPEOPLE), new RALSAVO.RLSGetNearbyPeopleReq());
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_RLSC_RESP_GETNEARBYPEOPLE), new Message<RALSAVO.RLSGetNearbyPeopleResp>());
		MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_CRLS_REQ_ADDLOVECRYSTAL), new RALSAVO.RLSAddLoveCrystalReq());
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_RLSC_RESP_ADDLOVECRYSTAL), new Message<RALSAVO.RLSAddLoveCrystalResp>());
		MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_CRLS_REQ_GETLOVERRANKINFO), new RALSAVO.RLSGetLoverRankInfoReq());
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_RLSC_RESP_GETLOVERRANKINFO), new Message<RALSAVO.RLSGetLoverRankInfoResp>());
		// The guild entries start here and run down to the donate-by-force pair; most guild
		// actions register only a request and a reply.
		MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_CRLS_REQ_GETGUILDCOUNT), new RALSAVO.RLSGetGuildCountReq());
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_RLSC_RESP_GETGUILDCOUNT), new Message<RALSAVO.RLSGetGuildCountResp>());
		// The guild info list query has a counterpart, GETGUILDINFOLISTBYID, further down; the two
		// have separate ids and separate types.
		MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_CRLS_REQ_GETGUILDINFOLIST), new RALSAVO.RLSGetGuildInfoListReq());
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_RLSC_RESP_GETGUILDINFOLIST), new Message<RALSAVO.RLSGetGuildInfoListResp>());
		// The guild member info list query is a plain pair.
		MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_CRLS_REQ_GETGUILDMEMBERINFOLIST), new RALSAVO.RLSGetGuildMemberInfoListReq());
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_RLSC_RESP_GETGUILDMEMBERINFOLIST), new Message<RALSAVO.RLSGetGuildMemberInfoListResp>());
		// Creating a guild has no notice id here.
		MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_CRLS_REQ_CREATEGUILD), new RALSAVO.RLSCreateGuildReq());
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_RLSC_RESP_CREATEGUILD), new Message<RALSAVO.RLSCreateGuildResp>());
		// Joining a guild has a reply and a notice of its own.
		MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_CRLS_REQ_JOINGUILD), new RALSAVO.RLSJoinGuildReq());
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_RLSC_RESP_JOINGUILD), new Message<RALSAVO.RLSJoinGuildResp>());
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_RLSC_NOTI_JOINGUILD), new Message<RALSAVO.RLSJoinGuildNoti>());
		// These four notices (member updated, info updated, apply, kicked out) are registered with
		// no request or reply of their own in this method.
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_RLSC_NOTI_GUILDMEMBERUPDATED), new Message<RALSAVO.RLSGuildMemberUpdatedNoti>());
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_RLSC_NOTI_GUILDINFOUPDATED), new Message<RALSAVO.RLSGuildInfoUpdatedNoti>());
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_RLSC_NOTI_GUILDAPPLY), new Message<RALSAVO.RLSGuildApplyNoti>());
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_RLSC_NOTI_BEKICKEDOUT), new Message<RALSAVO.RLSBeKickedOutNoti>());
		// The apply list query and the handle-join action are request and reply pairs; neither
		// registers a notice of its own.
		MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_CRLS_REQ_GETAPPLYLIST), new RALSAVO.RLSGetApplyListReq());
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_RLSC_RESP_GETAPPLYLIST), new Message<RALSAVO.RLSGetApplyListResp>());
		MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_CRLS_REQ_HANDLEJOIN), new RALSAVO.RLSHandleJoinReq());
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_RLSC_RESP_HANDLEJOIN), new Message<RALSAVO.RLSHandleJoinResp>());
		// Leaving a guild is a plain pair; note that the id names this action EXITGUILD, not
		// leave.
		MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_CRLS_REQ_EXITGUILD), new RALSAVO.RLSExitGuildReq());
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_RLSC_RESP_EXITGUILD), new Message<RALSAVO.RLSExitGuildResp>());
		// The post list and post member list queries, and setting a post member, are plain pairs.
		MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_CRLS_REQ_GETPOSTLIST), new RALSAVO.RLSGetPostListReq());
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_RLSC_RESP_GETPOSTLIST), new Message<RALSAVO.RLSGetPostListResp>());
		MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_CRLS_REQ_GETPOSTMEMBERLIST), new RALSAVO.RLSGetPostMemberListReq());
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_RLSC_RESP_GETPOSTMEMBERLIST), new Message<RALSAVO.RLSGetPostMemberListResp>());
		MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_CRLS_REQ_SETPOSTMEMBER), new RALSAVO.RLSSetPostMemberReq());
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_RLSC_RESP_SETPOSTMEMBER), new Message<RALSAVO.RLSSetPostMemberResp>());
		// Setting a post name has a notice as well as a reply; setting post power, the next
		// action, has no notice.
		MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_CRLS_REQ_SETPOSTNAME), new RALSAVO.RLSSetPostNameReq());
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_RLSC_RESP_SETPOSTNAME), new Message<RALSAVO.RLSSetPostNameResp>());
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_RLSC_NOTI_SETPOSTNAME), new Message<RALSAVO.RLSSetPostNameNoti>());
		MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_CRLS_REQ_SETPOSTPOWER), new RALSAVO.RLSSetPostPowerReq());
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_RLSC_RESP_SETPOSTPOWER), new Message<RALSAVO.RLSSetPostPowerResp>());
		// Finding a guild, setting the declaration, the guild event query and the role guild info
		// query are each plain pairs.
		MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_CRLS_REQ_FINDGUILD), new RALSAVO.RLSFindGuildReq());
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_RLSC_RESP_FINDGUILD), new Message<RALSAVO.RLSFindGuildResp>());
		MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_CRLS_REQ_SETDECLARATION), new RALSAVO.RLSSetDeclarationReq());
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_RLSC_RESP_SETDECLARATION), new Message<RALSAVO.RLSSetDeclarationResp>());
		MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_CRLS_REQ_GETGUILDEVENT), new RALSAVO.RLSGetGuildEventReq());
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_RLSC_RESP_GETGUILDEVENT), new Message<RALSAVO.RLSGetGuildEventResp>());
		MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_CRLS_REQ_GETROLEGUILDINFO), new RALSAVO.RLSGetRoleGuildInfoReq());
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_RLSC_RESP_GETROLEGUILDINFO), new Message<RALSAVO.RLSGetRoleGuildInfoResp>());
		// Donating has a reply, but the notice registered after it is GUILDITEMUPDATE with
		// RLSGuildItemUpdateNoti, not a DONATE notice.
		MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_CRLS_REQ_DONATE), new RALSAVO.RLSDonateReq());
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_RLSC_RESP_DONATE), new Message<RALSAVO.RLSDonateResp>());
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_RLSC_NOTI_GUILDITEMUPDATE), new Message<RALSAVO.RLSGuildItemUpdateNoti>());
		// Transferring master, sending a group message, setting the join type, setting a medal and
		// the medal list query are all plain pairs.
		MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_CRLS_REQ_TRANSFERMASTER), new RALSAVO.RLSTransferMasterReq());
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_RLSC_RESP_TRANSFERMASTER), new Message<RALSAVO.RLSTransferMasterResp>());
		MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_CRLS_REQ_SENDGROUPMSG), new RALSAVO.RLSSendGroupMsgReq());
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_RLSC_RESP_SENDGROUPMSG), new Message<RALSAVO.RLSSendGroupMsgResp>());
		MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_CRLS_REQ_SETGUILDJOINTYPE), new RALSAVO.RLSSetGuildJoinTypeReq());
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_RLSC_RESP_SETGUILDJOINTYPE), new Message<RALSAVO.RLSSetGuildJoinTypeResp>());
		MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_CRLS_REQ_SETGUILDMEDAL), new RALSAVO.RLSSetGuildMedalReq());
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_RLSC_RESP_SETGUILDMEDAL), new Message<RALSAVO.RLSSetGuildMedalResp>());
		MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_CRLS_REQ_GETGUILDMEDALLIST), new RALSAVO.RLSGetGuildMedalListReq());
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_RLSC_RESP_GETGUILDMEDALLIST), new Message<RALSAVO.RLSGetGuildMedalListResp>());
		// Setting the guild name has a notice beside its reply, the same shape as setting a post
		// name.
		MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_CRLS_REQ_SETGUILDNAME), new RALSAVO.RLSSetGuildNameReq());
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_RLSC_RESP_SETGUILDNAME), new Message<RALSAVO.RLSSetGuildNameResp>());
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_RLSC_NOTI_SETGUILDNAME), new Message<RALSAVO.RLSSetGuildNameNoti>());
		// Guild tasks differ from lover tasks: GETGUILDTASK has no notice. The receive, refresh,
		// drop, force-complete and prize actions that follow are plain pairs.
		MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_CRLS_REQ_GETGUILDTASK), new RALSAVO.RLSGetGuildTaskReq());
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_RLSC_RESP_GETGUILDTASK), new Message<RALSAVO.RLSGetGuildTaskResp>());
		MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_CRLS_REQ_RECEIVEGUILDTASK), new RALSAVO.RLSReceiveGuildTaskReq());
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_RLSC_RESP_RECEIVEGUILDTASK), new Message<RALSAVO.RLSReceiveGuildTaskResp>());
		MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_CRLS_REQ_REFRESHGUILDTASK), new RALSAVO.RLSRefreshGuildTaskReq());
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_RLSC_RESP_REFRESHGUILDTASK), new Message<RALSAVO.RLSRefreshGuildTaskResp>());
		MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_CRLS_REQ_DROPGUILDTASK), new RALSAVO.RLSDropGuildTaskReq());
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_RLSC_RESP_DROPGUILDTASK), new Message<RALSAVO.RLSDropGuildTaskResp>());
		MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_CRLS_REQ_FORCECOMPLETEGUILDTASK), new RALSAVO.RLSForceCompleteGuildTaskReq());
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_RLSC_RESP_FORCECOMPLETEGUILDTASK), new Message<RALSAVO.RLSForceCompleteGuildTaskResp>());
		MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_CRLS_REQ_GUILDTASKGETPRIZE), new RALSAVO.RLSGuildTaskGetPrizeReq());
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_RLSC_RESP_GUILDTASKGETPRIZE), new Message<RALSAVO.RLSGuildTaskGetPrizeResp>());
		// COMPLETETASK has neither guild nor lover in its name, unlike COMPLETELOVERTASK above,
		// and its type is RLSCompleteTaskNoti. Mixing up the two names when editing would pair an
		// id with the other notice's type.
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_RLSC_NOTI_COMPLETETASK), new Message<RALSAVO.RLSCompleteTaskNoti>());
		// REFRESHSINGLEGUILDTASK does carry GUILD in its name, so the two notices in this pair are
		// not named alike.
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_RLSC_NOTI_REFRESHSINGLEGUILDTASK), new Message<RALSAVO.RLSRefreshSingleGuildTaskNoti>());
		// Guild theme music, the daily guild task count, the guild info list by ID and guild rank
		// info are each plain pairs.
		MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_CRLS_REQ_GETGUILDTHEMEMUSIC), new RALSAVO.RLSGetGuildThemeMusicReq());
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_RLSC_RESP_GETGUILDTHEMEMUSIC), new Message<RALSAVO.RLSGetGuildThemeMusicResp>());
		MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_CRLS_REQ_GETTODAYGUILDTASKCOUNT), new RALSAVO.RLSGetTodayGuildTaskCountReq());
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_RLSC_RESP_GETTODAYGUILDTASKCOUNT), new Message<RALSAVO.RLSGetTodayGuildTaskCountResp>());
		MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_CRLS_REQ_GETGUILDINFOLISTBYID), new RALSAVO.RLSGetGuildInfoListByIDReq());
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_RLSC_RESP_GETGUILDINFOLISTBYID), new Message<RALSAVO.RLSGetGuildInfoListByIDResp>());
		MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_CRLS_REQ_GETGUILDRANKINFO), new RALSAVO.RLSGetGuildRankInfoReq());
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_RLSC_RESP_GETGUILDRANKINFO), new Message<RALSAVO.RLSGetGuildRankInfoResp>());
		// Disbanding a guild is a full triple with its own notice.
		MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_CRLS_REQ_DISBANDGUILD), new RALSAVO.RLSDisbandGuildReq());
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_RLSC_RESP_DISBANDGUILD), new Message<RALSAVO.RLSDisbandGuildResp>());
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_RLSC_NOTI_DISBANDGUILD), new Message<RALSAVO.RLSDisbandGuildNoti>());
		// Updating guild donations by force is a plain pair and the last guild entry.
		MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_CRLS_REQ_UPDATEGUILDDONATEBYFORCE), new RALSAVO.RLSUpdateGuildDonateByForceReq());
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_RLSC_RESP_UPDATEGUILDDONATEBYFORCE), new Message<RALSAVO.RLSUpdateGuildDonateByForceResp>());
		// The TB group registers six request and reply pairs (BaseInfo, CollectBottle,
		// ThrowBottle, OperaBottle, Push, MyNewBottleInfo) and no notice.
		MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_CRLS_REQ_TBBASEINFO), new RALSAVO.RLSTBBaseInfoReq());
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_RLSC_RESP_TBBASEINFO), new Message<RALSAVO.RLSTBBaseInfoResp>());
		MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_CRLS_REQ_TBCOLLECTBOTTLE), new RALSAVO.RLSTBCollectBottleReq());
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_RLSC_RESP_TBCOLLECTBOTTLE), new Message<RALSAVO.RLSTBCollectBottleResp>());
		MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_CRLS_REQ_TBTHROWBOTTLE), new RALSAVO.RLSTBThrowBottleReq());
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_RLSC_RESP_TBTHROWBOTTLE), new Message<RALSAVO.RLSTBThrowBottleResp>());
		MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_CRLS_REQ_TBOPERABOTTLE), new RALSAVO.RLSTBOperaBottleReq());
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_RLSC_RESP_TBOPERABOTTLE), new Message<RALSAVO.RLSTBOperaBottleResp>());
		MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_CRLS_REQ_TBPUSH), new RALSAVO.RLSTBPushReq());
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_RLSC_RESP_TBPUSH), new Message<RALSAVO.RLSTBPushResp>());
		MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_CRLS_REQ_TBMYNEWBOTTLEINFO), new RALSAVO.RLSTBMyNewBottleInfoReq());
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_RLSC_RESP_TBMYNEWBOTTLEINFO), new Message<RALSAVO.RLSTBMyNewBottleInfoResp>());
		// The TL group registers seven request and reply pairs (SendLot, PlayerBaseInfo, GetLot,
		// Refresh, SetLabel, ReadLot, ModifyLot) and no notice.
		MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_CRLS_REQ_TLSENDLOT), new RALSAVO.RLSTLSendLotReq());
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_RLSC_RESP_TLSENDLOT), new Message<RALSAVO.RLSTLSendLotResp>());
		MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_CRLS_REQ_TLPLAYERBASEINFO), new RALSAVO.RLSTLPlayerBaseInfoReq());
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_RLSC_RESP_TLPLAYERBASEINFO), new Message<RALSAVO.RLSTLPlayerBaseInfoResp>());
		MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_CRLS_REQ_TLGETLOT), new RALSAVO.RLSTLGetLotReq());
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_RLSC_RESP_TLGETLOT), new Message<RALSAVO.RLSTLGetLotResp>());
		MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_CRLS_REQ_TLREFRESH), new RALSAVO.RLSTLRefreshReq());
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_RLSC_RESP_TLREFRESH), new Message<RALSAVO.RLSTLRefreshResp>());
		MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_CRLS_REQ_TLSETLABEL), new RALSAVO.RLSTLSetLabelReq());
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_RLSC_RESP_TLSETLABEL), new Message<RALSAVO.RLSTLSetLabelResp>());
		MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_CRLS_REQ_TLREADLOT), new RALSAVO.RLSTLReadLotReq());
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_RLSC_RESP_TLREADLOT), new Message<RALSAVO.RLSTLReadLotResp>());
		MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_CRLS_REQ_TLMODIFYLOT), new RALSAVO.RLSTLModifyLotReq());
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_RLSC_RESP_TLMODIFYLOT), new Message<RALSAVO.RLSTLModifyLotResp>());
		// The combined friend and lover query is one pair, separate from the friend list and lover
		// info queries above.
		MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_CRLS_REQ_GETFRIENDANDLOVER), new RALSAVO.RLSGetFriendAndLoverReq());
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_RLSC_RESP_GETFRIENDANDLOVER), new Message<RALSAVO.RLSGetFriendAndLoverResp>());
		// GARDENINFO has a reply and a notice. The six garden actions after it (sow, reap, water,
		// grub up, add pot, speed up) register only a request and a reply each.
		MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_CRLS_REQ_GARDENINFO), new RALSAVO.RLSGardenInfoReq());
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_RLSC_RESP_GARDENINFO), new Message<RALSAVO.RLSGardenInfoResp>());
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_RLSC_NOTI_GARDENINFO), new Message<RALSAVO.RLSGardenInfoNoti>());
		MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_CRLS_REQ_GARDENSOW), new RALSAVO.RLSGardenSowReq());
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_RLSC_RESP_GARDENSOW), new Message<RALSAVO.RLSGardenSowResp>());
		MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_CRLS_REQ_GARDENREAP), new RALSAVO.RLSGardenReapReq());
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_RLSC_RESP_GARDENREAP), new Message<RALSAVO.RLSGardenReapResp>());
		MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_CRLS_REQ_GARDENWATER), new RALSAVO.RLSGardenWaterReq());
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_RLSC_RESP_GARDENWATER), new Message<RALSAVO.RLSGardenWaterResp>());
		MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_CRLS_REQ_GARDENGRUBUP), new RALSAVO.RLSGardenGrubUpReq());
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_RLSC_RESP_GARDENGRUBUP), new Message<RALSAVO.RLSGardenGrubUpResp>());
		MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_CRLS_REQ_GARDENADDPOT), new RALSAVO.RLSGardenAddPotReq());
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_RLSC_RESP_GARDENADDPOT), new Message<RALSAVO.RLSGardenAddPotResp>());
		MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_CRLS_REQ_GARDENSPEEDUP), new RALSAVO.RLSGardenSpeedUpReq());
		// A new action added after this line needs its MSGID_RELATIONSERVER member and its RALSAVO
		// types to exist, or this file will not compile. The request type also needs an accessible
		// parameterless constructor, as every type here is built with new and no arguments.
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_RELATIONSERVER.MSGID_RLSC_RESP_GARDENSPEEDUP), new Message<RALSAVO.RLSGardenSpeedUpResp>());
    }

}

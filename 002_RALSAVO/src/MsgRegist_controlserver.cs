/*
 * Registers every MSGID_CONTROLSERVER message with MessageMap. Operations started by a request use
 * two lines: a CCOS id bound to a new request object through RegisterReqMessage, then the COSC
 * reply id bound to a Message wrapper through RegisterCallBackMessage. Some operations add a third
 * COSC NOTI line for the same operation. Other NOTI ids stand alone, with no request. Every id
 * passes through Convert.ToUInt16, so any enum member outside the ushort range would throw during
 * init.
 */
using RALSAVO;
using System;
using System.Net.Sockets;

/// <summary>
/// The class holds no fields; its only member is the static init method.
/// </summary>
public class MsgRegist_controlserver
{
    /// <summary>
    /// Performs all registrations in a single pass with no checks or return value. Calling it again
    /// creates new objects for the same ids, and what that does is decided by MessageMap.
    /// </summary>
    public static void init()
    {
        // Worked example of the pattern: MSGID_CCOS_REQ_LOGIN maps to a new COSLoginReq, and
        // MSGID_COSC_RESP_LOGIN maps to Message<COSLoginResp>. The request side receives an
        // instance of the concrete class, while the reply side receives the generic wrapper.
        MessageMap.RegisterReqMessage(Convert.ToUInt16(MSGID_CONTROLSERVER.MSGID_CCOS_REQ_LOGIN), new COSLoginReq());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(MSGID_CONTROLSERVER.MSGID_COSC_RESP_LOGIN), new Message<COSLoginResp>());
        MessageMap.RegisterReqMessage(Convert.ToUInt16(MSGID_CONTROLSERVER.MSGID_CCOS_REQ_CREATEROLE), new COSCreateRoleReq());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(MSGID_CONTROLSERVER.MSGID_COSC_RESP_CREATEROLE), new Message<COSCreateRoleResp>());
        MessageMap.RegisterReqMessage(Convert.ToUInt16(MSGID_CONTROLSERVER.MSGID_CCOS_REQ_LOGOUT), new COSLogoutReq());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(MSGID_CONTROLSERVER.MSGID_COSC_RESP_LOGOUT), new Message<COSLogoutResp>());
        // The force-logout notification has no request registered for it; only the callback side
        // exists.
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(MSGID_CONTROLSERVER.MSGID_COSC_NOTI_FORCELOGOUT), new Message<COSForceLogoutNoti>());
        // The heartbeat request and its response form an ordinary pair. They are kept apart from
        // the server heartbeat notification registered further down.
        MessageMap.RegisterReqMessage(Convert.ToUInt16(MSGID_CONTROLSERVER.MSGID_CCOS_REQ_HEARTBEAT), new COSHeartBeatReq());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(MSGID_CONTROLSERVER.MSGID_COSC_RESP_HEARTBEAT), new Message<COSHeartBeatResp>());
        MessageMap.RegisterReqMessage(Convert.ToUInt16(MSGID_CONTROLSERVER.MSGID_CCOS_REQ_RECONNECT), new COSReconnectReq());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(MSGID_CONTROLSERVER.MSGID_COSC_RESP_RECONNECT), new Message<COSReconnectResp>());
        MessageMap.RegisterReqMessage(Convert.ToUInt16(MSGID_CONTROLSERVER.MSGID_CCOS_REQ_BAN), new COSBanReq());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(MSGID_CONTROLSERVER.MSGID_COSC_RESP_BAN), new Message<COSBanResp>());
        MessageMap.RegisterReqMessage(Convert.ToUInt16(MSGID_CONTROLSERVER.MSGID_CCOS_REQ_CANCELBAN), new COSCancelBanReq());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(MSGID_CONTROLSERVER.MSGID_COSC_RESP_CANCELBAN), new Message<COSCancelBanResp>());
        // This notification id and class are separate from MSGID_COSC_RESP_HEARTBEAT, so each of
        // the two heartbeat messages resolves to its own type.
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(MSGID_CONTROLSERVER.MSGID_COSC_NOTI_SERVERHEARTBEAT), new Message<COSServerHeartBeatNoti>());
        MessageMap.RegisterReqMessage(Convert.ToUInt16(MSGID_CONTROLSERVER.MSGID_CCOS_REQ_SETZONESTATE), new COSSetZoneStateReq());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(MSGID_CONTROLSERVER.MSGID_COSC_RESP_SETZONESTATE), new Message<COSSetZoneStateResp>());
        MessageMap.RegisterReqMessage(Convert.ToUInt16(MSGID_CONTROLSERVER.MSGID_CCOS_REQ_GETZONESTATE), new COSGetZoneStateReq());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(MSGID_CONTROLSERVER.MSGID_COSC_RESP_GETZONESTATE), new Message<COSGetZoneStateResp>());
        // The kick-all request pairs with its response. The per-player kick and relogin ids that
        // follow are callback-only notifications.
        MessageMap.RegisterReqMessage(Convert.ToUInt16(MSGID_CONTROLSERVER.MSGID_CCOS_REQ_KICKALLPLAYER), new COSKickAllPlayerReq());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(MSGID_CONTROLSERVER.MSGID_COSC_RESP_KICKALLPLAYER), new Message<COSKickAllPlayerResp>());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(MSGID_CONTROLSERVER.MSGID_COSC_NOTI_KICKPLAYER), new Message<COSKickPlayerNoti>());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(MSGID_CONTROLSERVER.MSGID_COSC_NOTI_RELOGIN), new Message<COSReloginNoti>());
        MessageMap.RegisterReqMessage(Convert.ToUInt16(MSGID_CONTROLSERVER.MSGID_CCOS_REQ_GETROLESTATE), new COSGetRoleStateReq());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(MSGID_CONTROLSERVER.MSGID_COSC_RESP_GETROLESTATE), new Message<COSGetRoleStateResp>());
        MessageMap.RegisterReqMessage(Convert.ToUInt16(MSGID_CONTROLSERVER.MSGID_CCOS_REQ_GETREALMINFO), new COSGetRealmInfoReq());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(MSGID_CONTROLSERVER.MSGID_COSC_RESP_GETREALMINFO), new Message<COSGetRealmInfoResp>());
        // The role-info-updated notification stands alone, without a request or response.
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(MSGID_CONTROLSERVER.MSGID_COSC_NOTI_ROLEINFOUPDATED), new Message<COSRoleInfoUpdatedNoti>());
        // Room creation registers three ids: the request, its response and a notification of the
        // same name. Join and exit below follow the same three-line shape.
        MessageMap.RegisterReqMessage(Convert.ToUInt16(MSGID_CONTROLSERVER.MSGID_CCOS_REQ_CREATEROOM), new COSCreateRoomReq());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(MSGID_CONTROLSERVER.MSGID_COSC_RESP_CREATEROOM), new Message<COSCreateRoomResp>());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(MSGID_CONTROLSERVER.MSGID_COSC_NOTI_CREATEROOM), new Message<COSCreateRoomNoti>());
        MessageMap.RegisterReqMessage(Convert.ToUInt16(MSGID_CONTROLSERVER.MSGID_CCOS_REQ_JOINROOM), new COSJoinRoomReq());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(MSGID_CONTROLSERVER.MSGID_COSC_RESP_JOINROOM), new Message<COSJoinRoomResp>());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(MSGID_CONTROLSERVER.MSGID_COSC_NOTI_JOINROOM), new Message<COSJoinRoomNoti>());
        // The general-update and delete-room notifications have no matching request in this
        // method.
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(MSGID_CONTROLSERVER.MSGID_COSC_NOTI_ROOMGENERALUPDATE), new Message<COSRoomGeneralUpdateNoti>());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(MSGID_CONTROLSERVER.MSGID_COSC_NOTI_DELETEROOM), new Message<COSDeleteRoomNoti>());
        MessageMap.RegisterReqMessage(Convert.ToUInt16(MSGID_CONTROLSERVER.MSGID_CCOS_REQ_EXITROOM), new COSExitRoomReq());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(MSGID_CONTROLSERVER.MSGID_COSC_RESP_EXITROOM), new Message<COSExitRoomResp>());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(MSGID_CONTROLSERVER.MSGID_COSC_NOTI_EXITROOM), new Message<COSExitRoomNoti>());
        // Enter-channel and get-idle-players are plain request and response pairs with no
        // notification.
        MessageMap.RegisterReqMessage(Convert.ToUInt16(MSGID_CONTROLSERVER.MSGID_CCOS_REQ_ENTERCHANNEL), new COSEnterChannelReq());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(MSGID_CONTROLSERVER.MSGID_COSC_RESP_ENTERCHANNEL), new Message<COSEnterChannelResp>());
        MessageMap.RegisterReqMessage(Convert.ToUInt16(MSGID_CONTROLSERVER.MSGID_CCOS_REQ_GETCHANNELIDLEPLAYERS), new COSGetChannelIdlePlayersReq());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(MSGID_CONTROLSERVER.MSGID_COSC_RESP_GETCHANNELIDLEPLAYERS), new Message<COSGetChannelIdlePlayersResp>());
        // Invite and answer-invite each use the three-line shape of request, response and
        // notification.
        MessageMap.RegisterReqMessage(Convert.ToUInt16(MSGID_CONTROLSERVER.MSGID_CCOS_REQ_INVITEPLAYER), new COSInvitePlayerReq());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(MSGID_CONTROLSERVER.MSGID_COSC_RESP_INVITEPLAYER), new Message<COSInvitePlayerResp>());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(MSGID_CONTROLSERVER.MSGID_COSC_NOTI_INVITEPLAYER), new Message<COSInvitePlayerNoti>());
        MessageMap.RegisterReqMessage(Convert.ToUInt16(MSGID_CONTROLSERVER.MSGID_CCOS_REQ_ANSWERINVITE), new COSAnswerInviteReq());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(MSGID_CONTROLSERVER.MSGID_COSC_RESP_ANSWERINVITE), new Message<COSAnswerInviteResp>());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(MSGID_CONTROLSERVER.MSGID_COSC_NOTI_ANSWERINVITE), new Message<COSAnswerInviteNoti>());
        // The track request pairs only with its response.
        MessageMap.RegisterReqMessage(Convert.ToUInt16(MSGID_CONTROLSERVER.MSGID_CCOS_REQ_TRACK), new COSTrackReq());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(MSGID_CONTROLSERVER.MSGID_COSC_RESP_TRACK), new Message<COSTrackResp>());
        // Fixup apply and fixup cancel are plain pairs. The success notification after them is
        // registered on its own.
        MessageMap.RegisterReqMessage(Convert.ToUInt16(MSGID_CONTROLSERVER.MSGID_CCOS_REQ_FIXUPAPPLY), new COSFixupApplyReq());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(MSGID_CONTROLSERVER.MSGID_COSC_RESP_FIXUPAPPLY), new Message<COSFixupApplyResp>());
        MessageMap.RegisterReqMessage(Convert.ToUInt16(MSGID_CONTROLSERVER.MSGID_CCOS_REQ_FIXUPCANCEL), new COSFixupCancelReq());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(MSGID_CONTROLSERVER.MSGID_COSC_RESP_FIXUPCANCEL), new Message<COSFixupCancelResp>());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(MSGID_CONTROLSERVER.MSGID_COSC_NOTI_FIXUPSUCC), new Message<COSFixupSuccNoti>());
        // The fixup answer pair and the get-fixup-info pair are followed by a standalone result
        // notification.
        MessageMap.RegisterReqMessage(Convert.ToUInt16(MSGID_CONTROLSERVER.MSGID_CCOS_REQ_FIXUPANSWER), new COSFixupAnswerReq());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(MSGID_CONTROLSERVER.MSGID_COSC_RESP_FIXUPANSWER), new Message<COSFixupAnswerResp>());
        MessageMap.RegisterReqMessage(Convert.ToUInt16(MSGID_CONTROLSERVER.MSGID_CCOS_REQ_GETFIXUPINFO), new COSGetFixupInfoReq());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(MSGID_CONTROLSERVER.MSGID_COSC_RESP_GETFIXUPINFO), new Message<COSGetFixupInfoResp>());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(MSGID_CONTROLSERVER.MSGID_COSC_NOTI_FIXUPRESULT), new Message<COSFixupResultNoti>());
        MessageMap.RegisterReqMessage(Convert.ToUInt16(MSGID_CONTROLSERVER.MSGID_CCOS_REQ_FIXUPMATCH), new COSFixupMatchReq());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(MSGID_CONTROLSERVER.MSGID_COSC_RESP_FIXUPMATCH), new Message<COSFixupMatchResp>());
        // The help-ask notification is registered as a callback only. The help-answer and
        // help-confirm operations after it are registered as requests with responses, and
        // help-answer also has a notification.
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(MSGID_CONTROLSERVER.MSGID_COSC_NOTI_HELPASK), new Message<COSHelpAskNoti>());
        MessageMap.RegisterReqMessage(Convert.ToUInt16(MSGID_CONTROLSERVER.MSGID_CCOS_REQ_HELPANSWER), new COSHelpAnswerReq());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(MSGID_CONTROLSERVER.MSGID_COSC_RESP_HELPANSWER), new Message<COSHelpAnswerResp>());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(MSGID_CONTROLSERVER.MSGID_COSC_NOTI_HELPANSWER), new Message<COSHelpAnswerNoti>());
        MessageMap.RegisterReqMessage(Convert.ToUInt16(MSGID_CONTROLSERVER.MSGID_CCOS_REQ_HELPCONFIRM), new COSHelpConfirmReq());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(MSGID_CONTROLSERVER.MSGID_COSC_RESP_HELPCONFIRM), new Message<COSHelpConfirmResp>());
        // Fixup room uses the three-line shape of request, response and notification.
        MessageMap.RegisterReqMessage(Convert.ToUInt16(MSGID_CONTROLSERVER.MSGID_CCOS_REQ_FIXUPROOM), new COSFixupRoomReq());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(MSGID_CONTROLSERVER.MSGID_COSC_RESP_FIXUPROOM), new Message<COSFixupRoomResp>());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(MSGID_CONTROLSERVER.MSGID_COSC_NOTI_FIXUPROOM), new Message<COSFixupRoomNoti>());
        // The wedding gift list pair is followed by a separate luxury-update notification, which
        // has no request.
        MessageMap.RegisterReqMessage(Convert.ToUInt16(MSGID_CONTROLSERVER.MSGID_CCOS_REQ_GETWEDDINGGIFTLIST), new COSGetWeddingGiftListReq());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(MSGID_CONTROLSERVER.MSGID_COSC_RESP_GETWEDDINGGIFTLIST), new Message<COSGetWeddingGiftListResp>());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(MSGID_CONTROLSERVER.MSGID_COSC_NOTI_UPDATEWEDDINGLUXURY), new Message<COSUpdateWeddingLuxuryNoti>());
        // This is the last pair registered. A new control-server message added after it must
        // follow the same split between request objects and Message callbacks.
        MessageMap.RegisterReqMessage(Convert.ToUInt16(MSGID_CONTROLSERVER.MSGID_CCOS_REQ_GETMUSICLIST), new COSGetMusicListReq());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(MSGID_CONTROLSERVER.MSGID_COSC_RESP_GETMUSICLIST), new Message<COSGetMusicListResp>());
    }
}

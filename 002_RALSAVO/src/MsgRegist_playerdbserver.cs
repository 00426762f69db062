/*
 * Builds the PlayerDBServer message table in MessageMap. Each member of
 * RALSAVO.MSGID_PLAYERDBSERVER is converted to a ushort and registered with a new instance of the
 * RALSAVO type that belongs to it. Request IDs, named MSGID_CPDB_REQ_, go through
 * RegisterReqMessage. Reply IDs (MSGID_PDBC_RESP_) and notification IDs (MSGID_PDBC_NOTI_) go
 * through RegisterCallBackMessage. The static init keeps no state of its own, so its only effect
 * is what MessageMap stores, and it needs to run before these IDs are looked up there. Calls are
 * grouped by feature: usually a request, then its reply, and sometimes a notification.
 */
using System;

/// <summary>
/// The class has no fields and no instance members, so its whole effect comes from the static init
/// below.
/// </summary>
public class MsgRegist_playerdbserver
{
    /// <summary>
    /// Registers every listed ID in one straight pass with no branches or early returns.
    /// Convert.ToUInt16 on an enum value converts the enum's underlying number and throws
    /// OverflowException if that number is outside 0 to 65535. For example, a member with value
    /// 70000 would throw at its own call. Every registration above that call would already be in
    /// MessageMap and none below it would be.
    /// </summary>
    public static void init()
    {
        //---------------------游戏服务器PlayerDBServer协议号-------------------------//
        MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_PLAYERDBSERVER.MSGID_CPDB_REQ_GETACCOUNTINFO), new RALSAVO.PDBGetAccountInfoReq());
        // Replies are registered as Message<T> wrappers while requests are registered as the bare
        // RALSAVO type, so the two lookups in MessageMap expect different shapes; keep that split when
        // adding a pair.
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_PLAYERDBSERVER.MSGID_PDBC_RESP_GETACCOUNTINFO), new Message<RALSAVO.PDBGetAccountInfoResp>());

        // Names in a pair match by suffix: the MSGID_CPDB_REQ_ member and the MSGID_PDBC_RESP_
        // member end in the same word. The reply type is the request type's name with Resp in
        // place of Req. When adding a feature, keep both halves. A request added without its reply
        // line leaves the reply ID unregistered by this method.
        MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_PLAYERDBSERVER.MSGID_CPDB_REQ_CREATEROLE), new RALSAVO.PDBCreateRoleReq());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_PLAYERDBSERVER.MSGID_PDBC_RESP_CREATEROLE), new Message<RALSAVO.PDBCreateRoleResp>());

        // This group has three registrations: the request, its reply, and a separate notification
        // ID. Like every NOTI ID in this method, the notification is registered only through
        // RegisterCallBackMessage, and no request type is bound to it.
        MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_PLAYERDBSERVER.MSGID_CPDB_REQ_UPDATEROLEASSET), new RALSAVO.PDBUpdateRoleAssetReq());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_PLAYERDBSERVER.MSGID_PDBC_RESP_UPDATEROLEASSET), new Message<RALSAVO.PDBUpdateRoleAssetResp>());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_PLAYERDBSERVER.MSGID_PDBC_NOTI_UPDATEROLEASSET), new Message<RALSAVO.PDBUpdateRoleAssetNoti>());

        // The notification here does not take its name from the request. GETROLEINFO is answered
        // by RESP_GETROLEINFO, but the extra callback is NOTI_ROLEINFOUPDATE, with type
        // PDBRoleInfoUpdateNoti. So notification IDs cannot be derived from a request's name and
        // have to be listed one by one.
        MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_PLAYERDBSERVER.MSGID_CPDB_REQ_GETROLEINFO), new RALSAVO.PDBGetRoleInfoReq());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_PLAYERDBSERVER.MSGID_PDBC_RESP_GETROLEINFO), new Message<RALSAVO.PDBGetRoleInfoResp>());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_PLAYERDBSERVER.MSGID_PDBC_NOTI_ROLEINFOUPDATE), new Message<RALSAVO.PDBRoleInfoUpdateNoti>());

        // NOTI_VIPUPDATE follows this pair but shares no part of its name. It is tied to the group
        // only by where it sits. The ID passed in the call is what it is registered under.
        MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_PLAYERDBSERVER.MSGID_CPDB_REQ_UPDATEGAMEDATA), new RALSAVO.PDBUpdateGameDataReq());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_PLAYERDBSERVER.MSGID_PDBC_RESP_UPDATEGAMEDATA), new Message<RALSAVO.PDBUpdateGameDataResp>());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_PLAYERDBSERVER.MSGID_PDBC_NOTI_VIPUPDATE), new Message<RALSAVO.PDBVIPUpdateNoti>());

        // Another three-part group. Its notification name, ROLEPERSONUPDATE, reverses the word
        // order of the request name, UPDATEROLEPERSON, so search for both spellings when tracing
        // it.
        MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_PLAYERDBSERVER.MSGID_CPDB_REQ_UPDATEROLEPERSON), new RALSAVO.PDBUpdateRolePersonReq());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_PLAYERDBSERVER.MSGID_PDBC_RESP_UPDATEROLEPERSON), new Message<RALSAVO.PDBUpdateRolePersonResp>());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_PLAYERDBSERVER.MSGID_PDBC_NOTI_ROLEPERSONUPDATE), new Message<RALSAVO.PDBRolePersonUpdateNoti>());

        // The role-picture requests are spread out: GET and ADD are here, while REMOVEROLEPIC
        // comes later, after GETROLERANKINFO. Each call carries its own ID, so position in this
        // list does not change which type an ID is bound to.
        MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_PLAYERDBSERVER.MSGID_CPDB_REQ_GETROLEPIC), new RALSAVO.PDBGetRolePicReq());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_PLAYERDBSERVER.MSGID_PDBC_RESP_GETROLEPIC), new Message<RALSAVO.PDBGetRolePicResp>());

        MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_PLAYERDBSERVER.MSGID_CPDB_REQ_ADDROLEPIC), new RALSAVO.PDBAddRolePicReq());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_PLAYERDBSERVER.MSGID_PDBC_RESP_ADDROLEPIC), new Message<RALSAVO.PDBAddRolePicResp>());
        
        // GETROLELISTINFO and GETROLERANKINFO are plain request and reply pairs with no
        // notification. Their types follow the usual Req and Resp naming.
        MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_PLAYERDBSERVER.MSGID_CPDB_REQ_GETROLELISTINFO), new RALSAVO.PDBGetRoleListInfoReq());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_PLAYERDBSERVER.MSGID_PDBC_RESP_GETROLELISTINFO), new Message<RALSAVO.PDBGetRoleListInfoResp>());

        MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_PLAYERDBSERVER.MSGID_CPDB_REQ_GETROLERANKINFO), new RALSAVO.PDBGetRoleRankInfoReq());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_PLAYERDBSERVER.MSGID_PDBC_RESP_GETROLERANKINFO), new Message<RALSAVO.PDBGetRoleRankInfoResp>());

        MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_PLAYERDBSERVER.MSGID_CPDB_REQ_REMOVEROLEPIC), new RALSAVO.PDBRemoveRolePicReq());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_PLAYERDBSERVER.MSGID_PDBC_RESP_REMOVEROLEPIC), new Message<RALSAVO.PDBRemoveRolePicResp>());

        // The pay pair is registered like any other request and reply. Nothing in this method
        // treats one ID differently from another.
        MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_PLAYERDBSERVER.MSGID_CPDB_REQ_PAY), new RALSAVO.PDBPayReq());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_PLAYERDBSERVER.MSGID_PDBC_RESP_PAY), new Message<RALSAVO.PDBPayResp>());

        MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_PLAYERDBSERVER.MSGID_CPDB_REQ_GUIDESTAGE), new RALSAVO.PDBGuideStageReq());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_PLAYERDBSERVER.MSGID_PDBC_RESP_GUIDESTAGE), new Message<RALSAVO.PDBGuideStageResp>());

        // GETRANDNAME and CHECKROLENAME are two separate pairs. Each request type is bound only to
        // its own reply ID.
        MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_PLAYERDBSERVER.MSGID_CPDB_REQ_GETRANDNAME), new RALSAVO.PDBGetRandNameReq());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_PLAYERDBSERVER.MSGID_PDBC_RESP_GETRANDNAME), new Message<RALSAVO.PDBGetRandNameResp>());

        MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_PLAYERDBSERVER.MSGID_CPDB_REQ_CHECKROLENAME), new RALSAVO.PDBCheckRoleNameReq());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_PLAYERDBSERVER.MSGID_PDBC_RESP_CHECKROLENAME), new Message<RALSAVO.PDBCheckRoleNameResp>());

        // The names BUTTUNCLICK and ButtunClick are used exactly as spelled in RALSAVO; changing the
        // spelling here alone would not compile.
        MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_PLAYERDBSERVER.MSGID_CPDB_REQ_BUTTUNCLICK), new RALSAVO.PDBButtunClickReq());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_PLAYERDBSERVER.MSGID_PDBC_RESP_BUTTUNCLICK), new Message<RALSAVO.PDBButtunClickResp>());

        // UISTAY and DATAFLAG follow the same two-line pattern. A request type goes in bare and
        // its reply goes in wrapped in Message<T>.
        MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_PLAYERDBSERVER.MSGID_CPDB_REQ_UISTAY), new RALSAVO.PDBUIStayReq());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_PLAYERDBSERVER.MSGID_PDBC_RESP_UISTAY), new Message<RALSAVO.PDBUIStayResp>());

        MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_PLAYERDBSERVER.MSGID_CPDB_REQ_DATAFLAG), new RALSAVO.PDBDataFlagReq());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_PLAYERDBSERVER.MSGID_PDBC_RESP_DATAFLAG), new Message<RALSAVO.PDBDataFlagResp>());

        // This notification is registered before the ADDITEM request beside it, the reverse of the
        // request, reply, notification order used elsewhere. Each call names its own ID and type,
        // so reordering lines inside a group leaves every ID bound to the same type.
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_PLAYERDBSERVER.MSGID_PDBC_NOTI_ITEMUPDATE), new Message<RALSAVO.PDBItemUpdateNoti>());
        MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_PLAYERDBSERVER.MSGID_CPDB_REQ_ADDITEM), new RALSAVO.PDBAddItemReq());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_PLAYERDBSERVER.MSGID_PDBC_RESP_ADDITEM), new Message<RALSAVO.PDBAddItemResp>());

        // USEITEM is a full three-part group. The notification's ID ends in the same word as the
        // request's, unlike the role-info and VIP cases above.
        MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_PLAYERDBSERVER.MSGID_CPDB_REQ_USEITEM), new RALSAVO.PDBUseItemReq());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_PLAYERDBSERVER.MSGID_PDBC_RESP_USEITEM), new Message<RALSAVO.PDBUseItemResp>());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_PLAYERDBSERVER.MSGID_PDBC_NOTI_USEITEM), new Message<RALSAVO.PDBUseItemNoti>());

        // Item list, delete, avatar update and sale each register one request and one reply, with
        // no notification.
        MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_PLAYERDBSERVER.MSGID_CPDB_REQ_GETITEMLIST), new RALSAVO.PDBGetItemListReq());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_PLAYERDBSERVER.MSGID_PDBC_RESP_GETITEMLIST), new Message<RALSAVO.PDBGetItemListResp>());

        MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_PLAYERDBSERVER.MSGID_CPDB_REQ_DELETEITEM), new RALSAVO.PDBDeleteItemReq());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_PLAYERDBSERVER.MSGID_PDBC_RESP_DELETEITEM), new Message<RALSAVO.PDBDeleteItemResp>());

        MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_PLAYERDBSERVER.MSGID_CPDB_REQ_UPDATEAVATAR), new RALSAVO.PDBUpdateAvatarReq());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_PLAYERDBSERVER.MSGID_PDBC_RESP_UPDATEAVATAR), new Message<RALSAVO.PDBUpdateAvatarResp>());

        MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_PLAYERDBSERVER.MSGID_CPDB_REQ_SALEITEM), new RALSAVO.PDBSaleItemReq());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_PLAYERDBSERVER.MSGID_PDBC_RESP_SALEITEM), new Message<RALSAVO.PDBSaleItemResp>());

        // ITEMUNITUPDATE stands alone, with no request or reply next to it. ITEMDELETE, MALLUPDATE
        // and MAILUPDATE further down are registered the same way.
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_PLAYERDBSERVER.MSGID_PDBC_NOTI_ITEMUNITUPDATE), new Message<RALSAVO.PDBItemUnitUpdateNoti>());

        // The item-progression requests (LEVELUP, RANKUP, LEARNSKILL, SYNTH, DECOM) each have one
        // matching reply, following the same suffix rule.
        MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_PLAYERDBSERVER.MSGID_CPDB_REQ_LEVELUPITEM), new RALSAVO.PDBLevelUpItemReq());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_PLAYERDBSERVER.MSGID_PDBC_RESP_LEVELUPITEM), new Message<RALSAVO.PDBLevelUpItemResp>());

        MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_PLAYERDBSERVER.MSGID_CPDB_REQ_RANKUPITEM), new RALSAVO.PDBRankUpItemReq());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_PLAYERDBSERVER.MSGID_PDBC_RESP_RANKUPITEM), new Message<RALSAVO.PDBRankUpItemResp>());

        MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_PLAYERDBSERVER.MSGID_CPDB_REQ_LEARNSKILL), new RALSAVO.PDBLearnSkillReq());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_PLAYERDBSERVER.MSGID_PDBC_RESP_LEARNSKILL), new Message<RALSAVO.PDBLearnSkillResp>());

        MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_PLAYERDBSERVER.MSGID_CPDB_REQ_SYNTHITEM), new RALSAVO.PDBSynthItemReq());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_PLAYERDBSERVER.MSGID_PDBC_RESP_SYNTHITEM), new Message<RALSAVO.PDBSynthItemResp>());

        MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_PLAYERDBSERVER.MSGID_CPDB_REQ_DECOMITEM), new RALSAVO.PDBDecomItemReq());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_PLAYERDBSERVER.MSGID_PDBC_RESP_DECOMITEM), new Message<RALSAVO.PDBDecomItemResp>());

        // GETAVATARPLAN, CHANGEAVATARPLAN and SAVEAVATARPLAN are three independent pairs. Each has
        // its own request and reply type, not one shared message.
        MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_PLAYERDBSERVER.MSGID_CPDB_REQ_GETAVATARPLAN), new RALSAVO.PDBGetAvatarPlanReq());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_PLAYERDBSERVER.MSGID_PDBC_RESP_GETAVATARPLAN), new Message<RALSAVO.PDBGetAvatarPlanResp>());

        MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_PLAYERDBSERVER.MSGID_CPDB_REQ_CHANGEAVATARPLAN), new RALSAVO.PDBChangeAvatarPlanReq());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_PLAYERDBSERVER.MSGID_PDBC_RESP_CHANGEAVATARPLAN), new Message<RALSAVO.PDBChangeAvatarPlanResp>());

        MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_PLAYERDBSERVER.MSGID_CPDB_REQ_SAVEAVATARPLAN), new RALSAVO.PDBSaveAvatarPlanReq());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_PLAYERDBSERVER.MSGID_PDBC_RESP_SAVEAVATARPLAN), new Message<RALSAVO.PDBSaveAvatarPlanResp>());

        // UPDATESKILLSLOT and GETITEMINFO are ordinary pairs. The ITEMDELETE notification after
        // them is callback-only.
        MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_PLAYERDBSERVER.MSGID_CPDB_REQ_UPDATESKILLSLOT), new RALSAVO.PDBUpdateSkillSlotReq());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_PLAYERDBSERVER.MSGID_PDBC_RESP_UPDATESKILLSLOT), new Message<RALSAVO.PDBUpdateSkillSlotResp>());

        MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_PLAYERDBSERVER.MSGID_CPDB_REQ_GETITEMINFO), new RALSAVO.PDBGetItemInfoReq());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_PLAYERDBSERVER.MSGID_PDBC_RESP_GETITEMINFO), new Message<RALSAVO.PDBGetItemInfoResp>());

        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_PLAYERDBSERVER.MSGID_PDBC_NOTI_ITEMDELETE), new Message<RALSAVO.PDBItemDeleteNoti>());

        // ADVANCEITEM, BUY and GIVE each register one request and one reply.
        MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_PLAYERDBSERVER.MSGID_CPDB_REQ_ADVANCEITEM), new RALSAVO.PDBAdvanceItemReq());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_PLAYERDBSERVER.MSGID_PDBC_RESP_ADVANCEITEM), new Message<RALSAVO.PDBAdvanceItemResp>());

        MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_PLAYERDBSERVER.MSGID_CPDB_REQ_BUY), new RALSAVO.PDBBuyReq());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_PLAYERDBSERVER.MSGID_PDBC_RESP_BUY), new Message<RALSAVO.PDBBuyResp>());

        MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_PLAYERDBSERVER.MSGID_CPDB_REQ_GIVE), new RALSAVO.PDBGiveReq());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_PLAYERDBSERVER.MSGID_PDBC_RESP_GIVE), new Message<RALSAVO.PDBGiveResp>());

        // ASKFOR and ANSWERASKFOR each have a request, a reply and a notification, so these two
        // groups register six IDs in all. Three are registered through RegisterReqMessage's
        // counterpart path and three as callbacks. Adding a step to this exchange means adding to
        // both groups to keep them parallel.
        MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_PLAYERDBSERVER.MSGID_CPDB_REQ_ASKFOR), new RALSAVO.PDBAskForReq());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_PLAYERDBSERVER.MSGID_PDBC_RESP_ASKFOR), new Message<RALSAVO.PDBAskForResp>());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_PLAYERDBSERVER.MSGID_PDBC_NOTI_ASKFOR), new Message<RALSAVO.PDBAskForNoti>());

        MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_PLAYERDBSERVER.MSGID_CPDB_REQ_ANSWERASKFOR), new RALSAVO.PDBAnswerAskForReq());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_PLAYERDBSERVER.MSGID_PDBC_RESP_ANSWERASKFOR), new Message<RALSAVO.PDBAnswerAskForResp>());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_PLAYERDBSERVER.MSGID_PDBC_NOTI_ANSWERASKFOR), new Message<RALSAVO.PDBAnswerAskForNoti>());

        // GETFAVOUR and UPDATEFAVOUR are separate pairs, each with its own reply type.
        MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_PLAYERDBSERVER.MSGID_CPDB_REQ_GETFAVOUR), new RALSAVO.PDBGetFavourReq());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_PLAYERDBSERVER.MSGID_PDBC_RESP_GETFAVOUR), new Message<RALSAVO.PDBGetFavourResp>());

        MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_PLAYERDBSERVER.MSGID_CPDB_REQ_UPDATEFAVOUR), new RALSAVO.PDBUpdateFavourReq());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_PLAYERDBSERVER.MSGID_PDBC_RESP_UPDATEFAVOUR), new Message<RALSAVO.PDBUpdateFavourResp>());

        MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_PLAYERDBSERVER.MSGID_CPDB_REQ_BUYASSET), new RALSAVO.PDBBuyAssetReq());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_PLAYERDBSERVER.MSGID_PDBC_RESP_BUYASSET), new Message<RALSAVO.PDBBuyAssetResp>());

        // The sale-list groups (GETSALELIST, REFRESHSALELIST, BUYSALELIST) are split by the
        // standalone MALLUPDATE notification, which has no request of its own.
        MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_PLAYERDBSERVER.MSGID_CPDB_REQ_GETSALELIST), new RALSAVO.PDBGetSaleListReq());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_PLAYERDBSERVER.MSGID_PDBC_RESP_GETSALELIST), new Message<RALSAVO.PDBGetSaleListResp>());

        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_PLAYERDBSERVER.MSGID_PDBC_NOTI_MALLUPDATE), new Message<RALSAVO.PDBMallUpdateNoti>());

        MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_PLAYERDBSERVER.MSGID_CPDB_REQ_REFRESHSALELIST), new RALSAVO.PDBRefreshSaleListReq());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_PLAYERDBSERVER.MSGID_PDBC_RESP_REFRESHSALELIST), new Message<RALSAVO.PDBRefreshSaleListResp>());

        MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_PLAYERDBSERVER.MSGID_CPDB_REQ_BUYSALELIST), new RALSAVO.PDBBuySaleListReq());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_PLAYERDBSERVER.MSGID_PDBC_RESP_BUYSALELIST), new Message<RALSAVO.PDBBuySaleListResp>());

        // The cart IDs (ADD, DELETE, GET) are three plain pairs. None of them has a notification.
        MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_PLAYERDBSERVER.MSGID_CPDB_REQ_ADDCART), new RALSAVO.PDBAddCartReq());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_PLAYERDBSERVER.MSGID_PDBC_RESP_ADDCART), new Message<RALSAVO.PDBAddCartResp>());

        MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_PLAYERDBSERVER.MSGID_CPDB_REQ_DELETECART), new RALSAVO.PDBDeleteCartReq());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_PLAYERDBSERVER.MSGID_PDBC_RESP_DELETECART), new Message<RALSAVO.PDBDeleteCartResp>());

        MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_PLAYERDBSERVER.MSGID_CPDB_REQ_GETCART), new RALSAVO.PDBGetCartReq());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_PLAYERDBSERVER.MSGID_PDBC_RESP_GETCART), new Message<RALSAVO.PDBGetCartResp>());

        // EXPERINFO registers a request, a reply and a notification that all end in the same word.
        MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_PLAYERDBSERVER.MSGID_CPDB_REQ_EXPERINFO), new RALSAVO.PDBExperInfoReq());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_PLAYERDBSERVER.MSGID_PDBC_RESP_EXPERINFO), new Message<RALSAVO.PDBExperInfoResp>());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_PLAYERDBSERVER.MSGID_PDBC_NOTI_EXPERINFO), new Message<RALSAVO.PDBExperInfoNoti>());

        // The mail IDs run from SENDMAIL through DELETEMAIL. Only DELETEMAIL has its own
        // notification. The MAILUPDATE notification after it is registered with no request.
        MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_PLAYERDBSERVER.MSGID_CPDB_REQ_SENDMAIL), new RALSAVO.PDBSendMailReq());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_PLAYERDBSERVER.MSGID_PDBC_RESP_SENDMAIL), new Message<RALSAVO.PDBSendMailResp>());
        
        MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_PLAYERDBSERVER.MSGID_CPDB_REQ_GETMAILLIST), new RALSAVO.PDBGetMailListReq());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_PLAYERDBSERVER.MSGID_PDBC_RESP_GETMAILLIST), new Message<RALSAVO.PDBGetMailListResp>());

        MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_PLAYERDBSERVER.MSGID_CPDB_REQ_GETMAILDETAIL), new RALSAVO.PDBGetMailDetailReq());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_PLAYERDBSERVER.MSGID_PDBC_RESP_GETMAILDETAIL), new Message<RALSAVO.PDBGetMailDetailResp>());

        MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_PLAYERDBSERVER.MSGID_CPDB_REQ_RECEIVEMAIL), new RALSAVO.PDBReceiveMailReq());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_PLAYERDBSERVER.MSGID_PDBC_RESP_RECEIVEMAIL), new Message<RALSAVO.PDBReceiveMailResp>());

        MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_PLAYERDBSERVER.MSGID_CPDB_REQ_DELETEMAIL), new RALSAVO.PDBDeleteMailReq());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_PLAYERDBSERVER.MSGID_PDBC_RESP_DELETEMAIL), new Message<RALSAVO.PDBDeleteMailResp>());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_PLAYERDBSERVER.MSGID_PDBC_NOTI_DELETEMAIL), new Message<RALSAVO.PDBDeleteMailNoti>());

        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_PLAYERDBSERVER.MSGID_PDBC_NOTI_MAILUPDATE), new Message<RALSAVO.PDBMailUpdateNoti>());

        // GRADEAVATAR and GETROLEPOWER are ordinary pairs, placed before the GM-prefixed groups.
        MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_PLAYERDBSERVER.MSGID_CPDB_REQ_GRADEAVATAR), new RALSAVO.PDBGradeAvatarReq());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_PLAYERDBSERVER.MSGID_PDBC_RESP_GRADEAVATAR), new Message<RALSAVO.PDBGradeAvatarResp>());

        MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_PLAYERDBSERVER.MSGID_CPDB_REQ_GETROLEPOWER), new RALSAVO.PDBGetRolePowerReq());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_PLAYERDBSERVER.MSGID_PDBC_RESP_GETROLEPOWER), new Message<RALSAVO.PDBGetRolePowerResp>());

        // The GM-prefixed IDs (GMUPDATEASSET, GMOPERATEITEM, GMUPDATEVIP, GMCLOSEGUIDE) use the
        // same two registration calls as every other ID. Nothing in this method separates them
        // from the rest.
        MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_PLAYERDBSERVER.MSGID_CPDB_REQ_GMUPDATEASSET), new RALSAVO.PDBGMUpdateAssetReq());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_PLAYERDBSERVER.MSGID_PDBC_RESP_GMUPDATEASSET), new Message<RALSAVO.PDBGMUpdateAssetResp>());

        MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_PLAYERDBSERVER.MSGID_CPDB_REQ_GMOPERATEITEM), new RALSAVO.PDBGMOperateItemReq());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_PLAYERDBSERVER.MSGID_PDBC_RESP_GMOPERATEITEM), new Message<RALSAVO.PDBGMOperateItemResp>());

        MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_PLAYERDBSERVER.MSGID_CPDB_REQ_GMUPDATEVIP), new RALSAVO.PDBGMUpdateVIPReq());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_PLAYERDBSERVER.MSGID_PDBC_RESP_GMUPDATEVIP), new Message<RALSAVO.PDBGMUpdateVIPResp>());

        // The last group is a three-part one. A message added after it needs both a member in
        // RALSAVO.MSGID_PLAYERDBSERVER and the matching RALSAVO type, because a name missing from
        // either makes the call fail to compile.
        MessageMap.RegisterReqMessage(Convert.ToUInt16(RALSAVO.MSGID_PLAYERDBSERVER.MSGID_CPDB_REQ_GMCLOSEGUIDE), new RALSAVO.PDBGMCloseGuideReq());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_PLAYERDBSERVER.MSGID_PDBC_RESP_GMCLOSEGUIDE), new Message<RALSAVO.PDBGMCloseGuideResp>());
        MessageMap.RegisterCallBackMessage(Convert.ToUInt16(RALSAVO.MSGID_PLAYERDBSERVER.MSGID_PDBC_NOTI_GMCLOSEGUIDE), new Message<RALSAVO.PDBGMCloseGuideNoti>());

    }

}

/// <summary>
/// Central table of slash-separated paths naming UI panels and prefabs, grouped by a folder segment
/// after the root such as MessageBox, loading, wedding, chat, activity or guide. Code that opens a
/// panel reads these fields instead of repeating the text. Every member is public static. All but
/// CreateRoomPanel are plain fields that can be reassigned at run time, while CreateRoomPanel is a
/// const whose value is copied into the code that uses it, so changing it needs those callers
/// rebuilt. Several fields share one path, and some paths differ from their field names.
/// </summary>
public class UIPath
{
	/// <summary>
	/// Unlike every other entry this is a const, so it can appear in switch case labels and
	/// attribute arguments, which the static fields cannot.
	/// </summary>
	public const string CreateRoomPanel = "UI/CreateRoomPanel";
	/// <summary>
	/// LogPanel and SystemMessagePanel sit at the UI root, not in UI/MessageBox with the dialogs
	/// between them.
	/// </summary>
	public static string LogPanel = "UI/LogPanel";
	/// <summary>
	/// Dialog-style panels share UI/MessageBox; MessageBoxBig points at MessageBoxPanelBig rather
	/// than a file matching the field name.
	/// </summary>
	public static string MessageBox = "UI/MessageBox/MessageBoxPanel";
	public static string TextInputBoxPanel = "UI/MessageBox/TextInputBoxPanel";
	public static string SelectBoxPanel = "UI/MessageBox/SelectBoxPanel";
	public static string SelectDatePanel = "UI/MessageBox/SelectDatePanel";
	public static string WebCameraPanel = "UI/MessageBox/WebCameraPanel";
	public static string MessagePanel = "UI/MessageBox/MessagePanel";
	/// <summary>
	/// HeadTextPanel sits in UI/headText, apart from the message boxes around it, together with
	/// four other head-text paths further down.
	/// </summary>
	public static string HeadTextPanel = "UI/headText/HeadTextPanel";
	public static string TimeMessageBoxPanel = "UI/MessageBox/TimeMessageBoxPanel";
	public static string SelectAddressPanel = "UI/MessageBox/SelectAddressPanel";
	public static string SystemMessagePanel = "UI/SystemMessagePanel";
	public static string CountDownPanel = "UI/MessageBox/CountDownPanel";
	public static string SeeBigImagePanel = "UI/MessageBox/SeeBigImagePanel";
	public static string MessageBoxBig = "UI/MessageBox/MessageBoxPanelBig";
	/// <summary>
	/// Tooltip prefabs live under UI/ToolTips; TextTooltip, GameSkillTooltip, StaminaTip,
	/// ItemTipsBox and AvatarViewTip carry no Panel suffix in either field or path.
	/// </summary>
	public static string ToolTipPanel = "UI/ToolTips/ToolTipPanel";
	public static string TextTooltip = "UI/ToolTips/TextTooltip";
	public static string GameSkillTooltip = "UI/ToolTips/GameSkillTooltip";
	public static string StaminaTip = "UI/ToolTips/StaminaTip";
	public static string ItemTipsBox = "UI/ToolTips/ItemTipsBox";
	public static string AvatarViewTip = "UI/ToolTips/AvatarViewTip";
	public static string CreateRolePanel = "UI/CreateRolePanel";
	public static string LoginPanel = "UI/LoginPanel";
	public static string WorldMapPanel = "UI/WorldMapPanel";
	public static string HallPanel = "UI/HallPanel";
	public static string ChangeChannelPanel = "UI/ChangeChannelPanel";
	/// <summary>
	/// EffectPanel is the only entry rooted at PreUI instead of UI, so code that assumes the UI
	/// prefix for every path does not hold for it.
	/// </summary>
	public static string EffectPanel = "PreUI/EffectPanel";
	public static string MaskPanel = "UI/base/MaskPanel";
	public static string MouseEffectPanel = "UI/base/MouseEffectPanel";
	public static string NetworkErrorPanel = "UI/base/NetworkErrorPanel";
	/// <summary>
	/// Nine loading-screen paths share UI/loading; the two PK entries differ only by the 2 in the
	/// file name.
	/// </summary>
	public static string PreLoadingPanel = "UI/loading/PreLoadingPanel";
	public static string GameLoadingPanel = "UI/loading/GameLoadingPanel";
	public static string GamePlayLoadingPanel = "UI/loading/GamePlayLoadingPanel";
	public static string LoadingIconPanel = "UI/loading/LoadingIconPanel";
	public static string PKGameLoadingPanel = "UI/loading/PKGameLoadingPanel";
	public static string PKGameLoading2Panel = "UI/loading/PKGameLoading2Panel";
	public static string MissionLoadingPanel = "UI/loading/MissionLoadingPanel";
	public static string GameLoginLoadingPanel = "UI/loading/GameLoginLoadingPanel";
	public static string LoadPackageLoadingPanel = "UI/loading/LoadPackageLoadingPanel";
	/// <summary>
	/// Nine paths share UI/wedding, GameCardBalancPanel among them; in each one the file name
	/// equals the field name.
	/// </summary>
	public static string WeddingHallPanel = "UI/wedding/WeddingHallPanel";
	public static string CreateWeddingRoomPanel = "UI/wedding/CreateWeddingRoomPanel";
	public static string WeddingWaitingRoomPanel = "UI/wedding/WeddingWaitingRoomPanel";
	public static string WeddingResultPanel = "UI/wedding/WeddingResultPanel";
	public static string WeddingArrangementPanel = "UI/wedding/WeddingArrangementPanel";
	public static string WeddingPanel = "UI/wedding/WeddingPanel";
	public static string MyWeddingRecordPanel = "UI/wedding/MyWeddingRecordPanel";
	public static string CreateWeddingRoomHintPanel = "UI/wedding/CreateWeddingRoomHintPanel";
	public static string GameCardBalancPanel = "UI/wedding/GameCardBalancPanel";
	public static string RightMenuPanel = "UI/RightMenuPanel";
	/// <summary>
	/// ChatPanel and ChatHornPanel hold the same path, UI/chat/FullScreenChatPanel, so both open
	/// one prefab; they are separate fields, so reassigning one leaves the other unchanged. Neither
	/// field name matches the file name.
	/// </summary>
	public static string ChatPanel = "UI/chat/FullScreenChatPanel";
	public static string ChatHornPanel = "UI/chat/FullScreenChatPanel";
	public static string ChatFilterPanel = "UI/chat/ChatFilterPanel";
	public static string MicroPhoneRecordTipPanel = "UI/chat/MicroPhoneRecordTipPanel";
	public static string AutoHornPanel = "UI/chat/AutoHornPanel";
	public static string HornSkinPanel = "UI/chat/HornSkinPanel";
	public static string BarragePanel = "UI/chat/BarragePanel";
	public static string SendBarragePanel = "UI/chat/SendBarragePanel";
	public static string WaitringRoomChangePanel = "UI/WaitringRoomChangePanel";
	/// <summary>
	/// With these three, UI/headText holds five paths: HeadTextPanel, RoomHeadTextPanel,
	/// WeddingRoomHeadTextPanel, WeddingHeadTextPanel and DanceHeadTextPanel.
	/// </summary>
	public static string RoomHeadTextPanel = "UI/headText/RoomHeadTextPanel";
	public static string WeddingRoomHeadTextPanel = "UI/headText/WeddingRoomHeadTextPanel";
	public static string WeddingHeadTextPanel = "UI/headText/WeddingHeadTextPanel";
	public static string WaitingRoomPanel = "UI/WaitingRoomPanel";
	public static string ModifyRoomInfoPanel = "UI/ModifyRoomInfoPanel";
	public static string LeisureWaitingRoomPanel = "UI/LeisureWaitingRoomPanel";
	public static string RankPanel = "UI/RankPanel";
	public static string RankTheDancePanel = "UI/RankTheDancePanel";
	public static string DanceHeadTextPanel = "UI/headText/DanceHeadTextPanel";
	public static string SettlementPanel = "UI/SettlementPanel";
	/// <summary>
	/// Eight paths share UI/gameMode, from NormalGamePlayPanel through ChatPlayPanel.
	/// </summary>
	public static string NormalGamePlayPanel = "UI/gameMode/NormalGamePlayPanel";
	public static string TeamGamePlayPanel = "UI/gameMode/TeamGamePlayPanel";
	public static string PKGamePlayPanel = "UI/gameMode/PKGamePlayPanel";
	public static string PopStarGamePlayPanel = "UI/gameMode/PopStarGamePlayPanel";
	public static string TourGamePlayPanel = "UI/gameMode/TourGamePlayPanel";
	public static string CheatPanel = "UI/gameMode/CheatPanel";
	public static string ObserverPlayPanel = "UI/gameMode/ObserverPlayPanel";
	public static string ChatPlayPanel = "UI/gameMode/ChatPlayPanel";
	/// <summary>
	/// Store, cart, bag, item and avatar-style entries sit directly under UI with no subfolder.
	/// </summary>
	public static string StorePanel = "UI/StorePanel";
	public static string BuyPanel = "UI/BuyPanel";
	public static string AvatarSortPanel = "UI/AvatarSortPanel";
	public static string CartPanel = "UI/CartPanel";
	public static string PayGoodsPanel = "UI/PayGoodsPanel";
	public static string StoreLobbyPanel = "UI/StoreLobbyPanel";
	public static string StoreSpecPanel = "UI/StoreSpecPanel";
	public static string PayGoodsAskPanel = "UI/PayGoodsAskPanel";
	public static string PayGoodsSendPanel = "UI/PayGoodsSendPanel";
	public static string BagPanel = "UI/BagPanel";
	public static string ItemTipsPanel = "UI/ItemTipsPanel";
	public static string ItemDropPanel = "UI/ItemDropPanel";
	public static string BuyBagPanel = "UI/BuyBagPanel";
	public static string AvatarStylePanel = "UI/AvatarStylePanel";
	public static string AvatarFilterPanel = "UI/AvatarFilterPanel";
	public static string RefinePanel = "UI/RefinePanel";
	public static string DestroyItemPanel = "UI/DestroyItemPanel";
	public static string DestroyItemExPanel = "UI/DestroyItemExPanel";
	/// <summary>
	/// The friend folder is written UI/Friend with a capital F, and several files there differ from
	/// their fields: FriendPanel opens NewFriendPanel, NeighboursPanel opens Neighbours and
	/// SearchFriendPanel opens SearchFriend.
	/// </summary>
	public static string FriendPanel = "UI/Friend/NewFriendPanel";
	public static string AddFriendPanel = "UI/Friend/AddFriendPanel";
	public static string NeighboursPanel = "UI/Friend/Neighbours";
	public static string SearchFriendPanel = "UI/Friend/SearchFriend";
	public static string SelectFriendPanel = "UI/Friend/SelectFriendPanel";
	public static string SelectItemsPanel = "UI/Friend/SelectItemsPanel";
	public static string WeiliSchoolPanel = "UI/Friend/WeiliSchoolPanel";
	public static string AddFriendRecordPanel = "UI/Friend/AddFriendRecordPanel";
	public static string VIPCustomerPanel = "UI/Friend/VIPCustomerPanel";
	/// <summary>
	/// Confession and break-up panels sit in UI/lover, while MailPanel just below is filed under
	/// UI/Friend.
	/// </summary>
	public static string SelectConfessionPanel = "UI/lover/SelectConfessionPanel";
	public static string LoverConfessionPanel = "UI/lover/LoverConfessionPanel";
	public static string LoverConfessionConfirmPanel = "UI/lover/LoverConfessionConfirmPanel";
	public static string LoverConfessionFailPanel = "UI/lover/LoverConfessionFailPanel";
	public static string LoverConfessionSucessPanel = "UI/lover/LoverConfessionSucessPanel";
	public static string BreakLoverPanel = "UI/lover/BreakLoverPanel";
	public static string DivorcePanel = "UI/lover/DivorcePanel";
	public static string MailPanel = "UI/Friend/MailPanel";
	/// <summary>
	/// Guild panels sit at the UI root, and so do GuildSet, SelectGuildEmblemPanel, GuildInfoPanel,
	/// EditGuildName, GuildFacilitiesUp and GuildTaskPanel further down.
	/// </summary>
	public static string GuildPanel = "UI/GuildPanel";
	public static string JoinGuildPanel = "UI/JoinGuildPanel";
	public static string CreateGuildPanel = "UI/CreateGuildPanel";
	public static string DonatePanel = "UI/DonatePanel";
	public static string GuildBuyPanel = "UI/GuildBuyPanel";
	public static string GuildBadgePanel = "UI/GuildBadgePanel";
	public static string GuildBriefPanel = "UI/GuildBriefPanel";
	public static string GuildLobbyPanel = "UI/GuildLobbyPanel";
	public static string GuildDeclarationPanel = "UI/GuildDeclarationPanel";
	public static string CommonRulePanel = "UI/CommonRulePanel";
	public static string UserRulePanel = "UI/UserRulePanel";
	public static string NumberBoardPanel = "UI/NumberBoardPanel";
	public static string SearchPanel = "UI/SearchPanel";
	public static string MemberMenu = "UI/MemberMenu";
	public static string MyRoleInfoPanel = "UI/MyRoleInfoPanel";
	public static string RoleInfoPanel = "UI/RoleInfoPanel";
	public static string SimpleRoleInfoPanel = "UI/SimpleRoleInfoPanel";
	public static string RoomRoleInfoPanel = "UI/RoomRoleInfoPanel";
	/// <summary>
	/// These four role panels use the UI/RoleInfo subfolder, unlike MyRoleInfoPanel, RoleInfoPanel,
	/// SimpleRoleInfoPanel and RoomRoleInfoPanel just above at the UI root.
	/// </summary>
	public static string RolePropertyPanel = "UI/RoleInfo/RolePropertyPanel";
	public static string RoleSkillListPanel = "UI/RoleInfo/RoleSkillListPanel";
	public static string BaseRoleInfoPanel = "UI/RoleInfo/BaseRoleInfoPanel";
	public static string RoleLoverInfoPanel = "UI/RoleInfo/RoleLoverInfoPanel";
	public static string LoveTokenPanel = "UI/LoveToken/LoveTokenPanel";
	public static string ZonePanel = "UI/ZonePanel";
	public static string ActionCardPanel = "UI/ActionCardPanel";
	public static string PhysicalBuyPanel = "UI/PhysicalBuyPanel";
	/// <summary>
	/// GCoinBuyPanel and GCoinBuyConfirmPanel open BuyGCoinPanel and BuyGCoinConfirmPanel; the file
	/// names put the words in the reverse order from the fields.
	/// </summary>
	public static string GCoinBuyPanel = "UI/BuyGCoinPanel";
	public static string GCoinBuyConfirmPanel = "UI/BuyGCoinConfirmPanel";
	public static string DailyActivePanel = "UI/activity/DailyActivePanel";
	/// <summary>
	/// DailyActiveConfirmPanel opens DailyConfirmPanel, a file name without the Active part.
	/// </summary>
	public static string DailyActiveConfirmPanel = "UI/activity/DailyConfirmPanel";
	public static string SharePanel = "UI/activity/SharePanel";
	public static string GiftInfoPanel = "UI/activity/GiftInfoPanel";
	public static string ActivityPanel = "UI/activity/ActivityPanel";
	public static string ActivityRechangePanel = "UI/activity/ActivityRechangePanel";
	public static string OpenActivityPanel = "UI/activity/OpenActivityPanel";
	public static string SignInPanel = "UI/activity/SignInPanel";
	public static string InvBindPanel = "UI/activity/InvBindPanel";
	public static string BindKey = "UI/activity/BindKey";
	public static string InvGiftPanel = "UI/activity/InvGiftPanel";
	public static string ActivitySamplePage = "UI/activity/ActivitySamplePage";
	public static string ActivitySamplePage2 = "UI/activity/ActivitySamplePage2";
	/// <summary>
	/// The three LevelGift fields hold one path, UI/activity/LevelGiftpanel, so the Rechange, Open
	/// and Active variants all load the same prefab; the same holds for the three ActGiftPanel
	/// fields below and the three TitleGift fields after oneBuy.
	/// </summary>
	public static string LevelGift_prefabNameRechange = "UI/activity/LevelGiftpanel";
	public static string LevelGift_prefabNameOpen = "UI/activity/LevelGiftpanel";
	public static string LevelGift_prefabNameActive = "UI/activity/LevelGiftpanel";
	public static string ShareGift_prefabName = "UI/activity/ShareGift";
	public static string ActGiftPanelRechange = "UI/activity/ActGiftPanel";
	public static string ActGiftPanelOpen = "UI/activity/ActGiftPanel";
	public static string ActGiftPanelActive = "UI/activity/ActGiftPanel";
	public static string GuildDonatActPanel = "UI/activity/GuildDonatActPanel";
	public static string MoneyRankActPanel = "UI/activity/MoneyRankActPanel";
	public static string WishingStarpanel = "UI/activity/WishingStarpanel";
	/// <summary>
	/// oneBuy is filed under UI/vip even though it sits among the activity entries.
	/// </summary>
	public static string oneBuy = "UI/vip/oneBuy";
	public static string WeixinCDK = "UI/activity/WeixinCDK";
	public static string TitleGiftOpen = "UI/activity/TitleGift";
	public static string TitleGiftActive = "UI/activity/TitleGift";
	public static string TitleGiftRechange = "UI/activity/TitleGift";
	public static string PowerGift_prefabName = "UI/activity/PowerGift";
	public static string CardGift_prefabName = "UI/activity/CardGift";
	public static string OpenGift_prefabName = "UI/activity/OpenGift";
	public static string RandGift_prefabName = "UI/activity/RandGift";
	/// <summary>
	/// CdkGift_prefabName opens CDKey and SlotsGift_prefabName opens TigerGift, so searching for
	/// the field's own word will not find the file.
	/// </summary>
	public static string CdkGift_prefabName = "UI/activity/CDKey";
	public static string RechangeGift_prefabName = "UI/activity/RechangeGift";
	public static string SlotsGift_prefabName = "UI/activity/TigerGift";
	public static string LuckyDrawGift_prefabName = "UI/activity/LuckyDrawGift";
	public static string LuckyDrawMng_prefabName = "UI/activity/LuckyDrawMng";
	public static string LuckyDrawHighMng = "UI/activity/LuckyDrawHighMng";
	public static string ActivityVIPBuyPackage = "UI/activity/ActivityVIPBuyPackage";
	public static string ActivityVIPWeekBuy = "UI/activity/ActivityVIPWeekBuy";
	/// <summary>
	/// ActivityCumulativeLogin points at CumulativeLoginPanel, without the Activity prefix.
	/// </summary>
	public static string ActivityCumulativeLogin = "UI/activity/CumulativeLoginPanel";
	public static string ActivityLimitTimeBuy = "UI/activity/ActivityLimitTimeBuy";
	public static string ActiveHappy7DayPanel = "UI/activity/ActiveHappy7DayPanel";
	public static string DialogPanelName = "UI/DialogPanel";
	public static string SimpleDialogPanelName = "UI/SimpleDialogPanel";
	public static string PayPanel = "UI/vip/PayPanel";
	/// <summary>
	/// The payment and VIP panels share UI/vip with oneBuy above.
	/// </summary>
	public static string FirstPayPanel = "UI/vip/FirstPayPanel";
	public static string VipPanel = "UI/vip/VipPanel";
	public static string PalacePanel = "UI/PalacePanel";
	/// <summary>
	/// Amusement screens share UI/Amusement; the ThanDance group covers matching, loading, battle
	/// record, battle rank and grade change.
	/// </summary>
	public static string AmusementCenterPanel = "UI/Amusement/AmusementCenterPanel";
	public static string ThanDancePanel = "UI/Amusement/ThanDancePanel";
	public static string ArenaPanel = "UI/Amusement/ArenaPanel";
	public static string TourPanel = "UI/Amusement/TourPanel";
	public static string ThanDanceMatchingPanel = "UI/Amusement/ThanDanceMatchingPanel";
	public static string TourGatePanel = "UI/Amusement/TourGatePanel";
	public static string ThanDanceLoadingPanel = "UI/Amusement/ThanDanceLoadingPanel";
	public static string ThanDanceBattleRecordPanel = "UI/Amusement/ThanDanceBattleRecordPanel";
	public static string ThanDanceBattleRankPanel = "UI/Amusement/ThanDanceBattleRankPanel";
	public static string ThanDanceGradeChangePanel = "UI/Amusement/ThanDanceGradeChangePanel";
	/// <summary>
	/// GameSet_prefabName and InviteFriends_prefabName sit at the UI root; the _prefabName suffix
	/// does not mark a separate folder.
	/// </summary>
	public static string GameSet_prefabName = "UI/GameSet";
	public static string PlayerListPanel = "UI/PlayerListPanel";
	public static string InviteFriends_prefabName = "UI/InviteFriends";
	/// <summary>
	/// Mission screens use UI/Mission with a capital M, while MissionLoadingPanel above sits in
	/// UI/loading.
	/// </summary>
	public static string MessageMissionBoxPanel = "UI/Mission/MessageMissionBoxPanel";
	public static string MissionPanel = "UI/Mission/MissionPanel";
	public static string MissionLobbyPanel = "UI/Mission/MissionLobbyPanel";
	public static string MissionChallengePanel = "UI/Mission/MissionChallengePanel";
	public static string MissionSkipPanel = "UI/Mission/MissionSkipPanel";
	/// <summary>
	/// ChangeChannelPanel above points at UI/ChangeChannelPanel, a separate path from this field's
	/// UI/chanel/ChangeChanel.
	/// </summary>
	public static string ChangeChanel_prefabName = "UI/chanel/ChangeChanel";
	public static string ChanelList_prefabName = "UI/chanel/ChanelList";
	public static string SelectAvatarPanel = "UI/SelectAvatarPanel";
	public static string LevelUp_prefabName = "UI/levelup/LevelUp";
	public static string UnLock_prefabName = "UI/levelup/UnLock";
	public static string InformationPanel = "UI/activity/InformationPanel";
	public static string LuckRewardView_prefabName = "UI/LuckRewardView";
	/// <summary>
	/// Six guide paths share UI/guide.
	/// </summary>
	public static string GuidePanel = "UI/guide/GuidePanel";
	public static string SuperiorGuidePanel = "UI/guide/SuperiorGuidePanel";
	public static string OSUGuidePanel = "UI/guide/OSUGuidePanel";
	public static string GuideHelperPanel = "UI/guide/GuideHelperPanel";
	public static string TaikoGuidePanel = "UI/guide/TaikoGuidePanel";
	public static string AUGuidePanel = "UI/guide/AUGuidePanel";
	public static string TurnAroundCardPanel = "UI/TurnAroundCardPanel";
	public static string RewardView_prefabName = "UI/RewardView";
	public static string NewProcess = "UI/NewProcess";
	/// <summary>
	/// GameSetNewPanel opens GameSetNew, a separate path from GameSet_prefabName's UI/GameSet.
	/// </summary>
	public static string GameSetNewPanel = "UI/GameSetNew";
	public static string RewardViewEx_prefabName = "UI/RewardViewEx";
	/// <summary>
	/// GodRaffleMng points at UI/activity/GodHeritage, a file name unrelated to the field name.
	/// </summary>
	public static string GodRaffleMng = "UI/activity/GodHeritage";
	public static string Massmessage = "UI/Massmessage";
	public static string Customjob = "UI/Customjob";
	public static string GuildSet = "UI/GuildSet";
	public static string GameAnnouncement = "UI/GameAnnouncement";
	public static string DuplicaterListPanel = "UI/DuplicaterListPanel";
	public static string SelectGuildEmblemPanel = "UI/SelectGuildEmblemPanel";
	public static string GuildInfoPanel = "UI/GuildInfoPanel";
	public static string EditGuildName = "UI/EditGuildName";
	public static string RewardGiftView = "UI/RewardGiftView";
	public static string GuildFacilitiesUp = "UI/GuildFacilitiesUp";
	/// <summary>
	/// SeeGiftView and ActivityBuyItem return to UI/activity in the middle of root-level guild
	/// entries.
	/// </summary>
	public static string SeeGiftView = "UI/activity/SeeGiftView";
	public static string ActivityBuyItem = "UI/activity/ActivityBuyItem";
	public static string GuildTaskPanel = "UI/GuildTaskPanel";
	public static string LoverTaskPanel = "UI/LoverTaskPanel";
	public static string SetKeyPointPanel = "UI/SetKeyPointPanel";
	/// <summary>
	/// Six bottle panels share UI/MessengerBottle.
	/// </summary>
	public static string MessengerBottleMain = "UI/MessengerBottle/MessengerBottleMain";
	public static string MoodBottle = "UI/MessengerBottle/MoodBottle";
	public static string RelationBottle = "UI/MessengerBottle/RelationBottle";
	public static string ReplyRelationBottle = "UI/MessengerBottle/ReplyRelationBottle";
	public static string ReplyMoodBottle = "UI/MessengerBottle/ReplyMoodBottle";
	public static string SelectRelationTag = "UI/MessengerBottle/SelectRelationTag";
	/// <summary>
	/// ScreenshotView, ShareView, SinaWeiboView and FadeView at the end point at file names that
	/// start with a lowercase letter, unlike their fields.
	/// </summary>
	public static string ScreenshotView = "UI/screenshotView";
	public static string ShareView = "UI/shareView";
	public static string SinaWeiboView = "UI/sinaweiboView";
	public static string TaikoBelroraPanel = "UI/TaikoBelroraPanel";
	public static string LwBelroraPanel = "UI/LwBelroraPanel";
	public static string AnswerPanel = "UI/AnswerPanel";
	/// <summary>
	/// Nine label and fate panels share UI/fate.
	/// </summary>
	public static string FatePanel = "UI/fate/FatePanel";
	public static string AddLabelPanel = "UI/fate/AddLabelPanel";
	public static string WishLabelPanel = "UI/fate/WishLabelPanel";
	public static string MarriageLabelPanel = "UI/fate/MarriageLabelPanel";
	public static string FriendLabelPanel = "UI/fate/FriendLabelPanel";
	public static string BlessingLabelPanel = "UI/fate/BlessingLabelPanel";
	public static string LabelReadPanel = "UI/fate/LabelReadPanel";
	public static string RequestLabelPanel = "UI/fate/RequestLabelPanel";
	public static string FateSelectFriendPanel = "UI/fate/FateSelectFriendPanel";
	/// <summary>
	/// The remaining entries, NoticeMessagePanel through FadeView, sit directly under UI.
	/// </summary>
	public static string NoticeMessagePanel = "UI/NoticeMessagePanel";
	public static string InviteForAsk = "UI/InviteForAsk";
	public static string QuickBuyPanel = "UI/QuickBuyPanel";
	public static string VipLevelUpPanel = "UI/VipLevelUpPanel";
	public static string AutoDecompositePanel = "UI/AutoDecompositePanel";
	public static string AskForPanel = "UI/AskForPanel";
	public static string GardenPanel = "UI/GardenPanel";
	public static string FadeView = "UI/fadeView";
}

/*
 * Game-wide enumerations cover log severities, item and store filters, guide and tutorial steps,
 * rhythm-mode key, hit and sound states, guild and room UI choices, activity and lock ids, and
 * package and platform codes. Six of them (ExitMode, GamePlayMode, GameState, OSUGuideKeyType,
 * PlayType, RespErrorType) carry SLua's CustomLuaClass attribute, which exports them to Lua. Many
 * members are aliases holding another member's value, so a switch can use only one of them as a
 * case label. A member without an explicit number takes the previous member's value plus one, so
 * inserting a member shifts every implicit value after it.
 */
using System;

public enum LogSeverity
{
    /// <summary>
    /// Values run 0 to 6 in this order, with LogException highest, so any check by number such as
    /// severity &gt;= LogWarning depends on this order.
    /// </summary>
    Log = 0,
    LogDebug,
    LogInfo,
    LogWarning,
    LogAssert,
    LogError,
    LogException,
}
public enum ItemFilterType
{
    All = 0,
    Hair = 1,
    Jacket = 2,
    Pants = 3,
    Shoe = 4,
    Suit = 5,
    Head = 6,
    Body = 7,
    Sprite = 8,
    Handy = 9,
    Wing = 10,
    Treasure = 11,
    Item = 12,
    /// <summary>
    /// Total is 13, yet Item2 through Material (14 to 18) follow it, so Total is not a count of the
    /// filters.
    /// </summary>
    Total = 13,
    Item2 = 14,
    Cloth = 15,
    Beauty = 16,
    Clip = 17,
    Material = 18,
}
public enum RefinePage
{
    LevelUp,
    RankUp,
}
public enum LoadingType
{
    Default = 0,
    GamePlay = 1,
    Chrysanthemum = 2,
    MissionLoad = 3,
    LoginLoading = 4,
}
public enum PanelType
{
    Normal,
    Static,
    Forever,
    ForeverShow,
}
public enum OSUKeyType
{
    /// <summary>
    /// Starting at 1 makes the next five 2 to 6 (DOUBLE_LONG is 6); no member is 0, so
    /// default(OSUKeyType) matches no name.
    /// </summary>
    Normal = 1,
    Normal_WAY,
    Normal_LONG,
    DOUBLE,
    DOUBLE_WAY,
    DOUBLE_LONG,

    /// <summary>
    /// 心形键
    /// </summary>
    HEART = 7,
    //  状态
    SHOWTIME = 11,
    /// <summary>
    /// Counting on from SHOWTIME (11), these are 12 and 13; 8 to 10 carry no name.
    /// </summary>
    FEVER_TIME,             //fever时间
    READYGO,			//开始动画
}
public enum OSUKeyWay
{
    NONE = 0,
    /// <summary>
    /// 左上
    /// </summary>
    UP_LEFT = 1,
    UP_RIGHT,
    DOWN_LEFT,
    DOWN_RIGHT,
}
public enum OSUKeyState
{
    /// <summary>
    /// Starting at 1 makes COMBO 6; as in OSUKeyType, the zero default has no name.
    /// </summary>
    NONE = 1,
    PERFECT,
    GREAT,
    GOOD,
    MISS,
    COMBO,
}
public enum StoreGroupType
{
    New,
    Cloth,
    Beauty,
    Item,
    NotSale,
    Experience,
    /// <summary>
    /// Total follows the six groups, so its value is 6, the number of groups.
    /// </summary>
    Total
}
public enum ToolTipType
{
    Text = 0,
    GameSkill,
    Stamina,
    Item,
    Item2,
    AvatarView,
    CommonSimple,
    ItemBuffer,
    GameSkill2,
    NpcProperty,
    RoomPlayerList,
}

public enum ItemQuick
{
    /// <summary>
    /// Each member has its own number and they are out of numeric order; a member added at the end
    /// without a number would take 3517, one past HeartCrystallization.
    /// </summary>
    gcoin = 184,
    exp = 183,
    gwealth = 185,
    money = 188,
    score = 189,
    Redbean = 195,
    UseRedbean = 851, 
    soul = 594,
    ChangeNameCard = 207,
    UniversalClip = 3513,
    WishStar = 1749,
    StockCard = 328,
    SkillCard = 3515,
    ExpBuffer = 228,
    DreamDanceHeart = 1351,
    HeartCrystallization = 3516,
}

public enum MissionChallengeStep
{
    StepNull,
    Level,
    Challenge,
    Finished
}

public enum GuideType
{
    TypeNull = 0,
    // No guide running: the common state.
    None = TypeNull,
    common = TypeNull,
    BuyAvatar = 1,
    AvatarMatch = 2,
    MissionChallenge = 3,
    AvatarExperience = 4,
    MaintaskGui = 5,
    RaffTenCionTask = 6,
    ActiveGuide = 7,
    FateGuide = 8,
    CompositeGuide = 9,
    AvatarLevelUpGuide = 10,
    GardenGuide = 11,
    RaffTenCion = 12,
    /// <summary>
    /// From here the values are large and out of order (CreateRoom, 20200001, sits after GetLover,
    /// 20200010), and ChatWord is 202, so guide types must be matched by value, not by position.
    /// </summary>
    AddPlayerInfo = 20200004,
    HornWord = 20200005,
    InfoTabelGuide = 20200006,
    GetFriend = 20200007,
    GetLover = 20200010,
    CreateRoom = 20200001,
    HasGuild = 20200008,

    DownLoadUI = 20400003,
    DownLoadSong = 20400001,
    DownLoadAvatar = 20400002,
    Doante = 20200009,
    GotoMission1 = 20300001,
    GotoMission2 = 20300002,
    GotoMission3 = 20300003,
    TaikoGuide = 20200002,
    AuGuide = 20200003,
    GameSetGuide = 20200016,
    SentGift=20200032,

    ChatWord=202
}

public enum ItemAttributeType
{
    tili,
    lingqiao,
    meili,
    ganzhi,
    wuyizhi
}

public enum MaintaskStep
{
    StepNull,
    NoticeBox,
    TaskBtn,
    back,
    back2,
    end
}

public enum HasGuildStep
{
    StepNull,
    StepGuild,
    /// <summary>
    /// Toggle1 shares 0 with StepNull; StepGuild is 1.
    /// </summary>
    Toggle1 = StepNull
}
public enum RaffTenCionGuideStep
{
    Raff = 0,
    ClickRaff = 1,
    StepShowGen = 2,
    StepShowGenShow = 3,
    ExitRaff = 4,
    back1 = 5,
    end = 6
}
public enum GotoMissionStep
{
    StepNull,
    StepFirstMeet,
    StepCrystalShoe,
    StepNewAdvanture
}

public enum FriendGuide
{
    s1,
    s2,
    s3
}

public enum LoverGuide
{
    s1,
    s2,
    s3,
    s4,
    s5
}

public enum HornGuide
{
    s1,
    s2
}
public enum GameGuide
{
    /// <summary>
    /// Values are 0 to 3 by position, so s5 is 2 and s8 is 3; the digits in the names are not the
    /// values.
    /// </summary>
    s1,
    s2,
    s5,
    s8
}

public enum InfoGuide
{
    s1,
    s2,
    s3,
    s4
}

public enum SentGuide
{
    s1,
    s2,
    s3
}
[SLua.CustomLuaClass]
public enum ExitMode
{
    Color,
    Hide
}

public enum FilterPage
{
    Search,
    Label
}

public enum PriceSort
{
    Default,
    Up,
    Down,
    Total,
}
public enum MemberSortType
{
    Name,
    Level,
    Profession,
    Week,
    Now,
    History,
    Time,
    OffLine
}

public enum HornWordStep
{
    StepNull,
    ChatBtn,
    CathPanelMoving,
    HornBtn,
    SpeakBtn,
    HronWaitingPanel,
    sureBtn
}
public enum GuildSortType
{
    Id,
    Name,
    Level,
    Count,
    Leader,
}
public enum ManagePage
{
    PostSetting,
    InfoSetting
}
public enum MemberPage
{
    Listing,
    Apply,
    Event
}

public enum GuildTab
{
    /// <summary>
    /// None is -1, so a GuildTab field left at its default is Info (0), not None.
    /// </summary>
    None = -1,
    Info = 0,
    Manage = 1,
    Facility = 2,
    Member = 3
}

public enum MemberInteractiveType
{
    Chat,
    AddFriend,
    InviteTeam,
    ViewInfo,
    Promotion,
    Demotion,
    Expel,
    TransferMaster
}

public enum GardenGuideStep
{
    StepNull,
    Check,
    KIKIDialog_1,
    ClickPot_1,
    ClickFlower,
    KIKIDialog_2,
    ClickPot_2,
    ClickSpeedUp,
    ClickWater,
    KIKIDialog_3,
    ClickPot_4,
    ClickGain,
    KIKIDialog_4,
    Finished
}

public enum FateGuideStep
{
    StepNull,
    World_Fate,
    KIKIDialog_Begin,
    CloseLabel,
    KIKIDialog_End,
    Finished
}

public enum EActivitySubtype
{
    None = 0,
    ActivityCard = 1,
    ActivityLevel = 2,
    ActivityFund = 3,
    ActivityWelfare = 4,
    /// <summary>
    /// Numbers skip 5 to 9 and 19 to 21, then go up in tens from 30, so every member needs its
    /// explicit value.
    /// </summary>
    ActivityCDK = 10,
    ActivityPower = 11,
    ActivityRand = 12,
    ActivityTiger = 13,
    ActivityOnLine1 = 14,
    ActivityOnLine2 = 15,
    ActivityOnLine3 = 16,
    ActivityWeixin = 17,
    ActivityDonat = 18,
    ActivityInv = 22,
    ActivityShare = 23,
    ActivityExpDoubel = 30,
    ActivityDropDoubel = 40,
    ActivityDanceOfferingDoubel = 50
}

public enum FailAvatarState
{
    not_have,
    have_not_put,
    puting
}

[SLua.CustomLuaClass]
public enum GamePlayMode
{
    None = 0,
    Normal = 1,
    /// <summary>
    /// PK (4) is declared before Team (2), so declaration order is not numeric order; none is an
    /// alias of None (0).
    /// </summary>
    PK = 4,
    Team = 2,
    Tour = 3,
    Suvive = 5,
    none = None
}

[SLua.CustomLuaClass]
public enum GameState
{
    None,
    Login,
    Register,
    GamePlay,
    WorldMap,
    WaitingRoom,
    Palace
}

public enum GameSubState
{
    None,
    Hall,
    Mission,
    Store,
    AmusementCenter,
    WeddingHall
}

public enum GuideStep
{
    Step_0,
    Step_1,
    Step_2,
    Step_3,
    Step_4,
    Step_5,
    Step_6,
    Step_7,
    /// <summary>
    /// StepNull follows Step_7, so it is 8, and CreateRoomCreateCreateBtn shares 3 with Step_3.
    /// </summary>
    StepNull,
    CreateRoomCreateCreateBtn = Step_3
}

public enum KEYState
{
    DONE = 1,
    LOSE,
    KEY
}

public enum KeyLevelEnum
{
    LEVEL_1 = 1,
    LEVEL_2,
    LEVEL_3
}

public enum LoadDataType
{
    Task,
    ResetTask,
    FullStarPrize,
    Friend,
    Lover,
    Chat,
    Mail,
    ItemList,
    ExperInfo,
    SignInfo,
    GuildTaskInfo,
    LoverTaskInfo,
    ChainTask,
    GuildInfo,
    UpdateTimeSpan,
    ActivityInfo,
    SpecialActInfo,
    GenerateInviteCode,
    /// <summary>
    /// Total is 18, one past GenerateInviteCode, so it equals the number of members before it.
    /// </summary>
    Total
}

public enum LockIndex
{
    /// <summary>
    /// None is 0 and the rest count up by one to Garden at 28; inserting a member mid-list
    /// renumbers every lock after it.
    /// </summary>
    None,
    Maintask,
    Dailytask,
    Achievementtask,
    rhythmofplay,
    auplay,
    teammode,
    Couplespledge,
    Offeringdance,
    Thearena,
    Thetouring,
    Dressupgrade,
    AutoChanel,
    Couples,
    DanceCompany,
    Sweeping,
    Married,
    VipSweeping,
    DanceCompanyStore,
    BlackStore,
    FuliStore,
    ShengWangStore,
    FuShiStore,
    RoleSkill,
    LoveToken,
    UnLockStage2,
    UnLockStage3,
    Raff,
    Garden
}

public enum LockType
{
    Lock_one,
    Lock_two
}

public enum LwKeyType
{
    Click,
    Drag
}

public enum MultiExternalPackage
{
    Inner = -1,
    Default = 0,
    UI = 1,
    Song = 2,
    Avatar = 3,
    /// <summary>
    /// Total is 4, so counting from 0 up to Total covers Default, UI, Song and Avatar but never
    /// Inner (-1).
    /// </summary>
    Total = 4,
    // The packages by what they open: mission is the main package (0), play needs the songs, the
    // shop the avatars, and the world (realm) the UI package.
    Mission = Default,
    Character = Song,
    Shop = Avatar,
    World = UI,
    Realm = UI
}

public enum NewProcType
{
    none,
    newHand,
    oldHand
}

public enum NoticType
{
    All,
    ShowLevelPanel,
    ShowUnLockPanel,
    ShowConfession,
    AddFriend,
    FirstPay,
    ShowSignPanel,
    Day7,
    SharePanel
}

public enum OSUAutoPlayMode
{
    NORMAL = 1,
    PERFECT,
    SERVER
}

[SLua.CustomLuaClass]
public enum OSUGuideKeyType
{
    Normal,
    Double,
    Hold,
    Drag
}

/// <summary>
/// The byte base limits values to 0 to 255; Announcement jumps to 12, leaving 5 to 11 unnamed.
/// </summary>
public enum PEventMessage : byte
{
    Login = 1,
    Payment = 2,
    LoginOut = 3,
    SwitchAccount = 4,
    Announcement = 12
}

public enum Platform_Type : byte
{
    None = 0,
    APPLE = 8,
    Max = 9
}

[SLua.CustomLuaClass]
public enum PlayType
{
    None,
    LoveBeat,
    Au,
    Note,
    Taiko,
    OSUpiapia,
    AuNew,
    LW,
    none = None
}

public enum PlayerPrefsKey
{
    UserName = 1,
    Password = 2
}

public enum PlayerState
{
    Idle,
    Walk,
    Sit
}

public enum PointType
{
    redpoint,
    MailRedPoint,
    NewStoreNotic
}

public enum PointTypeKey
{
    None,
    LuckyDrawPoint,
    Mail,
    Chat,
    TaskAll,
    MainTask,
    DailyTask,
    AchieveTask,
    ActivityPoint,
    ActivityMouth,
    ActivityYear,
    ActivityRatff,
    ActivityRatffup,
    ActivityRatffgen,
    ActivitySign,
    ActivityRecharge,
    ActivityOpen,
    ActivityFirstRecharge,
    OrdinaryStore,
    Friend,
    AddFriendRecord,
    GotStamina,
    Weekday1,
    Weekday2,
    Weekday3,
    Weekday4,
    Weekday5,
    Weekday6,
    Weekday7,
    Welfare,
    Compensate,
    ActivityLogin,
    ActivityRechangeAct,
    OnePay,
    WeChat,
    InviteCode,
    OnTimeOnline,
    CumulativeOnline,
    System,
    /// <summary>
    /// The implicit run ends at System (38); activity0 and activity1 are fixed at 300 and 400, so
    /// implicit members added before them can reach 299 without clashing.
    /// </summary>
    activity0 = 300,
    activity1 = 400
}

[SLua.CustomLuaClass]
public enum RespErrorType
{
    TimeOut,
    ErrorCode,
    Standalone,
    Repeat,
    DecodeError,
    Logout,
    OffLine
}

public enum RoleType
{
    Role,
    enmRoleType_Normal = Role,
    /// <summary>
    /// Implicit values count on from the previous member, here the alias enmRoleType_Normal (0), so
    /// DanceRole is 1 and AINpc is 4.
    /// </summary>
    DanceRole,
    Pet,
    Npc,
    AINpc
}

public enum RoomItemGroupType
{
    Gift,
    Horn,
    Entertain,
    ActionCard,
    Total
}

public enum RoundHitState
{
    NONE = -2,
    /// <summary>
    /// GOOD (0x300000) equals PERFECT | GREAT, so a bit test such as (x &amp; PERFECT) != 0 is also
    /// true for GOOD; only equality tells these states apart.
    /// </summary>
    MISS = 0x400000,
    PERFECT = 0x100000,
    GREAT = 0x200000,
    GOOD = 0x300000,
    KEY = -3
}

public enum SDK_STATE
{
    SDK_NOT,
    SDK_OK,
    SDK_FAIL
}

public enum SongDifficulty
{
    Easy = 1,
    Normal = 2,
    Hard = 3,
    /// <summary>
    /// Practice jumps to 9, leaving 4 to 8 unnamed, and no member is 0.
    /// </summary>
    Practice = 9
}

public enum SoundEffectEnum
{
    PERFECT_1,
    PERFECT_2,
    PERFECT_3,
    PERFECT_4,
    PERFECT_5,
    GREAT,
    GOOD,
    MISS,
    SWIPE,
    KEY_DONE,
    /// <summary>
    /// None is last, at 10, so a default SoundEffectEnum is PERFECT_1 (0), not None.
    /// </summary>
    None
}

public enum StoreType
{
    Normal,
    Welfare,
    Prest,
    Avatar,
    Guild,
    Black,
    Total
}

public enum StylePanelTarget
{
    Bag,
    Store
}

public enum TipsPanelState
{
    /// <summary>
    /// The nine aliases below share values 0 to 2, so a switch can list only one name per value;
    /// Other (3) has no alias.
    /// </summary>
    Button_1,
    Button_2,
    Button_3,
    Other,
    // The states by their buttons; each is the state of its button count (see ItemTipsProxy).
    use = Button_1,
    buy = Button_1,
    buyAndTakeoff = Button_2,
    buyAndDelete = Button_2,
    refineAndTakeoff = Button_2,
    refineAndDelete = Button_2,
    buyAndAskAndPay = Button_3,
    buyAndRefineAndTakeoff = Button_3,
    buyAndRefineAndDelete = Button_3
}

public enum WearAvatarSlot
{
    /// <summary>
    /// None is -1, so the slots Hair to Body take 0 to 8, and a default value is Hair, not None.
    /// </summary>
    None = -1,
    Hair = 0,
    Jacket = 1,
    Pant = 2,
    Shoe = 3,
    Wing = 4,
    Handy = 5,
    Face = 6,
    Shoulder = 7,
    Body = 8
}

public enum ZoneState
{
    Invalid,
    Normal,
    New,
    Full,
    Repair,
    enmZoneState_Normal = Normal
}

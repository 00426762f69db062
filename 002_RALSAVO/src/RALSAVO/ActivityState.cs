/*
 * Activity state numbers for protobuf-net, running from 1 to 60 with 11 unused and no 0. Five
 * members, end, ActivityState_CanGet, AS_OPEN, AS_RECEIVED and enmActivityState_Received, carry no
 * ProtoEnum attribute and each equal an attributed member, so comparisons treat each pair as one
 * state. Several names recur in other enums with other numbers, such as Open (1 in GuildStateType)
 * and ACT_AVAIL (7 in ActStatus).
 */
namespace RALSAVO
{
    /// <summary>
    /// Protocol enum; its numbers are this client's own choice (values the callers never name pass through).
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"ActivityState", EnumPassthru=true)]
    public enum ActivityState
    {
        [global::ProtoBuf.ProtoEnum(Name=@"UnComplete", Value=1)]
        UnComplete = 1,
        [global::ProtoBuf.ProtoEnum(Name=@"Complete", Value=2)]
        Complete = 2,
        [global::ProtoBuf.ProtoEnum(Name=@"Finish", Value=3)]
        Finish = 3,
        [global::ProtoBuf.ProtoEnum(Name=@"ACTIVITY_STATED_EXECUTING", Value=4)]
        ACTIVITY_STATED_EXECUTING = 4,
        [global::ProtoBuf.ProtoEnum(Name=@"created", Value=5)]
        created = 5,
        [global::ProtoBuf.ProtoEnum(Name=@"AS_State_Close", Value=6)]
        AS_State_Close = 6,
        /// <summary>
        /// end equals AS_State_Close (6). A switch cannot list both as cases, because duplicate
        /// case labels do not compile, and ToString on 6 may return either name.
        /// </summary>
        end = AS_State_Close,
        [global::ProtoBuf.ProtoEnum(Name=@"BOUGHT", Value=7)]
        BOUGHT = 7,
        [global::ProtoBuf.ProtoEnum(Name=@"ACT_CAN_TAKE", Value=8)]
        ACT_CAN_TAKE = 8,
        [global::ProtoBuf.ProtoEnum(Name=@"ACTIVITY_STATED_SIGN_UP", Value=9)]
        ACTIVITY_STATED_SIGN_UP = 9,
        [global::ProtoBuf.ProtoEnum(Name=@"completed", Value=10)]
        completed = 10,
        /// <summary>
        /// No member has the value 11; a decoded 11 is kept as a number that matches none of the
        /// names.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"ALLOWGET", Value=12)]
        ALLOWGET = 12,
        [global::ProtoBuf.ProtoEnum(Name=@"Not_Receive", Value=13)]
        Not_Receive = 13,
        [global::ProtoBuf.ProtoEnum(Name=@"Doing", Value=14)]
        Doing = 14,
        [global::ProtoBuf.ProtoEnum(Name=@"ACTIVITY_STATED_FINISH", Value=15)]
        ACTIVITY_STATED_FINISH = 15,
        [global::ProtoBuf.ProtoEnum(Name=@"STATE_WAITING_AWARD", Value=16)]
        STATE_WAITING_AWARD = 16,
        [global::ProtoBuf.ProtoEnum(Name=@"CAN_GET", Value=17)]
        CAN_GET = 17,
        /// <summary>
        /// ActivityState_CanGet is CAN_GET (17), so a test against either name matches the same
        /// decoded value.
        /// </summary>
        ActivityState_CanGet = CAN_GET,
        [global::ProtoBuf.ProtoEnum(Name=@"ACTIVITYDRAW", Value=18)]
        ACTIVITYDRAW = 18,
        [global::ProtoBuf.ProtoEnum(Name=@"submit", Value=19)]
        submit = 19,
        [global::ProtoBuf.ProtoEnum(Name=@"Not_Buy", Value=20)]
        Not_Buy = 20,
        [global::ProtoBuf.ProtoEnum(Name=@"EAS_GotPrize", Value=21)]
        EAS_GotPrize = 21,
        [global::ProtoBuf.ProtoEnum(Name=@"Done", Value=22)]
        Done = 22,
        [global::ProtoBuf.ProtoEnum(Name=@"Get", Value=23)]
        Get = 23,
        [global::ProtoBuf.ProtoEnum(Name=@"ActivityState_NotGet", Value=24)]
        ActivityState_NotGet = 24,
        [global::ProtoBuf.ProtoEnum(Name=@"ACT_TAKEN", Value=25)]
        ACT_TAKEN = 25,
        [global::ProtoBuf.ProtoEnum(Name=@"ACTIVITY_DIGGING", Value=26)]
        ACTIVITY_DIGGING = 26,
        [global::ProtoBuf.ProtoEnum(Name=@"NotComplete", Value=27)]
        NotComplete = 27,
        [global::ProtoBuf.ProtoEnum(Name=@"ALLOWBUY", Value=28)]
        ALLOWBUY = 28,
        [global::ProtoBuf.ProtoEnum(Name=@"STATE_HAS_GOT_AWARD", Value=29)]
        STATE_HAS_GOT_AWARD = 29,
        [global::ProtoBuf.ProtoEnum(Name=@"ACT_OVER", Value=30)]
        ACT_OVER = 30,
        /// <summary>
        /// Not the same number as ActStatus.ACT_AVAIL (7). Casting 31 to ActStatus gives a value
        /// with no name at all, and casting 7 to ActivityState gives BOUGHT.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"ACT_AVAIL", Value=31)]
        ACT_AVAIL = 31,
        [global::ProtoBuf.ProtoEnum(Name=@"FINISHED", Value=32)]
        FINISHED = 32,
        [global::ProtoBuf.ProtoEnum(Name=@"enmActivityState_UnReceive", Value=33)]
        enmActivityState_UnReceive = 33,
        [global::ProtoBuf.ProtoEnum(Name=@"AS_State_Over", Value=34)]
        AS_State_Over = 34,
        [global::ProtoBuf.ProtoEnum(Name=@"AS_State_DuiJiang", Value=35)]
        AS_State_DuiJiang = 35,
        [global::ProtoBuf.ProtoEnum(Name=@"AS_State_Open", Value=36)]
        AS_State_Open = 36,
        [global::ProtoBuf.ProtoEnum(Name=@"AS_State_End", Value=37)]
        AS_State_End = 37,
        [global::ProtoBuf.ProtoEnum(Name=@"Last_Day", Value=38)]
        Last_Day = 38,
        [global::ProtoBuf.ProtoEnum(Name=@"Receive", Value=39)]
        Receive = 39,
        [global::ProtoBuf.ProtoEnum(Name=@"enmActivityState_Sent", Value=40)]
        enmActivityState_Sent = 40,
        [global::ProtoBuf.ProtoEnum(Name=@"actState_finished", Value=41)]
        actState_finished = 41,
        [global::ProtoBuf.ProtoEnum(Name=@"EAS_InActivity", Value=42)]
        EAS_InActivity = 42,
        [global::ProtoBuf.ProtoEnum(Name=@"EAS_NotGetted", Value=43)]
        EAS_NotGetted = 43,
        [global::ProtoBuf.ProtoEnum(Name=@"ACT_AS_OPEN", Value=44)]
        ACT_AS_OPEN = 44,
        [global::ProtoBuf.ProtoEnum(Name=@"ACT_AS_CLOSED", Value=45)]
        ACT_AS_CLOSED = 45,
        /// <summary>
        /// Open is 46 here while GuildStateType.Open is 1, so the two cannot be compared through
        /// their numbers.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"Open", Value=46)]
        Open = 46,
        AS_OPEN = Open,
        [global::ProtoBuf.ProtoEnum(Name=@"Received", Value=47)]
        Received = 47,
        /// <summary>
        /// AS_RECEIVED and enmActivityState_Received both alias Received (47): three names for one
        /// state.
        /// </summary>
        AS_RECEIVED = Received,
        enmActivityState_Received = Received,
        [global::ProtoBuf.ProtoEnum(Name=@"Frame", Value=48)]
        Frame = 48,
        [global::ProtoBuf.ProtoEnum(Name=@"DoneNoReceive", Value=49)]
        DoneNoReceive = 49,
        [global::ProtoBuf.ProtoEnum(Name=@"HadGet", Value=50)]
        HadGet = 50,
        [global::ProtoBuf.ProtoEnum(Name=@"ACTIVITY_IN", Value=51)]
        ACTIVITY_IN = 51,
        [global::ProtoBuf.ProtoEnum(Name=@"ActivityState_HasGet", Value=52)]
        ActivityState_HasGet = 52,
        [global::ProtoBuf.ProtoEnum(Name=@"EnActivityState_get", Value=53)]
        EnActivityState_get = 53,
        [global::ProtoBuf.ProtoEnum(Name=@"EnActivityState_did", Value=54)]
        EnActivityState_did = 54,
        [global::ProtoBuf.ProtoEnum(Name=@"EnActivityState_complete", Value=55)]
        EnActivityState_complete = 55,
        [global::ProtoBuf.ProtoEnum(Name=@"ACTIVITY_EXCHANGEABLE", Value=56)]
        ACTIVITY_EXCHANGEABLE = 56,
        [global::ProtoBuf.ProtoEnum(Name=@"ACTIVITY_DONE", Value=57)]
        ACTIVITY_DONE = 57,
        [global::ProtoBuf.ProtoEnum(Name=@"Ended", Value=58)]
        Ended = 58,
        [global::ProtoBuf.ProtoEnum(Name=@"InGiveTime", Value=59)]
        InGiveTime = 59,
        /// <summary>
        /// 60 is the highest member. Since no member is 0, default(ActivityState) is an unnamed 0
        /// that equals no state until the field is decoded or set.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"Ongoing", Value=60)]
        Ongoing = 60
    }
}

/*
 * Numbers a player's online state 1 to 5, with extra alias names for states 1 and 2.
 */
namespace RALSAVO
{
    /// <summary>
    /// Protocol enum; its numbers are this client's own choice (values the callers never name pass through).
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"OnlineState", EnumPassthru=true)]
    public enum OnlineState
    {
        [global::ProtoBuf.ProtoEnum(Name=@"OS_OUTLINE", Value=1)]
        OS_OUTLINE = 1,
        /// <summary>
        /// These aliases all equal 1, so a switch can name only one of them per value; two in the
        /// same switch are duplicate case labels and fail to compile.
        /// </summary>
        ONLINESTATE_OFFLINE = OS_OUTLINE,
        ONLINE_STATE_OFFLINE = OS_OUTLINE,
        Offline = OS_OUTLINE,
        OL_OFFLINE = OS_OUTLINE,
        OnlineState_Offine = OS_OUTLINE,
        [global::ProtoBuf.ProtoEnum(Name=@"enmOnlineState_Normal", Value=2)]
        enmOnlineState_Normal = 2,
        ONLINESTATE_ONLINE = enmOnlineState_Normal,
        OnlineState_Onine = enmOnlineState_Normal,
        [global::ProtoBuf.ProtoEnum(Name=@"ONLINESTATE_IDLE", Value=3)]
        ONLINESTATE_IDLE = 3,
        [global::ProtoBuf.ProtoEnum(Name=@"ONLINESTATE_INVITE", Value=4)]
        ONLINESTATE_INVITE = 4,
        [global::ProtoBuf.ProtoEnum(Name=@"ONLINESTATE_ONLINEROOM", Value=5)]
        ONLINESTATE_ONLINEROOM = 5
    }
}

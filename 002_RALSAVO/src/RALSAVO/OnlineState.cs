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
        [global::ProtoBuf.ProtoEnum(Name=@"enmOnlineState_Normal", Value=2)]
        enmOnlineState_Normal = 2,
        [global::ProtoBuf.ProtoEnum(Name=@"ONLINESTATE_OFFLINE", Value=3)]
        ONLINESTATE_OFFLINE = 3,
        ONLINE_STATE_OFFLINE = ONLINESTATE_OFFLINE,
        Offline = ONLINESTATE_OFFLINE,
        [global::ProtoBuf.ProtoEnum(Name=@"OL_OFFLINE", Value=4)]
        OL_OFFLINE = 4,
        [global::ProtoBuf.ProtoEnum(Name=@"ONLINESTATE_ONLINE", Value=5)]
        ONLINESTATE_ONLINE = 5,
        [global::ProtoBuf.ProtoEnum(Name=@"ONLINESTATE_IDLE", Value=6)]
        ONLINESTATE_IDLE = 6,
        [global::ProtoBuf.ProtoEnum(Name=@"ONLINESTATE_INVITE", Value=7)]
        ONLINESTATE_INVITE = 7,
        [global::ProtoBuf.ProtoEnum(Name=@"ONLINESTATE_ONLINEROOM", Value=8)]
        ONLINESTATE_ONLINEROOM = 8,
        [global::ProtoBuf.ProtoEnum(Name=@"OnlineState_Onine", Value=9)]
        OnlineState_Onine = 9,
        [global::ProtoBuf.ProtoEnum(Name=@"OnlineState_Offine", Value=10)]
        OnlineState_Offine = 10
    }
}

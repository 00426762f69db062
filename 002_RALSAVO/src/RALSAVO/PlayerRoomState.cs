/*
 * Room states numbered 0 to 4 and 6 to 8, plus three aliases that carry no ProtoEnum attribute and
 * reuse existing numbers. No member holds 5, so 5 passes through as an unnamed value.
 */
namespace RALSAVO
{
    /// <summary>
    /// Protocol enum; its numbers are this client's own choice (values the callers never name pass through).
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"PlayerRoomState", EnumPassthru=true)]
    public enum PlayerRoomState
    {
        [global::ProtoBuf.ProtoEnum(Name=@"enmPlayerRoomState_None", Value=0)]
        enmPlayerRoomState_None = 0,
        [global::ProtoBuf.ProtoEnum(Name=@"Complete", Value=1)]
        Complete = 1,
        [global::ProtoBuf.ProtoEnum(Name=@"PlayerRoomState_Observe", Value=2)]
        PlayerRoomState_Observe = 2,
        /// <summary>
        /// OBSERVE equals 2, so comparing against either name is the same test.
        /// </summary>
        OBSERVE = PlayerRoomState_Observe,
        [global::ProtoBuf.ProtoEnum(Name=@"PRS_READYING", Value=3)]
        PRS_READYING = 3,
        [global::ProtoBuf.ProtoEnum(Name=@"PRS_NOTREADY", Value=4)]
        PRS_NOTREADY = 4,
        /// <summary>
        /// READY and PRS_READY both resolve to Complete, value 1, and ToString on 1 may return any
        /// of the three names.
        /// </summary>
        READY = Complete,
        PRS_READY = READY,
        [global::ProtoBuf.ProtoEnum(Name=@"PLAY", Value=6)]
        PLAY = 6,
        [global::ProtoBuf.ProtoEnum(Name=@"PRS_YES", Value=7)]
        PRS_YES = 7,
        [global::ProtoBuf.ProtoEnum(Name=@"PlayerRoomState_Normal", Value=8)]
        PlayerRoomState_Normal = 8
    }
}

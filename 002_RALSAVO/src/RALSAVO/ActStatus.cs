/*
 * Status numbers 1 to 14 that protobuf-net reads from activity replies and pushes. No member has
 * the value 0, so a field of this type the server never set holds an unnamed 0. Enum.IsDefined
 * returns false for that 0.
 */
namespace RALSAVO
{
    /// <summary>
    /// Protocol enum; its numbers are this client's own choice (values the callers never name pass through).
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"ActStatus", EnumPassthru=true)]
    public enum ActStatus
    {
        [global::ProtoBuf.ProtoEnum(Name=@"ActStatus_Getted", Value=1)]
        ActStatus_Getted = 1,
        [global::ProtoBuf.ProtoEnum(Name=@"REACTED", Value=2)]
        REACTED = 2,
        [global::ProtoBuf.ProtoEnum(Name=@"ActStatus_Active", Value=3)]
        ActStatus_Active = 3,
        [global::ProtoBuf.ProtoEnum(Name=@"ACS_RECEIVED", Value=4)]
        ACS_RECEIVED = 4,
        [global::ProtoBuf.ProtoEnum(Name=@"ACS_REMIND", Value=5)]
        ACS_REMIND = 5,
        [global::ProtoBuf.ProtoEnum(Name=@"enmActPrizeStatus_NULL", Value=6)]
        enmActPrizeStatus_NULL = 6,
        /// <summary>
        /// ACT_AVAIL is 7 here but 31 in ActivityState, so casting between the two enums by number
        /// changes the meaning.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"ACT_AVAIL", Value=7)]
        ACT_AVAIL = 7,
        [global::ProtoBuf.ProtoEnum(Name=@"act_Status_Success", Value=8)]
        act_Status_Success = 8,
        [global::ProtoBuf.ProtoEnum(Name=@"Finished", Value=9)]
        Finished = 9,
        [global::ProtoBuf.ProtoEnum(Name=@"PrizeReceived", Value=10)]
        PrizeReceived = 10,
        [global::ProtoBuf.ProtoEnum(Name=@"AS_HAS_BUY", Value=11)]
        AS_HAS_BUY = 11,
        [global::ProtoBuf.ProtoEnum(Name=@"VOID", Value=12)]
        VOID = 12,
        [global::ProtoBuf.ProtoEnum(Name=@"ActStatus_CanRecv", Value=13)]
        ActStatus_CanRecv = 13,
        /// <summary>
        /// 14 is the highest member; a larger number from the server is kept as a bare value that
        /// matches no name.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"enmActPrizeStatus_UnReceive", Value=14)]
        enmActPrizeStatus_UnReceive = 14
    }
}

namespace RALSAVO
{
    /// <summary>
    /// Protocol enum; its numbers are this client's own choice (values the callers never name pass through).
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"RoomDeleteReason", EnumPassthru=true)]
    public enum RoomDeleteReason
    {
        [global::ProtoBuf.ProtoEnum(Name=@"enmDeletedReason_Normal", Value=1)]
        enmDeletedReason_Normal = 1
    }
}

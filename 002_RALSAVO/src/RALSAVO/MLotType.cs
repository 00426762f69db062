namespace RALSAVO
{
    /// <summary>
    /// Protocol enum; its numbers are this client's own choice (values the callers never name pass through).
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"MLotType", EnumPassthru=true)]
    public enum MLotType
    {
        [global::ProtoBuf.ProtoEnum(Name=@"LOVER_LOT", Value=1)]
        LOVER_LOT = 1,
        [global::ProtoBuf.ProtoEnum(Name=@"WISH_LOT", Value=2)]
        WISH_LOT = 2,
        [global::ProtoBuf.ProtoEnum(Name=@"NEW_YEAR_LOT", Value=3)]
        NEW_YEAR_LOT = 3,
        [global::ProtoBuf.ProtoEnum(Name=@"FRIEND_LOT", Value=4)]
        FRIEND_LOT = 4
    }
}

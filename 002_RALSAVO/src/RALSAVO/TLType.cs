namespace RALSAVO
{
    /// <summary>
    /// Protocol enum; its numbers are this client's own choice (values the callers never name pass through).
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"TLType", EnumPassthru=true)]
    public enum TLType
    {
        [global::ProtoBuf.ProtoEnum(Name=@"FriendLot", Value=1)]
        FriendLot = 1,
        [global::ProtoBuf.ProtoEnum(Name=@"LoverLot", Value=2)]
        LoverLot = 2,
        [global::ProtoBuf.ProtoEnum(Name=@"WishLot", Value=3)]
        WishLot = 3,
        [global::ProtoBuf.ProtoEnum(Name=@"NewYearLot", Value=4)]
        NewYearLot = 4
    }
}

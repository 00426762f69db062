namespace RALSAVO
{
    /// <summary>
    /// Protocol enum; its numbers are this client's own choice (values the callers never name pass through):
    /// a lot's type as MLotType numbers the lots sent.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"TLType", EnumPassthru=true)]
    public enum TLType
    {
        [global::ProtoBuf.ProtoEnum(Name=@"FriendLot", Value=4)]
        FriendLot = 4,
        [global::ProtoBuf.ProtoEnum(Name=@"LoverLot", Value=1)]
        LoverLot = 1,
        [global::ProtoBuf.ProtoEnum(Name=@"WishLot", Value=2)]
        WishLot = 2,
        [global::ProtoBuf.ProtoEnum(Name=@"NewYearLot", Value=3)]
        NewYearLot = 3
    }
}

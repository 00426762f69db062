namespace RALSAVO
{
    /// <summary>
    /// Protocol enum; its numbers are this client's own choice (values the callers never name pass through).
    /// An item's Click is a mask of these: each is one bit (ItemTipsProxy.ShowMenuButton).
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"ItemClick", EnumPassthru=true)]
    public enum ItemClick
    {
        [global::ProtoBuf.ProtoEnum(Name=@"IC_NONE", Value=0)]
        IC_NONE = 0,
        [global::ProtoBuf.ProtoEnum(Name=@"IC_USE", Value=1)]
        IC_USE = 1,
        [global::ProtoBuf.ProtoEnum(Name=@"IC_DESC", Value=2)]
        IC_DESC = 2,
        [global::ProtoBuf.ProtoEnum(Name=@"IC_EXPLAIN", Value=4)]
        IC_EXPLAIN = 4,
        [global::ProtoBuf.ProtoEnum(Name=@"IC_GIVETO", Value=8)]
        IC_GIVETO = 8,
        [global::ProtoBuf.ProtoEnum(Name=@"IC_GETWAY", Value=16)]
        IC_GETWAY = 16,
        [global::ProtoBuf.ProtoEnum(Name=@"IC_RANK", Value=32)]
        IC_RANK = 32,
        [global::ProtoBuf.ProtoEnum(Name=@"IC_COMPOSE", Value=64)]
        IC_COMPOSE = 64,
        [global::ProtoBuf.ProtoEnum(Name=@"IC_Wedding", Value=128)]
        IC_Wedding = 128
    }
}

namespace RALSAVO
{
    /// <summary>
    /// Protocol enum; its numbers are this client's own choice (values the callers never name pass through).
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
        [global::ProtoBuf.ProtoEnum(Name=@"IC_EXPLAIN", Value=3)]
        IC_EXPLAIN = 3,
        [global::ProtoBuf.ProtoEnum(Name=@"IC_GIVETO", Value=4)]
        IC_GIVETO = 4,
        [global::ProtoBuf.ProtoEnum(Name=@"IC_GETWAY", Value=5)]
        IC_GETWAY = 5,
        [global::ProtoBuf.ProtoEnum(Name=@"IC_RANK", Value=6)]
        IC_RANK = 6,
        [global::ProtoBuf.ProtoEnum(Name=@"IC_COMPOSE", Value=7)]
        IC_COMPOSE = 7,
        [global::ProtoBuf.ProtoEnum(Name=@"IC_Wedding", Value=8)]
        IC_Wedding = 8
    }
}

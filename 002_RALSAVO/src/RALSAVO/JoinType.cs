namespace RALSAVO
{
    /// <summary>
    /// Protocol enum; its numbers are this client's own choice (values the callers never name pass through).
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"JoinType", EnumPassthru=true)]
    public enum JoinType
    {
        [global::ProtoBuf.ProtoEnum(Name=@"enmJoinType_None", Value=0)]
        enmJoinType_None = 0,
        [global::ProtoBuf.ProtoEnum(Name=@"JT_IDSPEC", Value=1)]
        JT_IDSPEC = 1,
        [global::ProtoBuf.ProtoEnum(Name=@"JT_AUTOMATIC", Value=2)]
        JT_AUTOMATIC = 2,
        [global::ProtoBuf.ProtoEnum(Name=@"JoinTypeHall", Value=3)]
        JoinTypeHall = 3
    }
}

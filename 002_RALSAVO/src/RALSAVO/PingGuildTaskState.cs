namespace RALSAVO
{
    /// <summary>
    /// Protocol enum; its numbers are this client's own choice (values the callers never name pass through).
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"PingGuildTaskState", EnumPassthru=true)]
    public enum PingGuildTaskState
    {
        [global::ProtoBuf.ProtoEnum(Name=@"PingGuildTaskStateIn", Value=1)]
        PingGuildTaskStateIn = 1,
        [global::ProtoBuf.ProtoEnum(Name=@"PingGuildTaskStateComplete", Value=2)]
        PingGuildTaskStateComplete = 2,
        [global::ProtoBuf.ProtoEnum(Name=@"PingGuildTaskStateOut", Value=3)]
        PingGuildTaskStateOut = 3
    }
}

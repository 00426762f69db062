namespace RALSAVO
{
    /// <summary>
    /// Protocol enum; its numbers are this client's own choice (values the callers never name pass through).
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"GuildEventType", EnumPassthru=true)]
    public enum GuildEventType
    {
        [global::ProtoBuf.ProtoEnum(Name=@"enmGuildEventType_None", Value=0)]
        enmGuildEventType_None = 0
    }
}

namespace RALSAVO
{
    /// <summary>
    /// Protocol enum; its numbers are this client's own choice (values the callers never name pass through).
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"GuildTaskEventType", EnumPassthru=true)]
    public enum GuildTaskEventType
    {
        [global::ProtoBuf.ProtoEnum(Name=@"enmGuildTaskEvent_None", Value=0)]
        enmGuildTaskEvent_None = 0
    }
}

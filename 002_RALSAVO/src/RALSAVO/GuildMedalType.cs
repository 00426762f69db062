namespace RALSAVO
{
    /// <summary>
    /// Protocol enum; its numbers are this client's own choice (values the callers never name pass through).
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"GuildMedalType", EnumPassthru=true)]
    public enum GuildMedalType
    {
        [global::ProtoBuf.ProtoEnum(Name=@"enmGuildMedalType_None", Value=0)]
        enmGuildMedalType_None = 0
    }
}

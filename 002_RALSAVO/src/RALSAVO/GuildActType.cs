namespace RALSAVO
{
    /// <summary>
    /// Protocol enum; its numbers are this client's own choice (values the callers never name pass through).
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"GuildActType", EnumPassthru=true)]
    public enum GuildActType
    {
        [global::ProtoBuf.ProtoEnum(Name=@"enmGuildActType_Null", Value=0)]
        enmGuildActType_Null = 0
    }
}

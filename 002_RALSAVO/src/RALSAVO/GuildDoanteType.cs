namespace RALSAVO
{
    /// <summary>
    /// Protocol enum; its numbers are this client's own choice (values the callers never name pass through).
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"GuildDoanteType", EnumPassthru=true)]
    public enum GuildDoanteType
    {
        [global::ProtoBuf.ProtoEnum(Name=@"enmGuildDonateType_commom", Value=1)]
        enmGuildDonateType_commom = 1
    }
}

namespace RALSAVO
{
    /// <summary>
    /// Protocol enum; its numbers are this client's own choice (values the callers never name pass through).
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"GuildPowerType", EnumPassthru=true)]
    public enum GuildPowerType
    {
        [global::ProtoBuf.ProtoEnum(Name=@"GP_EDITNOTICE", Value=1)]
        GP_EDITNOTICE = 1,
        [global::ProtoBuf.ProtoEnum(Name=@"GuildPowerType_ChangeGuildMemberDuty", Value=2)]
        GuildPowerType_ChangeGuildMemberDuty = 2
    }
}

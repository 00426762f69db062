namespace RALSAVO
{
    /// <summary>
    /// Protocol enum; its numbers are this client's own choice (values the callers never name pass through).
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"PunishLevel", EnumPassthru=true)]
    public enum PunishLevel
    {
        [global::ProtoBuf.ProtoEnum(Name=@"enmPunishLevel_None", Value=0)]
        enmPunishLevel_None = 0
    }
}

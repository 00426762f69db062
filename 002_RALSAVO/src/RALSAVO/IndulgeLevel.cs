namespace RALSAVO
{
    /// <summary>
    /// Protocol enum; its numbers are this client's own choice (values the callers never name pass through).
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"IndulgeLevel", EnumPassthru=true)]
    public enum IndulgeLevel
    {
        [global::ProtoBuf.ProtoEnum(Name=@"enmIndulgeLevel_None", Value=0)]
        enmIndulgeLevel_None = 0
    }
}

namespace RALSAVO
{
    /// <summary>
    /// Protocol enum; its numbers are this client's own choice (values the callers never name pass through).
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"HoroscopeType", EnumPassthru=true)]
    public enum HoroscopeType
    {
        [global::ProtoBuf.ProtoEnum(Name=@"enmHoroscopeType_Aquarius", Value=1)]
        enmHoroscopeType_Aquarius = 1
    }
}

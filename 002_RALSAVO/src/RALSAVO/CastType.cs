namespace RALSAVO
{
    /// <summary>
    /// Protocol enum; its numbers are this client's own choice (values the callers never name pass through).
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"CastType", EnumPassthru=true)]
    public enum CastType
    {
        [global::ProtoBuf.ProtoEnum(Name=@"enmCastType_All", Value=1)]
        enmCastType_All = 1
    }
}

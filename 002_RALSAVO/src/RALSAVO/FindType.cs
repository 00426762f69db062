namespace RALSAVO
{
    /// <summary>
    /// Protocol enum; its numbers are this client's own choice (values the callers never name pass through).
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"FindType", EnumPassthru=true)]
    public enum FindType
    {
        [global::ProtoBuf.ProtoEnum(Name=@"enmFindType_None", Value=0)]
        enmFindType_None = 0,
        [global::ProtoBuf.ProtoEnum(Name=@"FT_COMMNAME", Value=1)]
        FT_COMMNAME = 1
    }
}

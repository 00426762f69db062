namespace RALSAVO
{
    /// <summary>
    /// Protocol enum; its numbers are this client's own choice (values the callers never name pass through).
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"FixupResult", EnumPassthru=true)]
    public enum FixupResult
    {
        [global::ProtoBuf.ProtoEnum(Name=@"FixupResult_Match", Value=1)]
        FixupResult_Match = 1,
        [global::ProtoBuf.ProtoEnum(Name=@"enmFixupResult_Success", Value=2)]
        enmFixupResult_Success = 2
    }
}

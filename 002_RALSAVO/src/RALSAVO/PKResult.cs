namespace RALSAVO
{
    /// <summary>
    /// Protocol enum; its numbers are this client's own choice (values the callers never name pass through).
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"PKResult", EnumPassthru=true)]
    public enum PKResult
    {
        [global::ProtoBuf.ProtoEnum(Name=@"enmPKResult_None", Value=0)]
        enmPKResult_None = 0
    }
}

namespace RALSAVO
{
    /// <summary>
    /// Protocol enum; its numbers are this client's own choice (values the callers never name pass through).
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"UseMeans", EnumPassthru=true)]
    public enum UseMeans
    {
        [global::ProtoBuf.ProtoEnum(Name=@"enmUseMeans_None", Value=0)]
        enmUseMeans_None = 0
    }
}

namespace RALSAVO
{
    /// <summary>
    /// Protocol enum; its numbers are this client's own choice (values the callers never name pass through).
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"UpdateMeans", EnumPassthru=true)]
    public enum UpdateMeans
    {
        [global::ProtoBuf.ProtoEnum(Name=@"enmUpdateMeans_None", Value=0)]
        enmUpdateMeans_None = 0
    }
}

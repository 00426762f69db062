namespace RALSAVO
{
    /// <summary>
    /// Protocol enum; its numbers are this client's own choice (values the callers never name pass through).
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"ActivityNetType", EnumPassthru=true)]
    public enum ActivityNetType
    {
        [global::ProtoBuf.ProtoEnum(Name=@"NET_EACTIVITY_SHARE", Value=1)]
        NET_EACTIVITY_SHARE = 1
    }
}

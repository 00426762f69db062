namespace RALSAVO
{
    /// <summary>
    /// Protocol enum; its numbers are this client's own choice (values the callers never name pass through).
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"ConnectionState", EnumPassthru=true)]
    public enum ConnectionState
    {
        [global::ProtoBuf.ProtoEnum(Name=@"enmConnectionState_None", Value=0)]
        enmConnectionState_None = 0
    }
}

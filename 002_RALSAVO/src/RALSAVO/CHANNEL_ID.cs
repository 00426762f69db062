namespace RALSAVO
{
    /// <summary>
    /// Protocol enum; its numbers are this client's own choice (values the callers never name pass through).
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"CHANNEL_ID", EnumPassthru=true)]
    public enum CHANNEL_ID
    {
        [global::ProtoBuf.ProtoEnum(Name=@"CHANNEL_INVALID", Value=1)]
        CHANNEL_INVALID = 1
    }
}

namespace RALSAVO
{
    /// <summary>
    /// Protocol enum; its numbers are this client's own choice (values the callers never name pass through).
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"MessageReplyError", EnumPassthru=true)]
    public enum MessageReplyError
    {
        [global::ProtoBuf.ProtoEnum(Name=@"REPLY_NO_ERROR", Value=1)]
        REPLY_NO_ERROR = 1
    }
}

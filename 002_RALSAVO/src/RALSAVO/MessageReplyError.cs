namespace RALSAVO
{
    /// <summary>
    /// Protocol enum: REPLY_NO_ERROR is 0, the nErrorCode of a successful reply (values the callers never name pass through).
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"MessageReplyError", EnumPassthru=true)]
    public enum MessageReplyError
    {
        [global::ProtoBuf.ProtoEnum(Name=@"REPLY_NO_ERROR", Value=0)]
        REPLY_NO_ERROR = 0
    }
}

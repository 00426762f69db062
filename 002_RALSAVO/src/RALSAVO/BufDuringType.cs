namespace RALSAVO
{
    /// <summary>
    /// Protocol enum; its numbers are this client's own choice (values the callers never name pass through).
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"BufDuringType", EnumPassthru=true)]
    public enum BufDuringType
    {
        [global::ProtoBuf.ProtoEnum(Name=@"BufferDurationType_Fixed", Value=1)]
        BufferDurationType_Fixed = 1,
        [global::ProtoBuf.ProtoEnum(Name=@"enmBufDuring_Time", Value=2)]
        enmBufDuring_Time = 2
    }
}

namespace RALSAVO
{
    /// <summary>
    /// Protocol enum; its numbers are this client's own choice (values the callers never name pass through).
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"BufferType", EnumPassthru=true)]
    public enum BufferType
    {
        [global::ProtoBuf.ProtoEnum(Name=@"FLAT_NOTE", Value=1)]
        FLAT_NOTE = 1,
        [global::ProtoBuf.ProtoEnum(Name=@"BT_FASHION_TRAIL", Value=2)]
        BT_FASHION_TRAIL = 2,
        [global::ProtoBuf.ProtoEnum(Name=@"enmBufType_None", Value=3)]
        enmBufType_None = 3
    }
}

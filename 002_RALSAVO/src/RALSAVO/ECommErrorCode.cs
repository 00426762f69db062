namespace RALSAVO
{
    /// <summary>
    /// Protocol enum; its numbers are this client's own choice (values the callers never name pass through).
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"ECommErrorCode", EnumPassthru=true)]
    public enum ECommErrorCode
    {
        [global::ProtoBuf.ProtoEnum(Name=@"ECE_Success", Value=1)]
        ECE_Success = 1
    }
}

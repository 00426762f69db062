namespace RALSAVO
{
    /// <summary>
    /// Protocol enum: the nErrorCode of a reply; success is 0, as everywhere the client reads nErrorCode (other values pass through).
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"ECommErrorCode", EnumPassthru=true)]
    public enum ECommErrorCode
    {
        [global::ProtoBuf.ProtoEnum(Name=@"ECE_Success", Value=0)]
        ECE_Success = 0
    }
}

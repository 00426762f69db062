namespace RALSAVO
{
    /// <summary>
    /// Protocol enum; its numbers are this client's own choice (values the callers never name pass through).
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"ArrangeType", EnumPassthru=true)]
    public enum ArrangeType
    {
        [global::ProtoBuf.ProtoEnum(Name=@"enmArrType_Invalid", Value=1)]
        enmArrType_Invalid = 1
    }
}

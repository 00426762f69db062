namespace RALSAVO
{
    /// <summary>
    /// Protocol enum; its numbers are this client's own choice (values the callers never name pass through).
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"BanType", EnumPassthru=true)]
    public enum BanType
    {
        [global::ProtoBuf.ProtoEnum(Name=@"enmBanType_None", Value=0)]
        enmBanType_None = 0
    }
}

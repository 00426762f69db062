namespace RALSAVO
{
    /// <summary>
    /// Protocol enum; its numbers are this client's own choice (values the callers never name pass through).
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"BuyType", EnumPassthru=true)]
    public enum BuyType
    {
        [global::ProtoBuf.ProtoEnum(Name=@"enmBuyType_None", Value=0)]
        enmBuyType_None = 0,
        [global::ProtoBuf.ProtoEnum(Name=@"BT_MALL_EXPERIENCE_BUY", Value=1)]
        BT_MALL_EXPERIENCE_BUY = 1
    }
}

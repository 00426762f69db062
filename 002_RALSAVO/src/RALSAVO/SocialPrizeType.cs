namespace RALSAVO
{
    /// <summary>
    /// Protocol enum; its numbers are this client's own choice (values the callers never name pass through).
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"SocialPrizeType", EnumPassthru=true)]
    public enum SocialPrizeType
    {
        [global::ProtoBuf.ProtoEnum(Name=@"enmSocialPrizeType_None", Value=0)]
        enmSocialPrizeType_None = 0
    }
}

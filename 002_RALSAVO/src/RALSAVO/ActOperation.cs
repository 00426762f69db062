namespace RALSAVO
{
    /// <summary>
    /// Protocol enum; its numbers are this client's own choice (values the callers never name pass through).
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"ActOperation", EnumPassthru=true)]
    public enum ActOperation
    {
        [global::ProtoBuf.ProtoEnum(Name=@"enmActOperation_SendGiftByAct", Value=1)]
        enmActOperation_SendGiftByAct = 1
    }
}

namespace RALSAVO
{
    /// <summary>
    /// Protocol enum; its numbers are this client's own choice (values the callers never name pass through).
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"CheckNameRet", EnumPassthru=true)]
    public enum CheckNameRet
    {
        [global::ProtoBuf.ProtoEnum(Name=@"enmCheckNameRet_Succ", Value=1)]
        enmCheckNameRet_Succ = 1
    }
}

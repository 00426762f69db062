namespace RALSAVO
{
    /// <summary>
    /// Protocol enum; its numbers are this client's own choice (values the callers never name pass through).
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"RoundType", EnumPassthru=true)]
    public enum RoundType
    {
        [global::ProtoBuf.ProtoEnum(Name=@"enmRoundType_Normal", Value=1)]
        enmRoundType_Normal = 1
    }
}

namespace RALSAVO
{
    /// <summary>
    /// Protocol enum; its numbers are this client's own choice (values the callers never name pass through).
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"ExitType", EnumPassthru=true)]
    public enum ExitType
    {
        [global::ProtoBuf.ProtoEnum(Name=@"enmExitType_None", Value=0)]
        enmExitType_None = 0
    }
}

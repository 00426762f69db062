namespace RALSAVO
{
    /// <summary>
    /// Protocol enum; its numbers are this client's own choice (values the callers never name pass through).
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"GameEndReason", EnumPassthru=true)]
    public enum GameEndReason
    {
        [global::ProtoBuf.ProtoEnum(Name=@"GER_Forceout", Value=1)]
        GER_Forceout = 1,
        [global::ProtoBuf.ProtoEnum(Name=@"enmGameEndReason_Normal", Value=2)]
        enmGameEndReason_Normal = 2
    }
}

namespace RALSAVO
{
    /// <summary>
    /// Protocol enum; its numbers are this client's own choice (values the callers never name pass through).
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"FeteEventType", EnumPassthru=true)]
    public enum FeteEventType
    {
        [global::ProtoBuf.ProtoEnum(Name=@"enmFeteEventType_GameEnd", Value=1)]
        enmFeteEventType_GameEnd = 1
    }
}

namespace RALSAVO
{
    /// <summary>
    /// Protocol enum; its numbers are this client's own choice (values the callers never name pass through).
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"FrinedEventType", EnumPassthru=true)]
    public enum FrinedEventType
    {
        [global::ProtoBuf.ProtoEnum(Name=@"enmFrinedEvent_None", Value=0)]
        enmFrinedEvent_None = 0
    }
}

namespace RALSAVO
{
    /// <summary>
    /// Protocol enum; its numbers are this client's own choice (values the callers never name pass through).
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"LoverEventType", EnumPassthru=true)]
    public enum LoverEventType
    {
        [global::ProtoBuf.ProtoEnum(Name=@"enmLoverEvent_None", Value=0)]
        enmLoverEvent_None = 0
    }
}

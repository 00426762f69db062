namespace RALSAVO
{
    /// <summary>
    /// Protocol enum; its numbers are this client's own choice (values the callers never name pass through).
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"OnlineType", EnumPassthru=true)]
    public enum OnlineType
    {
        [global::ProtoBuf.ProtoEnum(Name=@"enmOnlineType_HeartBeat", Value=1)]
        enmOnlineType_HeartBeat = 1
    }
}

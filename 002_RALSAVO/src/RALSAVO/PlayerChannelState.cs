namespace RALSAVO
{
    /// <summary>
    /// Protocol enum; its numbers are this client's own choice (values the callers never name pass through).
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"PlayerChannelState", EnumPassthru=true)]
    public enum PlayerChannelState
    {
        [global::ProtoBuf.ProtoEnum(Name=@"enmPlayerChannelState_None", Value=0)]
        enmPlayerChannelState_None = 0
    }
}

namespace RALSAVO
{
    /// <summary>
    /// Protocol enum; its numbers are this client's own choice (values the callers never name pass through).
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"EnTaskState", EnumPassthru=true)]
    public enum EnTaskState
    {
        [global::ProtoBuf.ProtoEnum(Name=@"ets_Recv", Value=1)]
        ets_Recv = 1
    }
}

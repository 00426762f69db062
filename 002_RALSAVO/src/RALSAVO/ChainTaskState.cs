namespace RALSAVO
{
    /// <summary>
    /// Protocol enum; its numbers are this client's own choice (values the callers never name pass through).
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"ChainTaskState", EnumPassthru=true)]
    public enum ChainTaskState
    {
        [global::ProtoBuf.ProtoEnum(Name=@"CHAIN_TASK_STATE_COMPLETED", Value=1)]
        CHAIN_TASK_STATE_COMPLETED = 1,
        [global::ProtoBuf.ProtoEnum(Name=@"CHAIN_TASK_STATE_RUNNING", Value=2)]
        CHAIN_TASK_STATE_RUNNING = 2,
        [global::ProtoBuf.ProtoEnum(Name=@"enmChainTaskState_UnRecieve", Value=3)]
        enmChainTaskState_UnRecieve = 3
    }
}

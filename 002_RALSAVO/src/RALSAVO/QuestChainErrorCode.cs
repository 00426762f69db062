namespace RALSAVO
{
    /// <summary>
    /// Protocol enum; its numbers are this client's own choice (values the callers never name pass through).
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"QuestChainErrorCode", EnumPassthru=true)]
    public enum QuestChainErrorCode
    {
        [global::ProtoBuf.ProtoEnum(Name=@"QUEST_CHAIN_EC_NO_TASK_CAN_DO", Value=1)]
        QUEST_CHAIN_EC_NO_TASK_CAN_DO = 1
    }
}

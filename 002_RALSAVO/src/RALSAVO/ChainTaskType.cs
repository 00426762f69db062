/*
 * A wire enum of six task kinds numbered 1 to 6 with no gaps.
 */
namespace RALSAVO
{
    /// <summary>
    /// Protocol enum; its numbers are this client's own choice (values the callers never name pass through).
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"ChainTaskType", EnumPassthru=true)]
    public enum ChainTaskType
    {
        /// <summary>
        /// No member is 0, so default(ChainTaskType) has no name. With EnumPassthru, a received 7
        /// or higher is kept as that number instead of failing the read.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"CHAIN_TASK_TYPE_INVITE", Value=1)]
        CHAIN_TASK_TYPE_INVITE = 1,
        [global::ProtoBuf.ProtoEnum(Name=@"CHAIN_TASK_TYPE_QUESTION", Value=2)]
        CHAIN_TASK_TYPE_QUESTION = 2,
        [global::ProtoBuf.ProtoEnum(Name=@"enmChainTaskType_Duplicated", Value=3)]
        enmChainTaskType_Duplicated = 3,
        /// <summary>
        /// Value is what goes on the wire, so renumbering any member changes how sent or stored
        /// data is read.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"CHAIN_TASK_TYPE_MUSIC_RULE_ANSWER", Value=4)]
        CHAIN_TASK_TYPE_MUSIC_RULE_ANSWER = 4,
        [global::ProtoBuf.ProtoEnum(Name=@"CHAIN_TASK_TYPE_SUPER_KING", Value=5)]
        CHAIN_TASK_TYPE_SUPER_KING = 5,
        [global::ProtoBuf.ProtoEnum(Name=@"CHAIN_TASK_TYPE_SPECIAL_FASHION", Value=6)]
        CHAIN_TASK_TYPE_SPECIAL_FASHION = 6
    }
}

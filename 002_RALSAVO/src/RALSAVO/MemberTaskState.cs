namespace RALSAVO
{
    /// <summary>
    /// Protocol enum; its numbers are this client's own choice (values the callers never name pass through).
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"MemberTaskState", EnumPassthru=true)]
    public enum MemberTaskState
    {
        [global::ProtoBuf.ProtoEnum(Name=@"MemberTaskState_Init", Value=0)]
        MemberTaskState_Init = 0,
        [global::ProtoBuf.ProtoEnum(Name=@"MemberTaskState_Taking", Value=1)]
        MemberTaskState_Taking = 1,
        [global::ProtoBuf.ProtoEnum(Name=@"MemberTaskState_Completing", Value=2)]
        MemberTaskState_Completing = 2
    }
}

namespace RALSAVO
{
    /// <summary>
    /// Protocol enum; its numbers are this client's own choice (values the callers never name pass through).
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"ActionState", EnumPassthru=true)]
    public enum ActionState
    {
        [global::ProtoBuf.ProtoEnum(Name=@"enmActionState_Normal", Value=1)]
        enmActionState_Normal = 1,
        [global::ProtoBuf.ProtoEnum(Name=@"ItemUsing", Value=2)]
        ItemUsing = 2
    }
}

namespace RALSAVO
{
    /// <summary>
    /// Protocol enum; its numbers are this client's own choice (values the callers never name pass through).
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"ActionID", EnumPassthru=true)]
    public enum ActionID
    {
        [global::ProtoBuf.ProtoEnum(Name=@"enmActionID_None", Value=0)]
        enmActionID_None = 0,
        [global::ProtoBuf.ProtoEnum(Name=@"OnDoSit", Value=1)]
        OnDoSit = 1,
        [global::ProtoBuf.ProtoEnum(Name=@"OnTargetMove", Value=2)]
        OnTargetMove = 2,
        [global::ProtoBuf.ProtoEnum(Name=@"ACTION_MOVE_TO", Value=3)]
        ACTION_MOVE_TO = 3,
        [global::ProtoBuf.ProtoEnum(Name=@"OnStop", Value=4)]
        OnStop = 4,
        [global::ProtoBuf.ProtoEnum(Name=@"OnDoShowConfirmAction", Value=5)]
        OnDoShowConfirmAction = 5,
        [global::ProtoBuf.ProtoEnum(Name=@"ACTION_STOP_MOVE", Value=6)]
        ACTION_STOP_MOVE = 6
    }
}

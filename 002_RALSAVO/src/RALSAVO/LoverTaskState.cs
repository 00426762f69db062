namespace RALSAVO
{
    /// <summary>
    /// Protocol enum; its numbers are this client's own choice (values the callers never name pass through).
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"LoverTaskState", EnumPassthru=true)]
    public enum LoverTaskState
    {
        [global::ProtoBuf.ProtoEnum(Name=@"LoverTaskStateIn", Value=1)]
        LoverTaskStateIn = 1,
        [global::ProtoBuf.ProtoEnum(Name=@"LoverTaskStateOut", Value=2)]
        LoverTaskStateOut = 2,
        [global::ProtoBuf.ProtoEnum(Name=@"LoverTaskStateComplete", Value=3)]
        LoverTaskStateComplete = 3
    }
}

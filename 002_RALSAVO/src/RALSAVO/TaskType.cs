namespace RALSAVO
{
    /// <summary>
    /// Protocol enum; its numbers are this client's own choice (values the callers never name pass through).
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"TaskType", EnumPassthru=true)]
    public enum TaskType
    {
        [global::ProtoBuf.ProtoEnum(Name=@"enmTaskType_None", Value=0)]
        enmTaskType_None = 0,
        [global::ProtoBuf.ProtoEnum(Name=@"TT_Chapter", Value=1)]
        TT_Chapter = 1,
        [global::ProtoBuf.ProtoEnum(Name=@"TT_Achievement", Value=2)]
        TT_Achievement = 2,
        [global::ProtoBuf.ProtoEnum(Name=@"TT_Avatar", Value=3)]
        TT_Avatar = 3
    }
}

namespace RALSAVO
{
    /// <summary>
    /// Protocol enum; its numbers are this client's own choice (values the callers never name pass through).
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"OperationResult", EnumPassthru=true)]
    public enum OperationResult
    {
        [global::ProtoBuf.ProtoEnum(Name=@"OR_Miss", Value=1)]
        OR_Miss = 1,
        enmOperationResult_Miss = OR_Miss,
        OperationResult_MISS = OR_Miss,
        [global::ProtoBuf.ProtoEnum(Name=@"OR_Good", Value=2)]
        OR_Good = 2,
        [global::ProtoBuf.ProtoEnum(Name=@"OR_Great", Value=3)]
        OR_Great = 3,
        [global::ProtoBuf.ProtoEnum(Name=@"OR_Perfect", Value=4)]
        OR_Perfect = 4,
        OperationResult_PERFECT = OR_Perfect,
        [global::ProtoBuf.ProtoEnum(Name=@"OperationResult_RESERVED", Value=5)]
        OperationResult_RESERVED = 5,
        [global::ProtoBuf.ProtoEnum(Name=@"OperationResult_HIT", Value=6)]
        OperationResult_HIT = 6
    }
}

namespace RALSAVO
{
    /// <summary>
    /// Protocol enum; its numbers are this client's own choice (values the callers never name pass through).
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"OperateItemType", EnumPassthru=true)]
    public enum OperateItemType
    {
        [global::ProtoBuf.ProtoEnum(Name=@"enmOperateItemType_None", Value=0)]
        enmOperateItemType_None = 0,
        [global::ProtoBuf.ProtoEnum(Name=@"OperateType_UseItem", Value=1)]
        OperateType_UseItem = 1
    }
}

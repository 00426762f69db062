namespace RALSAVO
{
    /// <summary>
    /// Protocol enum; its numbers are this client's own choice (values the callers never name pass through).
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"UIType", EnumPassthru=true)]
    public enum UIType
    {
        [global::ProtoBuf.ProtoEnum(Name=@"UIType_NULL_UI", Value=0)]
        UIType_NULL_UI = 0,
        [global::ProtoBuf.ProtoEnum(Name=@"enmUIType_None", Value=1)]
        enmUIType_None = 1
    }
}

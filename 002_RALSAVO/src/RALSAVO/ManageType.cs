namespace RALSAVO
{
    /// <summary>
    /// Protocol enum; its numbers are this client's own choice (values the callers never name pass through).
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"ManageType", EnumPassthru=true)]
    public enum ManageType
    {
        [global::ProtoBuf.ProtoEnum(Name=@"enmManageType_None", Value=0)]
        enmManageType_None = 0
    }
}

namespace RALSAVO
{
    /// <summary>
    /// Protocol enum; its numbers are this client's own choice (values the callers never name pass through).
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"AddDestType", EnumPassthru=true)]
    public enum AddDestType
    {
        [global::ProtoBuf.ProtoEnum(Name=@"enmAddDestType_None", Value=0)]
        enmAddDestType_None = 0,
        [global::ProtoBuf.ProtoEnum(Name=@"AddByRoleID", Value=1)]
        AddByRoleID = 1,
        [global::ProtoBuf.ProtoEnum(Name=@"AddDestType_RoleID", Value=2)]
        AddDestType_RoleID = 2
    }
}

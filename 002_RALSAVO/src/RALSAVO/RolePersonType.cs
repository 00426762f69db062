namespace RALSAVO
{
    /// <summary>
    /// Protocol enum; its numbers are this client's own choice (values the callers never name pass through).
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"RolePersonType", EnumPassthru=true)]
    public enum RolePersonType
    {
        [global::ProtoBuf.ProtoEnum(Name=@"PARTIALRECORDTYPE_UPDATE_CITY", Value=1)]
        PARTIALRECORDTYPE_UPDATE_CITY = 1
    }
}

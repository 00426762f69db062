namespace RALSAVO
{
    /// <summary>
    /// Protocol enum; its numbers are this client's own choice (values the callers never name pass through).
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"RoleInfoType", EnumPassthru=true)]
    public enum RoleInfoType
    {
        [global::ProtoBuf.ProtoEnum(Name=@"RoleInfoType_Public", Value=1)]
        RoleInfoType_Public = 1,
        [global::ProtoBuf.ProtoEnum(Name=@"RoleInfoType_Avatar", Value=2)]
        RoleInfoType_Avatar = 2,
        [global::ProtoBuf.ProtoEnum(Name=@"RoleInfoType_Attr", Value=3)]
        RoleInfoType_Attr = 3,
        [global::ProtoBuf.ProtoEnum(Name=@"RoleInfoType_Skill", Value=4)]
        RoleInfoType_Skill = 4,
        [global::ProtoBuf.ProtoEnum(Name=@"RoleInfoType_OnLine", Value=5)]
        RoleInfoType_OnLine = 5,
        [global::ProtoBuf.ProtoEnum(Name=@"STATIC", Value=6)]
        STATIC = 6
    }
}

namespace RALSAVO
{
    /// <summary>
    /// Protocol enum; its numbers are this client's own choice (values the callers never name pass through).
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"RolePersonUpdateType", EnumPassthru=true)]
    public enum RolePersonUpdateType
    {
        [global::ProtoBuf.ProtoEnum(Name=@"updateRoleTypeHeadPic", Value=1)]
        updateRoleTypeHeadPic = 1,
        [global::ProtoBuf.ProtoEnum(Name=@"updateRoleTypeBirthday", Value=2)]
        updateRoleTypeBirthday = 2,
        [global::ProtoBuf.ProtoEnum(Name=@"updateRoleTypeWord", Value=3)]
        updateRoleTypeWord = 3,
        [global::ProtoBuf.ProtoEnum(Name=@"updateRoleTypeQQ", Value=4)]
        updateRoleTypeQQ = 4,
        [global::ProtoBuf.ProtoEnum(Name=@"updateRoleTypeFly", Value=5)]
        updateRoleTypeFly = 5
    }
}

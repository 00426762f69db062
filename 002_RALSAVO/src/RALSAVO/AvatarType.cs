namespace RALSAVO
{
    /// <summary>
    /// Protocol enum; its numbers are this client's own choice (values the callers never name pass through).
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"AvatarType", EnumPassthru=true)]
    public enum AvatarType
    {
        [global::ProtoBuf.ProtoEnum(Name=@"enmAvatarType_Normal", Value=1)]
        enmAvatarType_Normal = 1,
        [global::ProtoBuf.ProtoEnum(Name=@"_ROLE", Value=2)]
        _ROLE = 2
    }
}

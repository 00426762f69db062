namespace RALSAVO
{
    /// <summary>
    /// Protocol enum; its numbers are this client's own choice (values the callers never name pass through).
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"AvatarGrade", EnumPassthru=true)]
    public enum AvatarGrade
    {
        [global::ProtoBuf.ProtoEnum(Name=@"enmAvatarGrade_F", Value=1)]
        enmAvatarGrade_F = 1
    }
}

namespace RALSAVO
{
    /// <summary>
    /// Protocol enum; its numbers are this client's own choice (values the callers never name pass through).
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"LogoutReason", EnumPassthru=true)]
    public enum LogoutReason
    {
        [global::ProtoBuf.ProtoEnum(Name=@"enmLogoutReason_Normal", Value=1)]
        enmLogoutReason_Normal = 1,
        [global::ProtoBuf.ProtoEnum(Name=@"logoutReasonRelogin", Value=2)]
        logoutReasonRelogin = 2,
        [global::ProtoBuf.ProtoEnum(Name=@"logoutReasonRoleClosed", Value=3)]
        logoutReasonRoleClosed = 3,
        [global::ProtoBuf.ProtoEnum(Name=@"logoutReasonAntiPlugin", Value=4)]
        logoutReasonAntiPlugin = 4,
        [global::ProtoBuf.ProtoEnum(Name=@"logoutReasonServerStop", Value=5)]
        logoutReasonServerStop = 5,
        [global::ProtoBuf.ProtoEnum(Name=@"logoutReasonVersionError", Value=6)]
        logoutReasonVersionError = 6
    }
}

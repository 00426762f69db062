namespace RALSAVO
{
    /// <summary>
    /// Protocol enum; its numbers are this client's own choice (values the callers never name pass through).
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"Team", EnumPassthru=true)]
    public enum Team
    {
        [global::ProtoBuf.ProtoEnum(Name=@"enmTeam_Red", Value=1)]
        enmTeam_Red = 1,
        Team_Red = enmTeam_Red,
        TeamRed = enmTeam_Red,
        Red = enmTeam_Red,
        T_TEAM_RED = enmTeam_Red,
        [global::ProtoBuf.ProtoEnum(Name=@"Blue", Value=2)]
        Blue = 2,
        TeamBlue = Blue,
        Team_Blue = Blue,
        [global::ProtoBuf.ProtoEnum(Name=@"Team_A", Value=3)]
        Team_A = 3
    }
}

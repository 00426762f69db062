namespace RALSAVO
{
    /// <summary>
    /// Protocol enum; its numbers are this client's own choice (values the callers never name pass through).
    /// A room's mode is cast straight to the client's GamePlayMode, so the modes carry its numbers
    /// (Normal 1, Team 2, Tour 3, PK 4, Suvive 5); a quick match plays the normal mode.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"GameMode", EnumPassthru=true)]
    public enum GameMode
    {
        [global::ProtoBuf.ProtoEnum(Name=@"enmGameMode_Invalid", Value=0)]
        enmGameMode_Invalid = 0,
        [global::ProtoBuf.ProtoEnum(Name=@"enmGameMode_Normal", Value=1)]
        enmGameMode_Normal = 1,
        GAME_MODE_QUICK = enmGameMode_Normal
    }
}

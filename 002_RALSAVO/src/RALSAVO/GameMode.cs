namespace RALSAVO
{
    /// <summary>
    /// Protocol enum; its numbers are this client's own choice (values the callers never name pass through).
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"GameMode", EnumPassthru=true)]
    public enum GameMode
    {
        [global::ProtoBuf.ProtoEnum(Name=@"enmGameMode_Invalid", Value=0)]
        enmGameMode_Invalid = 0,
        [global::ProtoBuf.ProtoEnum(Name=@"enmGameMode_Normal", Value=1)]
        enmGameMode_Normal = 1,
        [global::ProtoBuf.ProtoEnum(Name=@"GAME_MODE_QUICK", Value=2)]
        GAME_MODE_QUICK = 2
    }
}

namespace RALSAVO
{
    /// <summary>
    /// Protocol enum; its numbers are this client's own choice (values the callers never name pass through).
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"GameMeans", EnumPassthru=true)]
    public enum GameMeans
    {
        [global::ProtoBuf.ProtoEnum(Name=@"enmGameMeans_Play", Value=1)]
        enmGameMeans_Play = 1,
        Play = enmGameMeans_Play,
        [global::ProtoBuf.ProtoEnum(Name=@"Waithing", Value=2)]
        Waithing = 2,
        [global::ProtoBuf.ProtoEnum(Name=@"gMeans_Observe", Value=3)]
        gMeans_Observe = 3,
        [global::ProtoBuf.ProtoEnum(Name=@"GAME_MEANS_RDB", Value=4)]
        GAME_MEANS_RDB = 4,
        [global::ProtoBuf.ProtoEnum(Name=@"gMeans_Normal", Value=5)]
        gMeans_Normal = 5,
        [global::ProtoBuf.ProtoEnum(Name=@"Game_Observer", Value=6)]
        Game_Observer = 6,
        [global::ProtoBuf.ProtoEnum(Name=@"PLAYER", Value=7)]
        PLAYER = 7,
        [global::ProtoBuf.ProtoEnum(Name=@"Game_Normal", Value=8)]
        Game_Normal = 8,
        [global::ProtoBuf.ProtoEnum(Name=@"GM_PK_WEDD_ROOM", Value=9)]
        GM_PK_WEDD_ROOM = 9,
        [global::ProtoBuf.ProtoEnum(Name=@"GAMEMEANS_WEDDING", Value=10)]
        GAMEMEANS_WEDDING = 10,
        [global::ProtoBuf.ProtoEnum(Name=@"GAMEMEANS_COMMON", Value=11)]
        GAMEMEANS_COMMON = 11,
        [global::ProtoBuf.ProtoEnum(Name=@"WATCHER", Value=12)]
        WATCHER = 12,
        // A room files its players and observers by these: the means the observer button toggles.
        BGM_GM_GAMER = enmGameMeans_Play,
        BGM_GM_OBSERVER = Waithing,
        [global::ProtoBuf.ProtoEnum(Name=@"GM_NORMAL", Value=15)]
        GM_NORMAL = 15,
        [global::ProtoBuf.ProtoEnum(Name=@"GM_ONLINE", Value=16)]
        GM_ONLINE = 16
    }
}

namespace RALSAVO
{
    /// <summary>
    /// Protocol enum; its numbers are this client's own choice (values the callers never name pass through).
    /// They are the numbers of the client's PlayType, which WaitingRoomManager casts them to:
    /// touch is LoveBeat, AUnine is Au, rhythm is Note, the normal play is AuNew and LWPad is LW.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"GamePlay", EnumPassthru=true)]
    public enum GamePlay
    {
        [global::ProtoBuf.ProtoEnum(Name=@"enmGamePlay_Invalid", Value=0)]
        enmGamePlay_Invalid = 0,
        [global::ProtoBuf.ProtoEnum(Name=@"enmGamePlay_TOUCH", Value=1)]
        enmGamePlay_TOUCH = 1,
        [global::ProtoBuf.ProtoEnum(Name=@"AUnine", Value=2)]
        AUnine = 2,
        [global::ProtoBuf.ProtoEnum(Name=@"enmGamePlay_RHYTHM", Value=3)]
        enmGamePlay_RHYTHM = 3,
        [global::ProtoBuf.ProtoEnum(Name=@"Taiko", Value=4)]
        Taiko = 4,
        [global::ProtoBuf.ProtoEnum(Name=@"OSUpiapia", Value=5)]
        OSUpiapia = 5,
        [global::ProtoBuf.ProtoEnum(Name=@"GAME_PLAY_NORMAL", Value=6)]
        GAME_PLAY_NORMAL = 6,
        [global::ProtoBuf.ProtoEnum(Name=@"LWPad", Value=7)]
        LWPad = 7
    }
}

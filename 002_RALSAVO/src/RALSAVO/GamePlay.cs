namespace RALSAVO
{
    /// <summary>
    /// Protocol enum; its numbers are this client's own choice (values the callers never name pass through).
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"GamePlay", EnumPassthru=true)]
    public enum GamePlay
    {
        [global::ProtoBuf.ProtoEnum(Name=@"enmGamePlay_Invalid", Value=0)]
        enmGamePlay_Invalid = 0,
        [global::ProtoBuf.ProtoEnum(Name=@"enmGamePlay_TOUCH", Value=1)]
        enmGamePlay_TOUCH = 1,
        [global::ProtoBuf.ProtoEnum(Name=@"GAME_PLAY_NORMAL", Value=2)]
        GAME_PLAY_NORMAL = 2,
        [global::ProtoBuf.ProtoEnum(Name=@"AUnine", Value=3)]
        AUnine = 3,
        [global::ProtoBuf.ProtoEnum(Name=@"OSUpiapia", Value=4)]
        OSUpiapia = 4,
        [global::ProtoBuf.ProtoEnum(Name=@"Taiko", Value=5)]
        Taiko = 5,
        [global::ProtoBuf.ProtoEnum(Name=@"LWPad", Value=6)]
        LWPad = 6,
        [global::ProtoBuf.ProtoEnum(Name=@"enmGamePlay_RHYTHM", Value=7)]
        enmGamePlay_RHYTHM = 7
    }
}

namespace RALSAVO
{
    /// <summary>
    /// Protocol enum; its numbers are this client's own choice (values the callers never name pass through).
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"BeatType", EnumPassthru=true)]
    public enum BeatType
    {
        [global::ProtoBuf.ProtoEnum(Name=@"eStart", Value=1)]
        eStart = 1,
        [global::ProtoBuf.ProtoEnum(Name=@"eEnd", Value=2)]
        eEnd = 2,
        [global::ProtoBuf.ProtoEnum(Name=@"secen", Value=3)]
        secen = 3,
        [global::ProtoBuf.ProtoEnum(Name=@"BT_FEVER", Value=4)]
        BT_FEVER = 4,
        [global::ProtoBuf.ProtoEnum(Name=@"enmBeatType_Normal", Value=5)]
        enmBeatType_Normal = 5
    }
}

namespace RALSAVO
{
    /// <summary>
    /// Protocol enum; its numbers are this client's own choice (values the callers never name pass through).
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"RoomState", EnumPassthru=true)]
    public enum RoomState
    {
        [global::ProtoBuf.ProtoEnum(Name=@"enmRoomState_None", Value=0)]
        enmRoomState_None = 0,
        [global::ProtoBuf.ProtoEnum(Name=@"RoomSTATE_PLAYING", Value=1)]
        RoomSTATE_PLAYING = 1,
        [global::ProtoBuf.ProtoEnum(Name=@"RoomSTATE_WAITING", Value=2)]
        RoomSTATE_WAITING = 2,
        enmRoomState_Waiting = RoomSTATE_WAITING,
        [global::ProtoBuf.ProtoEnum(Name=@"roomState_Dimissed", Value=3)]
        roomState_Dimissed = 3
    }
}

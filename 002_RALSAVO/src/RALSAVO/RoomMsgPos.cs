namespace RALSAVO
{
    /// <summary>
    /// Protocol enum; its numbers are this client's own choice (values the callers never name pass through).
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"RoomMsgPos", EnumPassthru=true)]
    public enum RoomMsgPos
    {
        [global::ProtoBuf.ProtoEnum(Name=@"enmRoomMsgPos_Top", Value=1)]
        enmRoomMsgPos_Top = 1
    }
}

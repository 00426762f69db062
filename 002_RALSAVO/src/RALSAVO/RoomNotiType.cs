namespace RALSAVO
{
    /// <summary>
    /// Protocol enum; its numbers are this client's own choice (values the callers never name pass through).
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"RoomNotiType", EnumPassthru=true)]
    public enum RoomNotiType
    {
        [global::ProtoBuf.ProtoEnum(Name=@"enmRoomNotiType_New", Value=1)]
        enmRoomNotiType_New = 1
    }
}

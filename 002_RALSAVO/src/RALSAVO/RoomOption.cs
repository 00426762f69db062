namespace RALSAVO
{
    /// <summary>
    /// Protocol enum; its numbers are this client's own choice (values the callers never name pass through).
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"RoomOption", EnumPassthru=true)]
    public enum RoomOption
    {
        [global::ProtoBuf.ProtoEnum(Name=@"enmRoomOption_Normal", Value=1)]
        enmRoomOption_Normal = 1
    }
}

/*
 * Names the room kinds carried on the wire, with several members as aliases that share one number.
 * The numbers 3, 4, 7, 9, 10 and 11 have no name, so they arrive as bare numbers.
 */
namespace RALSAVO
{
    /// <summary>
    /// Protocol enum; its numbers are this client's own choice (values the callers never name pass through).
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"RoomType", EnumPassthru=true)]
    public enum RoomType
    {
        [global::ProtoBuf.ProtoEnum(Name=@"enmRoomType_None", Value=0)]
        enmRoomType_None = 0,
        [global::ProtoBuf.ProtoEnum(Name=@"enmRoomType_Common", Value=1)]
        enmRoomType_Common = 1,
        [global::ProtoBuf.ProtoEnum(Name=@"PLAY", Value=2)]
        PLAY = 2,
        /// <summary>
        /// RoomNormal, Normal, multi, Public and Challenge all equal PLAY (2). They compare equal,
        /// cannot be separate case labels in one switch, and ToString on 2 may return any of the
        /// six names.
        /// </summary>
        RoomNormal = PLAY,
        Normal = PLAY,
        multi = PLAY,
        Public = PLAY,
        Challenge = PLAY,
        [global::ProtoBuf.ProtoEnum(Name=@"wedding", Value=5)]
        wedding = 5,
        [global::ProtoBuf.ProtoEnum(Name=@"LEISURE", Value=6)]
        LEISURE = 6,
        /// <summary>
        /// realmParty and Experience equal LEISURE (6), with the same switch and ToString limits.
        /// </summary>
        realmParty = LEISURE,
        Experience = LEISURE,
        [global::ProtoBuf.ProtoEnum(Name=@"Tutorial", Value=8)]
        Tutorial = 8,
        [global::ProtoBuf.ProtoEnum(Name=@"ROOM_TYPE_DUANSHENGGUAN", Value=12)]
        ROOM_TYPE_DUANSHENGGUAN = 12,
        [global::ProtoBuf.ProtoEnum(Name=@"RoomType_Dance", Value=13)]
        RoomType_Dance = 13,
        [global::ProtoBuf.ProtoEnum(Name=@"RT_LOTTERY", Value=14)]
        RT_LOTTERY = 14,
        [global::ProtoBuf.ProtoEnum(Name=@"COUPLE_PVP_ROOM", Value=15)]
        COUPLE_PVP_ROOM = 15,
        [global::ProtoBuf.ProtoEnum(Name=@"RT_NoMatch", Value=16)]
        RT_NoMatch = 16
    }
}

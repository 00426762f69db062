/*
 * A wire enum of ten exit reasons numbered 1 to 10 with no gaps.
 */
namespace RALSAVO
{
    /// <summary>
    /// Protocol enum; its numbers are this client's own choice (values the callers never name pass through).
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"ExitRoomReason", EnumPassthru=true)]
    public enum ExitRoomReason
    {
        /// <summary>
        /// No member is 0, so an unset field of this type holds an unnamed value. Numbers above 10
        /// also decode, unnamed, because of EnumPassthru.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"exit_room_by_host_kick", Value=1)]
        exit_room_by_host_kick = 1,
        [global::ProtoBuf.ProtoEnum(Name=@"enmExitRoomReason_Normal", Value=2)]
        enmExitRoomReason_Normal = 2,
        [global::ProtoBuf.ProtoEnum(Name=@"exit_room_loading_timeout", Value=3)]
        exit_room_loading_timeout = 3,
        [global::ProtoBuf.ProtoEnum(Name=@"exit_room_on_inactive", Value=4)]
        exit_room_on_inactive = 4,
        [global::ProtoBuf.ProtoEnum(Name=@"exit_room_server_quit", Value=5)]
        exit_room_server_quit = 5,
        [global::ProtoBuf.ProtoEnum(Name=@"exit_room_by_admin_delete", Value=6)]
        exit_room_by_admin_delete = 6,
        [global::ProtoBuf.ProtoEnum(Name=@"exit_room_realm_dissolved", Value=7)]
        exit_room_realm_dissolved = 7,
        [global::ProtoBuf.ProtoEnum(Name=@"exit_room_nothing", Value=8)]
        exit_room_nothing = 8,
        [global::ProtoBuf.ProtoEnum(Name=@"exit_room_wedding_over", Value=9)]
        exit_room_wedding_over = 9,
        /// <summary>
        /// exit_room_by_self is the last, at 10; a new reason needs a new number, because reusing
        /// one would change what old data means.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"exit_room_by_self", Value=10)]
        exit_room_by_self = 10
    }
}

namespace RALSAVO
{
    /// <summary>
    /// Protocol enum; its numbers are this client's own choice (values the callers never name pass through).
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"JoinMeans", EnumPassthru=true)]
    public enum JoinMeans
    {
        [global::ProtoBuf.ProtoEnum(Name=@"enmJoinMeans_Normal", Value=1)]
        enmJoinMeans_Normal = 1,
        [global::ProtoBuf.ProtoEnum(Name=@"join_track", Value=2)]
        join_track = 2,
        [global::ProtoBuf.ProtoEnum(Name=@"JM_AUTO", Value=3)]
        JM_AUTO = 3,
        [global::ProtoBuf.ProtoEnum(Name=@"QuickJoin", Value=4)]
        QuickJoin = 4,
        [global::ProtoBuf.ProtoEnum(Name=@"DirectJoin", Value=5)]
        DirectJoin = 5,
        [global::ProtoBuf.ProtoEnum(Name=@"join_room_no", Value=6)]
        join_room_no = 6
    }
}

/*
 * Names the friend-relation numbers 0 to 8. Each ProtoEnum value equals its C# value, so the
 * number on the wire and the number in code are always the same, and a cast between int and this
 * enum changes nothing.
 */
namespace RALSAVO
{
    /// <summary>
    /// Protocol enum; its numbers are this client's own choice (values the callers never name pass through).
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"FriendType", EnumPassthru=true)]
    public enum FriendType
    {
        /// <summary>
        /// Zero is the enum's default, so a field of this type that is left unset reads back as
        /// enmFriendType_None rather than as any real relation.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"enmFriendType_None", Value=0)]
        enmFriendType_None = 0,
        [global::ProtoBuf.ProtoEnum(Name=@"FriendType_Normal", Value=1)]
        FriendType_Normal = 1,
        [global::ProtoBuf.ProtoEnum(Name=@"FriendType_BFriend", Value=2)]
        FriendType_BFriend = 2,
        [global::ProtoBuf.ProtoEnum(Name=@"FriendType_NULL", Value=3)]
        FriendType_NULL = 3,
        [global::ProtoBuf.ProtoEnum(Name=@"FriendType_Lover", Value=4)]
        FriendType_Lover = 4,
        [global::ProtoBuf.ProtoEnum(Name=@"FriendType_RecentPlay", Value=5)]
        FriendType_RecentPlay = 5,
        [global::ProtoBuf.ProtoEnum(Name=@"FriendType_BlackList", Value=6)]
        FriendType_BlackList = 6,
        [global::ProtoBuf.ProtoEnum(Name=@"FriendType_BFriendSpring", Value=7)]
        FriendType_BFriendSpring = 7,
        [global::ProtoBuf.ProtoEnum(Name=@"friendTypeAll", Value=8)]
        friendTypeAll = 8
    }
}

/*
 * Marks where an action or item came from. Every number from 0 to 41 has a member with a ProtoEnum
 * attribute, and two more names are aliases. The type's default, 0, is enmSourceChannel_None
 * rather than enmSourceChannel_Invalid (14) or ChannelNone (5), so an unset value reads as the
 * first.
 */
namespace RALSAVO
{
    /// <summary>
    /// Protocol enum; its numbers are this client's own choice (values the callers never name pass through).
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"SourceChannel", EnumPassthru=true)]
    public enum SourceChannel
    {
        [global::ProtoBuf.ProtoEnum(Name=@"enmSourceChannel_None", Value=0)]
        enmSourceChannel_None = 0,
        /// <summary>
        /// SourceChannel_None is another name for 0. Putting both names as case labels in one
        /// switch fails to compile because the labels collide.
        /// </summary>
        SourceChannel_None = enmSourceChannel_None,
        [global::ProtoBuf.ProtoEnum(Name=@"SOURCE_CHANNEL_GUILD_TASK", Value=1)]
        SOURCE_CHANNEL_GUILD_TASK = 1,
        [global::ProtoBuf.ProtoEnum(Name=@"enmSourceChannel_CreateRoom", Value=2)]
        enmSourceChannel_CreateRoom = 2,
        [global::ProtoBuf.ProtoEnum(Name=@"SourceChannel_Love", Value=3)]
        SourceChannel_Love = 3,
        [global::ProtoBuf.ProtoEnum(Name=@"SOURCE_CHANNEL_LOVE_TASK", Value=4)]
        SOURCE_CHANNEL_LOVE_TASK = 4,
        /// <summary>
        /// ChannelNone is 5, a different value from enmSourceChannel_None and SourceChannel_None
        /// (both 0), so any check for a none value must say which of the two it means.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"ChannelNone", Value=5)]
        ChannelNone = 5,
        [global::ProtoBuf.ProtoEnum(Name=@"COS_ADDTO_XYQ", Value=6)]
        COS_ADDTO_XYQ = 6,
        [global::ProtoBuf.ProtoEnum(Name=@"DirectConnect", Value=7)]
        DirectConnect = 7,
        [global::ProtoBuf.ProtoEnum(Name=@"enmSourceChannel_Quest_Chain", Value=8)]
        enmSourceChannel_Quest_Chain = 8,
        [global::ProtoBuf.ProtoEnum(Name=@"enmSourceChannel_Quest_Love", Value=9)]
        enmSourceChannel_Quest_Love = 9,
        [global::ProtoBuf.ProtoEnum(Name=@"SourceSNWeb", Value=10)]
        SourceSNWeb = 10,
        [global::ProtoBuf.ProtoEnum(Name=@"SourceChannel_LoverInfoPanel", Value=11)]
        SourceChannel_LoverInfoPanel = 11,
        [global::ProtoBuf.ProtoEnum(Name=@"ChannelDecomposite", Value=12)]
        ChannelDecomposite = 12,
        [global::ProtoBuf.ProtoEnum(Name=@"enmSourceChannel_Pay", Value=13)]
        enmSourceChannel_Pay = 13,
        /// <summary>
        /// This is an ordinary value in the middle of the range, not the largest, so it cannot
        /// serve as an upper bound in a range check; the highest value is 41.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"enmSourceChannel_Invalid", Value=14)]
        enmSourceChannel_Invalid = 14,
        /// <summary>
        /// _790531 and _0 are plain identifiers whose values are 15 and 16; the digits in the names
        /// are not their values.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"_790531", Value=15)]
        _790531 = 15,
        [global::ProtoBuf.ProtoEnum(Name=@"_0", Value=16)]
        _0 = 16,
        [global::ProtoBuf.ProtoEnum(Name=@"enmSourceChannel_Mission", Value=17)]
        enmSourceChannel_Mission = 17,
        [global::ProtoBuf.ProtoEnum(Name=@"Chat", Value=18)]
        Chat = 18,
        [global::ProtoBuf.ProtoEnum(Name=@"SOR_ROLE_CARD", Value=19)]
        SOR_ROLE_CARD = 19,
        [global::ProtoBuf.ProtoEnum(Name=@"SceneChat", Value=20)]
        SceneChat = 20,
        /// <summary>
        /// This is the regular value 21, not the value unknown numbers map to. With EnumPassthru,
        /// an unknown number such as 42 simply stays 42.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"SOURCE_CHANLLE_UNDEFINED", Value=21)]
        SOURCE_CHANLLE_UNDEFINED = 21,
        [global::ProtoBuf.ProtoEnum(Name=@"SOURCE_CHANNEL_ASK_FOR_FRIEND", Value=22)]
        SOURCE_CHANNEL_ASK_FOR_FRIEND = 22,
        [global::ProtoBuf.ProtoEnum(Name=@"SourceChannel_ChatPlayer", Value=23)]
        SourceChannel_ChatPlayer = 23,
        [global::ProtoBuf.ProtoEnum(Name=@"ChannelShop", Value=24)]
        ChannelShop = 24,
        [global::ProtoBuf.ProtoEnum(Name=@"ChannelTaskSourceLoveGiftKingTask", Value=25)]
        ChannelTaskSourceLoveGiftKingTask = 25,
        [global::ProtoBuf.ProtoEnum(Name=@"RankPanel", Value=26)]
        RankPanel = 26,
        [global::ProtoBuf.ProtoEnum(Name=@"sourceDanceRoom", Value=27)]
        sourceDanceRoom = 27,
        [global::ProtoBuf.ProtoEnum(Name=@"sourceChannelVipNormal", Value=28)]
        sourceChannelVipNormal = 28,
        [global::ProtoBuf.ProtoEnum(Name=@"sourceChannelVipAutoStamina", Value=29)]
        sourceChannelVipAutoStamina = 29,
        [global::ProtoBuf.ProtoEnum(Name=@"sourceChannelVipQTE", Value=30)]
        sourceChannelVipQTE = 30,
        [global::ProtoBuf.ProtoEnum(Name=@"sourceNewStoreBuy", Value=31)]
        sourceNewStoreBuy = 31,
        [global::ProtoBuf.ProtoEnum(Name=@"sourceTask", Value=32)]
        sourceTask = 32,
        [global::ProtoBuf.ProtoEnum(Name=@"sourceLoverTask", Value=33)]
        sourceLoverTask = 33,
        [global::ProtoBuf.ProtoEnum(Name=@"SC_PLAYER_WAITING_ROOM", Value=34)]
        SC_PLAYER_WAITING_ROOM = 34,
        [global::ProtoBuf.ProtoEnum(Name=@"enmSourceChannel_Relation_AddFriend_Other", Value=35)]
        enmSourceChannel_Relation_AddFriend_Other = 35,
        [global::ProtoBuf.ProtoEnum(Name=@"enmSourceChannel_Advente", Value=36)]
        enmSourceChannel_Advente = 36,
        [global::ProtoBuf.ProtoEnum(Name=@"ESrcChannel_ActivityRank", Value=37)]
        ESrcChannel_ActivityRank = 37,
        [global::ProtoBuf.ProtoEnum(Name=@"SOURCE_CHANNEL_5F0003", Value=38)]
        SOURCE_CHANNEL_5F0003 = 38,
        [global::ProtoBuf.ProtoEnum(Name=@"SplitChatHistory", Value=39)]
        SplitChatHistory = 39,
        [global::ProtoBuf.ProtoEnum(Name=@"Friend", Value=40)]
        Friend = 40,
        /// <summary>
        /// SC_FRIEND is an alias of Friend (40) and has the same switch and ToString limits as the
        /// other aliases.
        /// </summary>
        SC_FRIEND = Friend,
        /// <summary>
        /// The last value is 41. A new channel needs an unused number, because reusing one would
        /// make old and new senders mean different things by it.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"AddItemSource_WEDDINGDISPLAY", Value=41)]
        AddItemSource_WEDDINGDISPLAY = 41
    }
}

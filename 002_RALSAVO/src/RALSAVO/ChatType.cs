/*
 * A wire enum of chat kinds numbered 1 to 41 with gaps at 6, 10, 12 and 15, plus alias names that
 * share a number with a tagged member. Only members with a ProtoEnum attribute carry a wire name.
 * Each alias is the same number as the member it names, and only numbers go on the wire, so the
 * two cannot be told apart once sent.
 */
namespace RALSAVO
{
    /// <summary>
    /// Protocol enum; its numbers are this client's own choice (values the callers never name pass through).
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"ChatType", EnumPassthru=true)]
    public enum ChatType
    {
        /// <summary>
        /// There is no 0 member, so default(ChatType), the default of chatType and multiType, has
        /// no name, and Enum.IsDefined reports false for it.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"ChatType_Small_Speaker_Task", Value=1)]
        ChatType_Small_Speaker_Task = 1,
        /// <summary>
        /// These aliases compare equal to ChatType_Small_Speaker_Task, so a switch cannot list both
        /// as case labels, and ToString on value 1 may print any of the three names.
        /// </summary>
        CommonSpeakerS = ChatType_Small_Speaker_Task,
        SDOCHAT_SMALL_SPEAKER = ChatType_Small_Speaker_Task,
        [global::ProtoBuf.ProtoEnum(Name=@"ChatType_RoleChat", Value=2)]
        ChatType_RoleChat = 2,
        /// <summary>
        /// Three aliases for 2; code that looks up a name from the number, such as
        /// Enum.GetName(typeof(ChatType), 2), may get any of the four.
        /// </summary>
        Private = ChatType_RoleChat,
        ChatPrivate = ChatType_RoleChat,
        SDOCHAT_PERSONAL_CHAT = ChatType_RoleChat,
        [global::ProtoBuf.ProtoEnum(Name=@"ChatType_Ultimate_Speaker_Task", Value=3)]
        ChatType_Ultimate_Speaker_Task = 3,
        /// <summary>
        /// Three more names for 3. All four are one value, so a check against UnlmtSpeaker also
        /// matches a value received as 3.
        /// </summary>
        ChatTypeUltimateSpeaker = ChatType_Ultimate_Speaker_Task,
        UnlmtSpeaker = ChatType_Ultimate_Speaker_Task,
        SDOCHAT_LEGIONNAIRE_SPEAKER = ChatType_Ultimate_Speaker_Task,
        [global::ProtoBuf.ProtoEnum(Name=@"ChatType_Big_Speaker_Task", Value=4)]
        ChatType_Big_Speaker_Task = 4,
        ChatTypeBigSpeaker = ChatType_Big_Speaker_Task,
        CommonSpeakerL = ChatType_Big_Speaker_Task,
        SDOCHAT_BIG_SPEAKER = ChatType_Big_Speaker_Task,
        /// <summary>
        /// After 5 the numbering skips 6; a received 6 is still kept as a number because of
        /// EnumPassthru, but it matches no member.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"enmChatGroupType_Multi_Custom", Value=5)]
        enmChatGroupType_Multi_Custom = 5,
        [global::ProtoBuf.ProtoEnum(Name=@"ChatType_Guild_Big_Speaker", Value=7)]
        ChatType_Guild_Big_Speaker = 7,
        [global::ProtoBuf.ProtoEnum(Name=@"ChatType_Guild_Small_Speaker", Value=8)]
        ChatType_Guild_Small_Speaker = 8,
        /// <summary>
        /// Values 10 and 12 are also unused around here. Like 6 and 15, they decode without error
        /// and need a default branch in any switch.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"SDOCHAT_CURRENT_MAP", Value=9)]
        SDOCHAT_CURRENT_MAP = 9,
        /// <summary>
        /// Common and CTPlayerScreen both equal 9, so they are not separate chat kinds.
        /// </summary>
        Common = SDOCHAT_CURRENT_MAP,
        CTPlayerScreen = SDOCHAT_CURRENT_MAP,
        [global::ProtoBuf.ProtoEnum(Name=@"SDOCHAT_GUILD", Value=11)]
        SDOCHAT_GUILD = 11,
        Guild = SDOCHAT_GUILD,
        CTPlayerGuild = SDOCHAT_GUILD,
        [global::ProtoBuf.ProtoEnum(Name=@"SDOCHAT_LOVER_BIG_SPEAKER", Value=13)]
        SDOCHAT_LOVER_BIG_SPEAKER = 13,
        [global::ProtoBuf.ProtoEnum(Name=@"SDOCHAT_LOVER_SMALL_SPEAKER", Value=14)]
        SDOCHAT_LOVER_SMALL_SPEAKER = 14,
        /// <summary>
        /// Numbering resumes at 16 after the gap at 15 and then runs without gaps through 41.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"RedHorn", Value=16)]
        RedHorn = 16,
        [global::ProtoBuf.ProtoEnum(Name=@"CardHorn", Value=17)]
        CardHorn = 17,
        [global::ProtoBuf.ProtoEnum(Name=@"BlueHorn", Value=18)]
        BlueHorn = 18,
        [global::ProtoBuf.ProtoEnum(Name=@"FeedBackHorn", Value=19)]
        FeedBackHorn = 19,
        [global::ProtoBuf.ProtoEnum(Name=@"ChatType_Reply", Value=20)]
        ChatType_Reply = 20,
        [global::ProtoBuf.ProtoEnum(Name=@"ChatType_Peak_Send_Flower", Value=21)]
        ChatType_Peak_Send_Flower = 21,
        [global::ProtoBuf.ProtoEnum(Name=@"ChatType_Peak_Receipt_Flower", Value=22)]
        ChatType_Peak_Receipt_Flower = 22,
        [global::ProtoBuf.ProtoEnum(Name=@"ChatType_Peak_BestWishes_Man", Value=23)]
        ChatType_Peak_BestWishes_Man = 23,
        [global::ProtoBuf.ProtoEnum(Name=@"ChatType_Peak_BestWishes_Wom", Value=24)]
        ChatType_Peak_BestWishes_Wom = 24,
        [global::ProtoBuf.ProtoEnum(Name=@"ChatType_Peak_BestWishes_All", Value=25)]
        ChatType_Peak_BestWishes_All = 25,
        [global::ProtoBuf.ProtoEnum(Name=@"ChatType_Arena_Collected_Card", Value=26)]
        ChatType_Arena_Collected_Card = 26,
        [global::ProtoBuf.ProtoEnum(Name=@"ChatType_Arena_Use_Collected_Card", Value=27)]
        ChatType_Arena_Use_Collected_Card = 27,
        [global::ProtoBuf.ProtoEnum(Name=@"ChatType_Arena_High_Reward", Value=28)]
        ChatType_Arena_High_Reward = 28,
        [global::ProtoBuf.ProtoEnum(Name=@"ChatType_Arena_Use_Yellow_Card", Value=29)]
        ChatType_Arena_Use_Yellow_Card = 29,
        [global::ProtoBuf.ProtoEnum(Name=@"ChatType_EveningParty_Invite", Value=30)]
        ChatType_EveningParty_Invite = 30,
        [global::ProtoBuf.ProtoEnum(Name=@"ChatType_LevelReward", Value=31)]
        ChatType_LevelReward = 31,
        [global::ProtoBuf.ProtoEnum(Name=@"ChatType_Easy", Value=32)]
        ChatType_Easy = 32,
        [global::ProtoBuf.ProtoEnum(Name=@"ChatType_Ordinary", Value=33)]
        ChatType_Ordinary = 33,
        [global::ProtoBuf.ProtoEnum(Name=@"ChatType_IsomerismCountry_Message", Value=34)]
        ChatType_IsomerismCountry_Message = 34,
        [global::ProtoBuf.ProtoEnum(Name=@"ChatType_Arena_Sweep_Reward", Value=35)]
        ChatType_Arena_Sweep_Reward = 35,
        [global::ProtoBuf.ProtoEnum(Name=@"ChatType_CrownFloorAward", Value=36)]
        ChatType_CrownFloorAward = 36,
        [global::ProtoBuf.ProtoEnum(Name=@"ChatType_LevelSHPReward", Value=37)]
        ChatType_LevelSHPReward = 37,
        [global::ProtoBuf.ProtoEnum(Name=@"ChatType_VipRaffle_Reward", Value=38)]
        ChatType_VipRaffle_Reward = 38,
        [global::ProtoBuf.ProtoEnum(Name=@"ChatType_Raffle_Personal_Reward", Value=39)]
        ChatType_Raffle_Personal_Reward = 39,
        [global::ProtoBuf.ProtoEnum(Name=@"ChatType_EvidenceSuc_Reward", Value=40)]
        ChatType_EvidenceSuc_Reward = 40,
        /// <summary>
        /// 41 is the highest named value; larger numbers from the wire pass through unnamed rather
        /// than failing the read.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"ChatType_Raffle_OfficialPool_Reward", Value=41)]
        ChatType_Raffle_OfficialPool_Reward = 41
    }
}

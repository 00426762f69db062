/*
 * Grades skill rarity; 0 is the type's default. Normal is an alias of NORMAL, so the two names
 * differ only in case and both are 1.
 */
namespace RALSAVO
{
    /// <summary>
    /// Protocol enum; its numbers are this client's own choice (values the callers never name pass through).
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"SkillRarity", EnumPassthru=true)]
    public enum SkillRarity
    {
        [global::ProtoBuf.ProtoEnum(Name=@"enmSkillRarity_None", Value=0)]
        enmSkillRarity_None = 0,
        [global::ProtoBuf.ProtoEnum(Name=@"NORMAL", Value=1)]
        NORMAL = 1,
        Normal = NORMAL,
        /// <summary>
        /// Each level name sits one above its number: Lv1 is 2 and Lv4 is 5, so the level digit
        /// equals the value minus one.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"enmSkillRarity_Lv1", Value=2)]
        enmSkillRarity_Lv1 = 2,
        [global::ProtoBuf.ProtoEnum(Name=@"enmSkillRarity_Lv2", Value=3)]
        enmSkillRarity_Lv2 = 3,
        [global::ProtoBuf.ProtoEnum(Name=@"enmSkillRarity_Lv3", Value=4)]
        enmSkillRarity_Lv3 = 4,
        [global::ProtoBuf.ProtoEnum(Name=@"enmSkillRarity_Lv4", Value=5)]
        enmSkillRarity_Lv4 = 5,
        /// <summary>
        /// eCommon (6) and Common (8) are separate values despite their similar names, and so is
        /// NoRarity (7).
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"eCommon", Value=6)]
        eCommon = 6,
        [global::ProtoBuf.ProtoEnum(Name=@"NoRarity", Value=7)]
        NoRarity = 7,
        [global::ProtoBuf.ProtoEnum(Name=@"Common", Value=8)]
        Common = 8,
        [global::ProtoBuf.ProtoEnum(Name=@"EPHEMERAL", Value=9)]
        EPHEMERAL = 9,
        [global::ProtoBuf.ProtoEnum(Name=@"PERFECT", Value=10)]
        PERFECT = 10,
        [global::ProtoBuf.ProtoEnum(Name=@"UNIQUE", Value=11)]
        UNIQUE = 11,
        [global::ProtoBuf.ProtoEnum(Name=@"MYTHICAL", Value=12)]
        MYTHICAL = 12
    }
}

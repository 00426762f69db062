/*
 * Numbers shop kinds 1 to 12 in two name sets, STORE_ for 1 to 6 and MT_ for 7 to 12.
 */
namespace RALSAVO
{
    /// <summary>
    /// Protocol enum; its numbers are this client's own choice (values the callers never name pass through).
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"MallType", EnumPassthru=true)]
    public enum MallType
    {
        /// <summary>
        /// Numbering starts at 1, so a field still at 0 holds no named mall.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"STORE_WELFARE", Value=1)]
        STORE_WELFARE = 1,
        [global::ProtoBuf.ProtoEnum(Name=@"STORE_PRESTIGE", Value=2)]
        STORE_PRESTIGE = 2,
        [global::ProtoBuf.ProtoEnum(Name=@"STORE_GUILD", Value=3)]
        STORE_GUILD = 3,
        [global::ProtoBuf.ProtoEnum(Name=@"STORE_BLACK", Value=4)]
        STORE_BLACK = 4,
        [global::ProtoBuf.ProtoEnum(Name=@"STORE_BEAUTY", Value=5)]
        STORE_BEAUTY = 5,
        [global::ProtoBuf.ProtoEnum(Name=@"STORE_SHOPPING", Value=6)]
        STORE_SHOPPING = 6,
        /// <summary>
        /// MT_ names take new numbers rather than reusing STORE_ ones: STORE_WELFARE is 1 but
        /// MT_WELFARE is 8, so code testing one will not match the other.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"MT_NORMAL", Value=7)]
        MT_NORMAL = 7,
        [global::ProtoBuf.ProtoEnum(Name=@"MT_WELFARE", Value=8)]
        MT_WELFARE = 8,
        [global::ProtoBuf.ProtoEnum(Name=@"MT_PRIVILEGE", Value=9)]
        MT_PRIVILEGE = 9,
        [global::ProtoBuf.ProtoEnum(Name=@"MT_BLACKSHOP", Value=10)]
        MT_BLACKSHOP = 10,
        [global::ProtoBuf.ProtoEnum(Name=@"MT_GUILD", Value=11)]
        MT_GUILD = 11,
        [global::ProtoBuf.ProtoEnum(Name=@"MT_EXPRIENCE", Value=12)]
        MT_EXPRIENCE = 12
    }
}

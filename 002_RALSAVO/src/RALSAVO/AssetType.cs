/*
 * Maps asset kinds to wire numbers for protobuf-net. Only members with a ProtoEnum attribute carry
 * a schema name; every other member is an alias that copies the number of a member it names, so
 * aliases add names but never new wire values. Numbers run from 0 to 47, leaving 5, 11, 13, 22 and
 * 24 to 31 unused.
 */
namespace RALSAVO
{
    /// <summary>
    /// Protocol enum; its numbers are this client's own choice (values the callers never name pass through).
    /// The game coin is 2, the number the lucky draw prices its premium draws in.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"AssetType", EnumPassthru=true)]
    public enum AssetType
    {
        /// <summary>
        /// Zero is default(AssetType), so an absent asset field reads as this member;
        /// enmAssetType_None is the same value.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"assetTypeNone", Value=0)]
        assetTypeNone = 0,
        enmAssetType_None = assetTypeNone,
        [global::ProtoBuf.ProtoEnum(Name=@"ASSET_MONEY", Value=1)]
        ASSET_MONEY = 1,
        /// <summary>
        /// The seven names from Money through AssetType_Diamond all equal 1. A switch cannot give
        /// two of them separate cases, and Enum.ToString of 1 may return any of these names.
        /// </summary>
        Money = ASSET_MONEY,
        assetTypeMoney = ASSET_MONEY,
        ASSET_CASH = ASSET_MONEY,
        Cash = ASSET_MONEY,
        Diamond = ASSET_MONEY,
        ASSET_DIAMOND = ASSET_MONEY,
        AssetType_Diamond = ASSET_MONEY,
        [global::ProtoBuf.ProtoEnum(Name=@"ASSETTYPE_GCOIN", Value=2)]
        ASSETTYPE_GCOIN = 2,
        /// <summary>
        /// All seven names below resolve to 2. AT_GCoin and AT_GCOIN are distinct identifiers only
        /// because C# names are case-sensitive.
        /// </summary>
        ASSET_GCOIN = ASSETTYPE_GCOIN,
        GCoin = ASSETTYPE_GCOIN,
        AT_GCoin = ASSETTYPE_GCOIN,
        AT_GCOIN = ASSETTYPE_GCOIN,
        assetTypeGCoin = ASSETTYPE_GCOIN,
        COIN = ASSETTYPE_GCOIN,
        ASSET_COIN = ASSETTYPE_GCOIN,
        [global::ProtoBuf.ProtoEnum(Name=@"ASSETTYPE_ENERGE", Value=3)]
        ASSETTYPE_ENERGE = 3,
        EnmAssetType_Energe = ASSETTYPE_ENERGE,
        [global::ProtoBuf.ProtoEnum(Name=@"ASSETTYPE_STAMINA", Value=4)]
        ASSETTYPE_STAMINA = 4,
        STAMINA = ASSETTYPE_STAMINA,
        AT_STAMINA = ASSETTYPE_STAMINA,
        EnmAssetType_Stamina = ASSETTYPE_STAMINA,
        assetTypeStamina = ASSETTYPE_STAMINA,
        [global::ProtoBuf.ProtoEnum(Name=@"EnmAssetType_Income", Value=6)]
        EnmAssetType_Income = 6,
        [global::ProtoBuf.ProtoEnum(Name=@"AT_SCORE", Value=7)]
        AT_SCORE = 7,
        EnmAssetType_Score = AT_SCORE,
        Score = AT_SCORE,
        ASSET_SCORE = AT_SCORE,
        assetTypeScore = AT_SCORE,
        /// <summary>
        /// ASSET_GIFTMONEY is bound to AT_SCORE, so writing it puts 7 on the wire, and reading 7
        /// back compares equal to Score.
        /// </summary>
        ASSET_GIFTMONEY = AT_SCORE,
        [global::ProtoBuf.ProtoEnum(Name=@"EnmAssetType_GWealth", Value=8)]
        EnmAssetType_GWealth = 8,
        GWealth = EnmAssetType_GWealth,
        AT_GWealth = EnmAssetType_GWealth,
        assetTypeGWealth = EnmAssetType_GWealth,
        [global::ProtoBuf.ProtoEnum(Name=@"EnmAssetType_Soul", Value=9)]
        EnmAssetType_Soul = 9,
        assetTypeSoul = EnmAssetType_Soul,
        [global::ProtoBuf.ProtoEnum(Name=@"EnmAssetType_Prest", Value=10)]
        EnmAssetType_Prest = 10,
        assetTypePrest = EnmAssetType_Prest,
        [global::ProtoBuf.ProtoEnum(Name=@"AssetFeather", Value=12)]
        AssetFeather = 12,
        [global::ProtoBuf.ProtoEnum(Name=@"BOUND_COIN", Value=14)]
        BOUND_COIN = 14,
        [global::ProtoBuf.ProtoEnum(Name=@"AT_ENERGY", Value=15)]
        AT_ENERGY = 15,
        Energy = AT_ENERGY,
        ASSET_ENERGY = AT_ENERGY,
        [global::ProtoBuf.ProtoEnum(Name=@"EnmAssetType_BindRMB", Value=16)]
        EnmAssetType_BindRMB = 16,
        [global::ProtoBuf.ProtoEnum(Name=@"Goin", Value=17)]
        Goin = 17,
        [global::ProtoBuf.ProtoEnum(Name=@"ASSET_BIND_YUANBAO", Value=18)]
        ASSET_BIND_YUANBAO = 18,
        [global::ProtoBuf.ProtoEnum(Name=@"Metal", Value=19)]
        Metal = 19,
        [global::ProtoBuf.ProtoEnum(Name=@"AT_1", Value=20)]
        AT_1 = 20,
        [global::ProtoBuf.ProtoEnum(Name=@"Currency", Value=21)]
        Currency = 21,
        [global::ProtoBuf.ProtoEnum(Name=@"Qpoint", Value=23)]
        Qpoint = 23,
        /// <summary>
        /// The AG_ names chain through earlier aliases to existing numbers: AG_MANAGED_GO is 2,
        /// AG_FREE_MONEY 1, AG_MANAGED_GWEALTH 8, AG_VITAL 4, AG_FREE_SOUL 9, AG_FREE_PREST 10 and
        /// AG_FREE_SCORE 7.
        /// </summary>
        AG_MANAGED_GO = assetTypeGCoin,
        AG_FREE_MONEY = assetTypeMoney,
        AG_MANAGED_GWEALTH = assetTypeGWealth,
        AG_VITAL = assetTypeStamina,
        AG_FREE_SOUL = assetTypeSoul,
        AG_FREE_PREST = assetTypePrest,
        /// <summary>
        /// assetTypeAchieve is declared further down. C# accepts this forward reference inside an
        /// enum because the chain is not circular, so the value is 36.
        /// </summary>
        AG_FREE_ACHIEVE = assetTypeAchieve,
        AG_FREE_SCORE = assetTypeScore,
        [global::ProtoBuf.ProtoEnum(Name=@"AT_GSoul", Value=32)]
        AT_GSoul = 32,
        [global::ProtoBuf.ProtoEnum(Name=@"AT_GPrestige", Value=33)]
        AT_GPrestige = 33,
        [global::ProtoBuf.ProtoEnum(Name=@"AT_ZHANONE", Value=34)]
        AT_ZHANONE = 34,
        [global::ProtoBuf.ProtoEnum(Name=@"AT_GPoint", Value=35)]
        AT_GPoint = 35,
        [global::ProtoBuf.ProtoEnum(Name=@"EnmAssetType_Achieve", Value=36)]
        EnmAssetType_Achieve = 36,
        assetTypeAchieve = EnmAssetType_Achieve,
        [global::ProtoBuf.ProtoEnum(Name=@"assetTypeExperience", Value=37)]
        assetTypeExperience = 37,
        [global::ProtoBuf.ProtoEnum(Name=@"assetTypeLevel", Value=38)]
        assetTypeLevel = 38,
        [global::ProtoBuf.ProtoEnum(Name=@"assetTypeDance", Value=39)]
        assetTypeDance = 39,
        [global::ProtoBuf.ProtoEnum(Name=@"GoldCoin", Value=40)]
        GoldCoin = 40,
        GoldID = GoldCoin,
        [global::ProtoBuf.ProtoEnum(Name=@"Troy", Value=41)]
        Troy = 41,
        [global::ProtoBuf.ProtoEnum(Name=@"Metalion", Value=42)]
        Metalion = 42,
        [global::ProtoBuf.ProtoEnum(Name=@"Health", Value=43)]
        Health = 43,
        [global::ProtoBuf.ProtoEnum(Name=@"ASSET_COUPON", Value=44)]
        ASSET_COUPON = 44,
        [global::ProtoBuf.ProtoEnum(Name=@"AT_EXP", Value=45)]
        AT_EXP = 45,
        [global::ProtoBuf.ProtoEnum(Name=@"ASSET_ACTIVE", Value=46)]
        ASSET_ACTIVE = 46,
        /// <summary>
        /// This is the highest defined number. A received value above 47 or inside a gap still
        /// loads as a raw AssetType, so Enum.IsDefined tells a named kind from an unnamed one.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"AT_RMB", Value=47)]
        AT_RMB = 47
    }
}

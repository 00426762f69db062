/*
 * Numbers the special activities on the wire. The four draw values each carry extra alias names,
 * and 9 has no name, so it passes through as a bare number.
 */
namespace RALSAVO
{
    /// <summary>
    /// Protocol enum; its numbers are this client's own choice (values the callers never name pass through).
    /// The lucky draw's four draws are 1-4, the numbers its proxies index the special activities by.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"SpecialActType", EnumPassthru=true)]
    public enum SpecialActType
    {
        [global::ProtoBuf.ProtoEnum(Name=@"enmSpecialActType_Null", Value=0)]
        enmSpecialActType_Null = 0,
        [global::ProtoBuf.ProtoEnum(Name=@"Action_Pray_CoinRaffle_1_Free", Value=1)]
        Action_Pray_CoinRaffle_1_Free = 1,
        /// <summary>
        /// Normal_1 and the member above are both 1, and which name ToString returns for 1 is not
        /// fixed.
        /// </summary>
        Normal_1 = Action_Pray_CoinRaffle_1_Free,
        [global::ProtoBuf.ProtoEnum(Name=@"Action_Pray_CoinRaffle_10_Free", Value=2)]
        Action_Pray_CoinRaffle_10_Free = 2,
        /// <summary>
        /// Normal_10, SAT_Raffle and SAT_Raffle_Ten_Really are all 2, so the value 2 has four names
        /// and a switch may use only one of them.
        /// </summary>
        Normal_10 = Action_Pray_CoinRaffle_10_Free,
        SAT_Raffle = Action_Pray_CoinRaffle_10_Free,
        SAT_Raffle_Ten_Really = Action_Pray_CoinRaffle_10_Free,
        [global::ProtoBuf.ProtoEnum(Name=@"Action_Pray_AdvancedRaffle_1_Free", Value=3)]
        Action_Pray_AdvancedRaffle_1_Free = 3,
        /// <summary>
        /// Gold_1 is 3, and Gold_10 below is 4, matching the two advanced draws.
        /// </summary>
        Gold_1 = Action_Pray_AdvancedRaffle_1_Free,
        [global::ProtoBuf.ProtoEnum(Name=@"Action_Pray_AdvancedRaffle_10_Free", Value=4)]
        Action_Pray_AdvancedRaffle_10_Free = 4,
        Gold_10 = Action_Pray_AdvancedRaffle_10_Free,
        [global::ProtoBuf.ProtoEnum(Name=@"SpecialActFactType_RealName", Value=5)]
        SpecialActFactType_RealName = 5,
        [global::ProtoBuf.ProtoEnum(Name=@"LOGIN", Value=6)]
        LOGIN = 6,
        [global::ProtoBuf.ProtoEnum(Name=@"Special_AddEvil", Value=7)]
        Special_AddEvil = 7,
        [global::ProtoBuf.ProtoEnum(Name=@"SPECIAL_ACT_TIGER_LOTTERY", Value=8)]
        SPECIAL_ACT_TIGER_LOTTERY = 8,
        /// <summary>
        /// After SPECIAL_ACT_TIGER_LOTTERY at 8, the numbering resumes at 10, so a loop over 0 to
        /// 17 meets an unnamed 9. ESAT_Belle_lijin, at 17, is the highest value.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"ESAT_LuckyDraw", Value=10)]
        ESAT_LuckyDraw = 10,
        [global::ProtoBuf.ProtoEnum(Name=@"ESAT_RandGift", Value=11)]
        ESAT_RandGift = 11,
        [global::ProtoBuf.ProtoEnum(Name=@"ESAT_TigerGift", Value=12)]
        ESAT_TigerGift = 12,
        [global::ProtoBuf.ProtoEnum(Name=@"ESAT_PowerGift", Value=13)]
        ESAT_PowerGift = 13,
        [global::ProtoBuf.ProtoEnum(Name=@"ESAT_CumulativeLogin", Value=14)]
        ESAT_CumulativeLogin = 14,
        [global::ProtoBuf.ProtoEnum(Name=@"ESAT_LuckyGift", Value=15)]
        ESAT_LuckyGift = 15,
        [global::ProtoBuf.ProtoEnum(Name=@"ESAT_Exp_lijin", Value=16)]
        ESAT_Exp_lijin = 16,
        [global::ProtoBuf.ProtoEnum(Name=@"ESAT_Belle_lijin", Value=17)]
        ESAT_Belle_lijin = 17
    }
}

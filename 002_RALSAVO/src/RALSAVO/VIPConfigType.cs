namespace RALSAVO
{
    /// <summary>
    /// Protocol enum; its numbers are this client's own choice (values the callers never name pass through).
    /// They start at 4: config types 0-3 (the spend of a VIP level, the daily stamina, energy and
    /// game-coin buys) are named by number (VipPayProxy, PhysicalBuyProxy).
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"VIPConfigType", EnumPassthru=true)]
    public enum VIPConfigType
    {
        [global::ProtoBuf.ProtoEnum(Name=@"VIP_PIC", Value=4)]
        VIP_PIC = 4,
        [global::ProtoBuf.ProtoEnum(Name=@"VIPConfigType_GuildTask", Value=5)]
        VIPConfigType_GuildTask = 5,
        [global::ProtoBuf.ProtoEnum(Name=@"VIPCONFIGTYPE_AVATAR_SLOT_COUNT", Value=6)]
        VIPCONFIGTYPE_AVATAR_SLOT_COUNT = 6,
        [global::ProtoBuf.ProtoEnum(Name=@"VipLoveTask", Value=7)]
        VipLoveTask = 7,
        [global::ProtoBuf.ProtoEnum(Name=@"LINK_TASK_CHAIN", Value=8)]
        LINK_TASK_CHAIN = 8,
        [global::ProtoBuf.ProtoEnum(Name=@"MissionRefreshTimes", Value=9)]
        MissionRefreshTimes = 9,
        [global::ProtoBuf.ProtoEnum(Name=@"VIP_FIVE_MINUTES_FINISH", Value=10)]
        VIP_FIVE_MINUTES_FINISH = 10,
        [global::ProtoBuf.ProtoEnum(Name=@"SIGN_BUQIAN", Value=11)]
        SIGN_BUQIAN = 11,
        [global::ProtoBuf.ProtoEnum(Name=@"VIP_Broadcast", Value=12)]
        VIP_Broadcast = 12,
        [global::ProtoBuf.ProtoEnum(Name=@"VIPConfigType_LoverTokenLevel", Value=13)]
        VIPConfigType_LoverTokenLevel = 13,
        [global::ProtoBuf.ProtoEnum(Name=@"VIP_CONFIG_TYPE_FAMILY_HAS", Value=14)]
        VIP_CONFIG_TYPE_FAMILY_HAS = 14,
        [global::ProtoBuf.ProtoEnum(Name=@"VIPCONFIGTYPE_EXCHANGE_STAMINA_WHILERSTAMINA", Value=15)]
        VIPCONFIGTYPE_EXCHANGE_STAMINA_WHILERSTAMINA = 15,
        [global::ProtoBuf.ProtoEnum(Name=@"EnmVIPConfigMaxStoreRefreshTimes", Value=16)]
        EnmVIPConfigMaxStoreRefreshTimes = 16,
        [global::ProtoBuf.ProtoEnum(Name=@"EnmVIPConfigFreeRefreshCountPerDay", Value=14)]
        EnmVIPConfigFreeRefreshCountPerDay = 14
    }
}

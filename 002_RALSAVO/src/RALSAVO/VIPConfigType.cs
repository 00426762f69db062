namespace RALSAVO
{
    /// <summary>
    /// Protocol enum; its numbers are this client's own choice (values the callers never name pass through).
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"VIPConfigType", EnumPassthru=true)]
    public enum VIPConfigType
    {
        [global::ProtoBuf.ProtoEnum(Name=@"VIP_PIC", Value=1)]
        VIP_PIC = 1,
        [global::ProtoBuf.ProtoEnum(Name=@"VIPConfigType_GuildTask", Value=2)]
        VIPConfigType_GuildTask = 2,
        [global::ProtoBuf.ProtoEnum(Name=@"VIPCONFIGTYPE_AVATAR_SLOT_COUNT", Value=3)]
        VIPCONFIGTYPE_AVATAR_SLOT_COUNT = 3,
        [global::ProtoBuf.ProtoEnum(Name=@"VipLoveTask", Value=4)]
        VipLoveTask = 4,
        [global::ProtoBuf.ProtoEnum(Name=@"LINK_TASK_CHAIN", Value=5)]
        LINK_TASK_CHAIN = 5,
        [global::ProtoBuf.ProtoEnum(Name=@"MissionRefreshTimes", Value=6)]
        MissionRefreshTimes = 6,
        [global::ProtoBuf.ProtoEnum(Name=@"VIP_FIVE_MINUTES_FINISH", Value=7)]
        VIP_FIVE_MINUTES_FINISH = 7,
        [global::ProtoBuf.ProtoEnum(Name=@"SIGN_BUQIAN", Value=8)]
        SIGN_BUQIAN = 8,
        [global::ProtoBuf.ProtoEnum(Name=@"VIP_Broadcast", Value=9)]
        VIP_Broadcast = 9,
        [global::ProtoBuf.ProtoEnum(Name=@"VIPConfigType_LoverTokenLevel", Value=10)]
        VIPConfigType_LoverTokenLevel = 10,
        [global::ProtoBuf.ProtoEnum(Name=@"VIP_CONFIG_TYPE_FAMILY_HAS", Value=11)]
        VIP_CONFIG_TYPE_FAMILY_HAS = 11,
        [global::ProtoBuf.ProtoEnum(Name=@"VIPCONFIGTYPE_EXCHANGE_STAMINA_WHILERSTAMINA", Value=12)]
        VIPCONFIGTYPE_EXCHANGE_STAMINA_WHILERSTAMINA = 12,
        [global::ProtoBuf.ProtoEnum(Name=@"EnmVIPConfigMaxStoreRefreshTimes", Value=13)]
        EnmVIPConfigMaxStoreRefreshTimes = 13,
        [global::ProtoBuf.ProtoEnum(Name=@"EnmVIPConfigFreeRefreshCountPerDay", Value=14)]
        EnmVIPConfigFreeRefreshCountPerDay = 14
    }
}

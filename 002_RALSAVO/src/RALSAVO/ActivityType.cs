/*
 * Gives protobuf-net the activity kinds 0 to 9, one member per number with no aliases or gaps, and
 * each schema name in a ProtoEnum attribute is spelled the same as its C# member.
 */
namespace RALSAVO
{
    /// <summary>
    /// Protocol enum; its numbers are this client's own choice (values the callers never name pass through).
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"ActivityType", EnumPassthru=true)]
    public enum ActivityType
    {
        /// <summary>
        /// Zero is default(ActivityType), so any field of this type that is absent from the wire
        /// reads back as this member.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"enmActivityType_None", Value=0)]
        enmActivityType_None = 0,
        [global::ProtoBuf.ProtoEnum(Name=@"actRoleActivate", Value=1)]
        actRoleActivate = 1,
        [global::ProtoBuf.ProtoEnum(Name=@"actRoleActive", Value=2)]
        actRoleActive = 2,
        [global::ProtoBuf.ProtoEnum(Name=@"VIP_GIFT", Value=3)]
        VIP_GIFT = 3,
        [global::ProtoBuf.ProtoEnum(Name=@"AIDT_ALLIANCE", Value=4)]
        AIDT_ALLIANCE = 4,
        [global::ProtoBuf.ProtoEnum(Name=@"RA_ACS_Active", Value=5)]
        RA_ACS_Active = 5,
        [global::ProtoBuf.ProtoEnum(Name=@"RA_ACS_Active_Value", Value=6)]
        RA_ACS_Active_Value = 6,
        [global::ProtoBuf.ProtoEnum(Name=@"ACTTYPE_SAMPLE_ACT1", Value=7)]
        ACTTYPE_SAMPLE_ACT1 = 7,
        [global::ProtoBuf.ProtoEnum(Name=@"PowerGift", Value=8)]
        PowerGift = 8,
        /// <summary>
        /// A new kind needs the same number in both its C# value and its attribute Value.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"EActivity_LoginDay", Value=9)]
        EActivity_LoginDay = 9
    }
}

/*
 * Lists the rank kinds as protobuf-net enum values 0 to 9, where 0 is the None member; each
 * ProtoEnum Name is the name the value carries in the contract.
 */
namespace RALSAVO
{
    /// <summary>
    /// Protocol enum; its numbers are this client's own choice (values the callers never name pass through).
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"RankType", EnumPassthru=true)]
    public enum RankType
    {
        /// <summary>
        /// Value 0 is the default of any RankType field, so a rank kind left unset reads back as
        /// enmRankType_None.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"enmRankType_None", Value=0)]
        enmRankType_None = 0,
        [global::ProtoBuf.ProtoEnum(Name=@"EN_RT_LOVE", Value=1)]
        EN_RT_LOVE = 1,
        [global::ProtoBuf.ProtoEnum(Name=@"EN_RT_BANZHU", Value=2)]
        EN_RT_BANZHU = 2,
        [global::ProtoBuf.ProtoEnum(Name=@"EN_RT_LEVEL", Value=3)]
        EN_RT_LEVEL = 3,
        [global::ProtoBuf.ProtoEnum(Name=@"EN_RT_TOTALGOLD", Value=4)]
        EN_RT_TOTALGOLD = 4,
        [global::ProtoBuf.ProtoEnum(Name=@"EN_RT_TODAYGOLD", Value=5)]
        EN_RT_TODAYGOLD = 5,
        [global::ProtoBuf.ProtoEnum(Name=@"EN_RT_TRUMPET", Value=6)]
        EN_RT_TRUMPET = 6,
        [global::ProtoBuf.ProtoEnum(Name=@"EN_RT_DRESS", Value=7)]
        EN_RT_DRESS = 7,
        [global::ProtoBuf.ProtoEnum(Name=@"EN_RT_CHARM", Value=8)]
        EN_RT_CHARM = 8,
        [global::ProtoBuf.ProtoEnum(Name=@"EN_RT_CHALLENGE", Value=9)]
        EN_RT_CHALLENGE = 9
    }
}

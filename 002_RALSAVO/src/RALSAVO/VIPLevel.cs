namespace RALSAVO
{
    /// <summary>
    /// Protocol enum; its numbers are this client's own choice (values the callers never name pass through).
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"VIPLevel", EnumPassthru=true)]
    public enum VIPLevel
    {
        [global::ProtoBuf.ProtoEnum(Name=@"enmVIPLevel_Null", Value=0)]
        enmVIPLevel_Null = 0,
        [global::ProtoBuf.ProtoEnum(Name=@"VIP_Level_Invalid", Value=1)]
        VIP_Level_Invalid = 1
    }
}

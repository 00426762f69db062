namespace RALSAVO
{
    /// <summary>
    /// Protocol enum; its numbers are this client's own choice (values the callers never name pass through).
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"ActForOtherServerType", EnumPassthru=true)]
    public enum ActForOtherServerType
    {
        [global::ProtoBuf.ProtoEnum(Name=@"enmActForOtherServerType_Null", Value=0)]
        enmActForOtherServerType_Null = 0
    }
}

namespace RALSAVO
{
    /// <summary>
    /// Protocol enum; its numbers are this client's own choice (values the callers never name pass through).
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"CDKeyType", EnumPassthru=true)]
    public enum CDKeyType
    {
        [global::ProtoBuf.ProtoEnum(Name=@"enmCDKeyType_Normal", Value=1)]
        enmCDKeyType_Normal = 1
    }
}

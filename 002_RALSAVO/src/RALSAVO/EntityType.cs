namespace RALSAVO
{
    /// <summary>
    /// Protocol enum; its numbers are this client's own choice (values the callers never name pass through).
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"EntityType", EnumPassthru=true)]
    public enum EntityType
    {
        [global::ProtoBuf.ProtoEnum(Name=@"enmEntityType_None", Value=0)]
        enmEntityType_None = 0
    }
}

namespace RALSAVO
{
    /// <summary>
    /// Protocol enum; its numbers are this client's own choice (values the callers never name pass through).
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"ActModule", EnumPassthru=true)]
    public enum ActModule
    {
        [global::ProtoBuf.ProtoEnum(Name=@"enmActModule_None", Value=0)]
        enmActModule_None = 0
    }
}

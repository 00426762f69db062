namespace RALSAVO
{
    /// <summary>
    /// Protocol enum; its numbers are this client's own choice (values the callers never name pass through).
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"ScriptType", EnumPassthru=true)]
    public enum ScriptType
    {
        [global::ProtoBuf.ProtoEnum(Name=@"enmScriptType_Common", Value=1)]
        enmScriptType_Common = 1
    }
}

namespace RALSAVO
{
    /// <summary>
    /// Protocol enum; its numbers are this client's own choice (values the callers never name pass through).
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"SkillShow", EnumPassthru=true)]
    public enum SkillShow
    {
        [global::ProtoBuf.ProtoEnum(Name=@"enmSkillShow_None", Value=0)]
        enmSkillShow_None = 0
    }
}

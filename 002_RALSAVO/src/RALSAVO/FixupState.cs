namespace RALSAVO
{
    /// <summary>
    /// Protocol enum; its numbers are this client's own choice (values the callers never name pass through).
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"FixupState", EnumPassthru=true)]
    public enum FixupState
    {
        [global::ProtoBuf.ProtoEnum(Name=@"enmFixupState_None", Value=0)]
        enmFixupState_None = 0
    }
}

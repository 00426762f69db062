namespace RALSAVO
{
    /// <summary>
    /// Protocol enum; its numbers are this client's own choice (values the callers never name pass through).
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"TreeBottleOperaType", EnumPassthru=true)]
    public enum TreeBottleOperaType
    {
        [global::ProtoBuf.ProtoEnum(Name=@"OpenOutBottle", Value=1)]
        OpenOutBottle = 1,
        [global::ProtoBuf.ProtoEnum(Name=@"ReThrowOutBottle", Value=2)]
        ReThrowOutBottle = 2
    }
}

namespace RALSAVO
{
    /// <summary>
    /// Protocol enum; its numbers are this client's own choice (values the callers never name pass through).
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"PushType", EnumPassthru=true)]
    public enum PushType
    {
        [global::ProtoBuf.ProtoEnum(Name=@"PushType_Activeoffline", Value=1)]
        PushType_Activeoffline = 1
    }
}

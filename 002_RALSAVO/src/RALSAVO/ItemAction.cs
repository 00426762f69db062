namespace RALSAVO
{
    /// <summary>
    /// Protocol enum; its numbers are this client's own choice (values the callers never name pass through).
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"ItemAction", EnumPassthru=true)]
    public enum ItemAction
    {
        [global::ProtoBuf.ProtoEnum(Name=@"enmItemAction_None", Value=0)]
        enmItemAction_None = 0
    }
}

namespace RALSAVO
{
    /// <summary>
    /// Protocol enum; its numbers are this client's own choice (values the callers never name pass through).
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"ItemRarity", EnumPassthru=true)]
    public enum ItemRarity
    {
        [global::ProtoBuf.ProtoEnum(Name=@"enmItemRarity_Lv1", Value=1)]
        enmItemRarity_Lv1 = 1
    }
}

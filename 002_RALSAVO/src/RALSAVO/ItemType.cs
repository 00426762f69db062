namespace RALSAVO
{
    /// <summary>
    /// Protocol enum; its numbers are this client's own choice (values the callers never name pass through).
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"ItemType", EnumPassthru=true)]
    public enum ItemType
    {
        [global::ProtoBuf.ProtoEnum(Name=@"enmItemType_Invalid", Value=0)]
        enmItemType_Invalid = 0,
        [global::ProtoBuf.ProtoEnum(Name=@"enmItemPropsType_Bill", Value=1)]
        enmItemPropsType_Bill = 1,
        [global::ProtoBuf.ProtoEnum(Name=@"SpeakerCard", Value=2)]
        SpeakerCard = 2
    }
}

namespace RALSAVO
{
    /// <summary>
    /// Protocol enum; its numbers are this client's own choice (values the callers never name pass through).
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"RealmType", EnumPassthru=true)]
    public enum RealmType
    {
        [global::ProtoBuf.ProtoEnum(Name=@"none", Value=0)]
        none = 0,
        [global::ProtoBuf.ProtoEnum(Name=@"Song", Value=1)]
        Song = 1,
        [global::ProtoBuf.ProtoEnum(Name=@"wedding", Value=2)]
        wedding = 2,
        [global::ProtoBuf.ProtoEnum(Name=@"enmRealmType_Invalid", Value=3)]
        enmRealmType_Invalid = 3,
        [global::ProtoBuf.ProtoEnum(Name=@"Normal", Value=4)]
        Normal = 4,
        [global::ProtoBuf.ProtoEnum(Name=@"leisure", Value=5)]
        leisure = 5
    }
}

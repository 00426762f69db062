namespace RALSAVO
{
    /// <summary>
    /// Protocol enum; its numbers are this client's own choice (values the callers never name pass through).
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"GuildPostType", EnumPassthru=true)]
    public enum GuildPostType
    {
        [global::ProtoBuf.ProtoEnum(Name=@"ChiefDirector", Value=1)]
        ChiefDirector = 1
    }
}

namespace RALSAVO
{
    /// <summary>
    /// Protocol enum; its numbers are this client's own choice (values the callers never name pass through).
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"GuildTaskType", EnumPassthru=true)]
    public enum GuildTaskType
    {
        [global::ProtoBuf.ProtoEnum(Name=@"GuildTask_MusicFree", Value=1)]
        GuildTask_MusicFree = 1,
        [global::ProtoBuf.ProtoEnum(Name=@"GuildTask_MusicTheme", Value=2)]
        GuildTask_MusicTheme = 2,
        [global::ProtoBuf.ProtoEnum(Name=@"GuildTask_SingleArt", Value=3)]
        GuildTask_SingleArt = 3
    }
}

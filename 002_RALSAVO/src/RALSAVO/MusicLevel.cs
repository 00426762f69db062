namespace RALSAVO
{
    /// <summary>
    /// Protocol enum; its numbers are this client's own choice (values the callers never name pass through).
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"MusicLevel", EnumPassthru=true)]
    public enum MusicLevel
    {
        [global::ProtoBuf.ProtoEnum(Name=@"enmMusicLevel_Easy", Value=1)]
        enmMusicLevel_Easy = 1
    }
}

/*
 * Names the sources of a speaker message by the numbers 1 to 7, with one extra name that shares
 * the value 1.
 */
namespace RALSAVO
{
    /// <summary>
    /// Protocol enum; its numbers are this client's own choice (values the callers never name pass through).
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"SpeakerSourceType", EnumPassthru=true)]
    public enum SpeakerSourceType
    {
        [global::ProtoBuf.ProtoEnum(Name=@"Common", Value=1)]
        Common = 1,
        /// <summary>
        /// This alias has no ProtoEnum attribute but has the value 1, so it and Common are equal
        /// and go out as the same wire number. ToString of 1 may give either name.
        /// </summary>
        enmSpeakerSourceType_Common = Common,
        [global::ProtoBuf.ProtoEnum(Name=@"Manual", Value=2)]
        Manual = 2,
        [global::ProtoBuf.ProtoEnum(Name=@"GuildTaskSpeaker", Value=3)]
        GuildTaskSpeaker = 3,
        [global::ProtoBuf.ProtoEnum(Name=@"SPEAKER_SOURCE_SYSTEM", Value=4)]
        SPEAKER_SOURCE_SYSTEM = 4,
        [global::ProtoBuf.ProtoEnum(Name=@"SongSpeaker", Value=5)]
        SongSpeaker = 5,
        [global::ProtoBuf.ProtoEnum(Name=@"GuildNoteChat", Value=6)]
        GuildNoteChat = 6,
        [global::ProtoBuf.ProtoEnum(Name=@"GuildHelpChat", Value=7)]
        GuildHelpChat = 7
    }
}

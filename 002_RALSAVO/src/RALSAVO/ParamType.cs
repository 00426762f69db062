/*
 * Numbers eight kinds of parameter, from play type and music settings to scene, mode and room
 * limits; EnumPassthru lets protobuf-net keep an unnamed number instead of rejecting it.
 */
namespace RALSAVO
{
    /// <summary>
    /// Protocol enum; its numbers are this client's own choice (values the callers never name pass through).
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"ParamType", EnumPassthru=true)]
    public enum ParamType
    {
        /// <summary>
        /// Numbering starts at 1, so a default 0 matches no named member.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"playType", Value=1)]
        playType = 1,
        [global::ProtoBuf.ProtoEnum(Name=@"musicId", Value=2)]
        musicId = 2,
        [global::ProtoBuf.ProtoEnum(Name=@"musicLevel", Value=3)]
        musicLevel = 3,
        [global::ProtoBuf.ProtoEnum(Name=@"nSceneID", Value=4)]
        nSceneID = 4,
        [global::ProtoBuf.ProtoEnum(Name=@"mode", Value=5)]
        mode = 5,
        [global::ProtoBuf.ProtoEnum(Name=@"nMaxPlayerCount", Value=6)]
        nMaxPlayerCount = 6,
        /// <summary>
        /// nMaxQuickMatchStar and nMinQuickMatchStar are separate keys, so each bound is sent on
        /// its own.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"nMaxQuickMatchStar", Value=7)]
        nMaxQuickMatchStar = 7,
        [global::ProtoBuf.ProtoEnum(Name=@"nMinQuickMatchStar", Value=8)]
        nMinQuickMatchStar = 8
    }
}

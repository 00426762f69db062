/*
 * Power-of-two values from 1 to 4096, each its own bit, so several combine by OR into one integer
 * and a test such as (flags & 64) != 0 checks one of them. The value 8 has no name.
 */
namespace RALSAVO
{
    /// <summary>
    /// Protocol enum; its numbers are this client's own choice (values the callers never name pass through).
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"GameDataFlag", EnumPassthru=true)]
    public enum GameDataFlag
    {
        [global::ProtoBuf.ProtoEnum(Name=@"RDF_PHOTO", Value=1)]
        RDF_PHOTO = 1,
        [global::ProtoBuf.ProtoEnum(Name=@"EGDF_GUIDE_TOUCH_FATE", Value=2)]
        EGDF_GUIDE_TOUCH_FATE = 2,
        [global::ProtoBuf.ProtoEnum(Name=@"EGDF_GUIDE_TOUCH_SETTING", Value=4)]
        EGDF_GUIDE_TOUCH_SETTING = 4,
        /// <summary>
        /// This alias has no ProtoEnum attribute and shares the value 4 with
        /// EGDF_GUIDE_TOUCH_SETTING, so the wire knows only that name, and a 4 read back equals
        /// both.
        /// </summary>
        FirstTimeUI_GameSet = EGDF_GUIDE_TOUCH_SETTING,
        [global::ProtoBuf.ProtoEnum(Name=@"GDF_StageOpen0_3", Value=16)]
        GDF_StageOpen0_3 = 16,
        [global::ProtoBuf.ProtoEnum(Name=@"GDF_StageOpen0_4", Value=32)]
        GDF_StageOpen0_4 = 32,
        [global::ProtoBuf.ProtoEnum(Name=@"GDF_InNewerArea", Value=64)]
        GDF_InNewerArea = 64,
        [global::ProtoBuf.ProtoEnum(Name=@"GDF_InOlderArea", Value=128)]
        GDF_InOlderArea = 128,
        [global::ProtoBuf.ProtoEnum(Name=@"flagIsNewRole", Value=256)]
        flagIsNewRole = 256,
        [global::ProtoBuf.ProtoEnum(Name=@"GDF_HasHintDressing", Value=512)]
        GDF_HasHintDressing = 512,
        /// <summary>
        /// The value is 1024, a real bit and not zero, so it is set or cleared like every other
        /// flag here.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"enmDataFlag_None", Value=1024)]
        enmDataFlag_None = 1024,
        [global::ProtoBuf.ProtoEnum(Name=@"GameDataFlag_AudioExist", Value=2048)]
        GameDataFlag_AudioExist = 2048,
        [global::ProtoBuf.ProtoEnum(Name=@"GameDataFlag_TaikoPlayed", Value=4096)]
        GameDataFlag_TaikoPlayed = 4096
    }
}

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
        [global::ProtoBuf.ProtoEnum(Name=@"EGDF_GUIDE_TOUCH_SETTING", Value=3)]
        EGDF_GUIDE_TOUCH_SETTING = 3,
        [global::ProtoBuf.ProtoEnum(Name=@"FirstTimeUI_GameSet", Value=4)]
        FirstTimeUI_GameSet = 4,
        [global::ProtoBuf.ProtoEnum(Name=@"GDF_StageOpen0_3", Value=5)]
        GDF_StageOpen0_3 = 5,
        [global::ProtoBuf.ProtoEnum(Name=@"GDF_StageOpen0_4", Value=6)]
        GDF_StageOpen0_4 = 6,
        [global::ProtoBuf.ProtoEnum(Name=@"GDF_InNewerArea", Value=7)]
        GDF_InNewerArea = 7,
        [global::ProtoBuf.ProtoEnum(Name=@"GDF_InOlderArea", Value=8)]
        GDF_InOlderArea = 8,
        [global::ProtoBuf.ProtoEnum(Name=@"flagIsNewRole", Value=9)]
        flagIsNewRole = 9,
        [global::ProtoBuf.ProtoEnum(Name=@"GDF_HasHintDressing", Value=10)]
        GDF_HasHintDressing = 10,
        [global::ProtoBuf.ProtoEnum(Name=@"enmDataFlag_None", Value=11)]
        enmDataFlag_None = 11,
        [global::ProtoBuf.ProtoEnum(Name=@"GameDataFlag_AudioExist", Value=12)]
        GameDataFlag_AudioExist = 12,
        [global::ProtoBuf.ProtoEnum(Name=@"GameDataFlag_TaikoPlayed", Value=13)]
        GameDataFlag_TaikoPlayed = 13
    }
}

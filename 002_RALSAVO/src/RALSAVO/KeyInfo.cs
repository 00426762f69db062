namespace RALSAVO
{
    /// <summary>
    /// Protocol enum; its numbers are this client's own choice (values the callers never name pass through).
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"KeyInfo", EnumPassthru=true)]
    public enum KeyInfo
    {
        [global::ProtoBuf.ProtoEnum(Name=@"Normal", Value=1)]
        Normal = 1,
        normal = Normal,
        [global::ProtoBuf.ProtoEnum(Name=@"RESULT_PERFECT", Value=2)]
        RESULT_PERFECT = 2,
        [global::ProtoBuf.ProtoEnum(Name=@"RESULT_GOOD", Value=3)]
        RESULT_GOOD = 3,
        [global::ProtoBuf.ProtoEnum(Name=@"KI_Miss", Value=4)]
        KI_Miss = 4,
        MISS = KI_Miss,
        [global::ProtoBuf.ProtoEnum(Name=@"KI_Good", Value=5)]
        KI_Good = 5,
        good = KI_Good,
        GOOD = KI_Good,
        [global::ProtoBuf.ProtoEnum(Name=@"KI_Great", Value=6)]
        KI_Great = 6,
        great = KI_Great,
        GREAT = KI_Great,
        [global::ProtoBuf.ProtoEnum(Name=@"KI_Perfect", Value=7)]
        KI_Perfect = 7,
        perfect = KI_Perfect,
        PERFECT = KI_Perfect,
        [global::ProtoBuf.ProtoEnum(Name=@"KEY_COMBINATION_NONE", Value=8)]
        KEY_COMBINATION_NONE = 8,
        [global::ProtoBuf.ProtoEnum(Name=@"eLeft", Value=9)]
        eLeft = 9,
        [global::ProtoBuf.ProtoEnum(Name=@"eRight", Value=10)]
        eRight = 10,
        [global::ProtoBuf.ProtoEnum(Name=@"eBoth", Value=11)]
        eBoth = 11,
        [global::ProtoBuf.ProtoEnum(Name=@"eSpace", Value=12)]
        eSpace = 12,
        [global::ProtoBuf.ProtoEnum(Name=@"eUp", Value=13)]
        eUp = 13,
        [global::ProtoBuf.ProtoEnum(Name=@"eDown", Value=14)]
        eDown = 14,
        [global::ProtoBuf.ProtoEnum(Name=@"RESULT_MISS", Value=15)]
        RESULT_MISS = 15,
        [global::ProtoBuf.ProtoEnum(Name=@"k8", Value=16)]
        k8 = 16,
        [global::ProtoBuf.ProtoEnum(Name=@"k2", Value=17)]
        k2 = 17,
        [global::ProtoBuf.ProtoEnum(Name=@"k4", Value=18)]
        k4 = 18,
        [global::ProtoBuf.ProtoEnum(Name=@"k6", Value=19)]
        k6 = 19,
        [global::ProtoBuf.ProtoEnum(Name=@"k5", Value=20)]
        k5 = 20,
        [global::ProtoBuf.ProtoEnum(Name=@"KEY_COMBINATION_DOUBLE_NOTE", Value=21)]
        KEY_COMBINATION_DOUBLE_NOTE = 21,
        [global::ProtoBuf.ProtoEnum(Name=@"KEY_COMBINATION_DOUBLE_LONG_NOTE", Value=22)]
        KEY_COMBINATION_DOUBLE_LONG_NOTE = 22,
        [global::ProtoBuf.ProtoEnum(Name=@"KEY_COMBINATION_SPIN_NOTE_2", Value=23)]
        KEY_COMBINATION_SPIN_NOTE_2 = 23,
        [global::ProtoBuf.ProtoEnum(Name=@"KEY_COMBINATION_LONG_NOTE", Value=24)]
        KEY_COMBINATION_LONG_NOTE = 24,
        [global::ProtoBuf.ProtoEnum(Name=@"KEY_COMBINATION_SPIN_NOTE_1", Value=25)]
        KEY_COMBINATION_SPIN_NOTE_1 = 25,
        [global::ProtoBuf.ProtoEnum(Name=@"FLAG_PERFECT", Value=26)]
        FLAG_PERFECT = 26,
        [global::ProtoBuf.ProtoEnum(Name=@"KEY_LTAIKO", Value=27)]
        KEY_LTAIKO = 27,
        [global::ProtoBuf.ProtoEnum(Name=@"KEY_RTAIKO", Value=28)]
        KEY_RTAIKO = 28,
        [global::ProtoBuf.ProtoEnum(Name=@"KEY_DTAIKO", Value=29)]
        KEY_DTAIKO = 29,
        [global::ProtoBuf.ProtoEnum(Name=@"KEY_LBIGTAIKO", Value=30)]
        KEY_LBIGTAIKO = 30,
        [global::ProtoBuf.ProtoEnum(Name=@"KEY_RBIGTAIKO", Value=31)]
        KEY_RBIGTAIKO = 31,
        [global::ProtoBuf.ProtoEnum(Name=@"KEY_DBIGTAIKO", Value=32)]
        KEY_DBIGTAIKO = 32
    }
}

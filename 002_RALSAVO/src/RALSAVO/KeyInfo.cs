/*
 * Packs a hit key and its judged result into one int, with named constants for each bit field and
 * alias spellings for several values. Because EnumPassthru is set, a combined value such as
 * KEY_LBIGTAIKO | RESULT_PERFECT = 0x100011, which matches no member, still goes over the wire as
 * its raw int.
 */
namespace RALSAVO
{
    /// <summary>
    /// One int carries a key and its result. Low bits: the key (0x0F: which drum or direction,
    /// 0x10: the long or big form, which TaikoWayManager.getKeyType tests); 0x0F00: the note
    /// combination; 0xF000: the numpad key; 0x700000 (FLAG_PERFECT): the result bits, laid out
    /// as the client's RoundHitState (PERFECT 0x100000, GREAT 0x200000, GOOD = both, MISS 0x400000).
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"KeyInfo", EnumPassthru=true)]
    public enum KeyInfo
    {
        [global::ProtoBuf.ProtoEnum(Name=@"KEY_COMBINATION_NONE", Value=0)]
        KEY_COMBINATION_NONE = 0,
        /// <summary>
        /// Normal is 0, no key bits at all; it differs from normal (0x800000) only in case, so the
        /// two are easy to swap by mistake.
        /// </summary>
        Normal = KEY_COMBINATION_NONE,
        [global::ProtoBuf.ProtoEnum(Name=@"eLeft", Value=1)]
        eLeft = 1,
        /// <summary>
        /// The KEY_ aliases share their numbers with eLeft, eRight and eBoth, so the wire can't
        /// tell them apart and ToString may print either name.
        /// </summary>
        KEY_LTAIKO = eLeft,
        [global::ProtoBuf.ProtoEnum(Name=@"eRight", Value=2)]
        eRight = 2,
        KEY_RTAIKO = eRight,
        [global::ProtoBuf.ProtoEnum(Name=@"eBoth", Value=3)]
        eBoth = 3,
        KEY_DTAIKO = eBoth,
        [global::ProtoBuf.ProtoEnum(Name=@"eSpace", Value=4)]
        eSpace = 4,
        [global::ProtoBuf.ProtoEnum(Name=@"eUp", Value=5)]
        eUp = 5,
        [global::ProtoBuf.ProtoEnum(Name=@"eDown", Value=6)]
        eDown = 6,
        /// <summary>
        /// A big form is the plain key plus 0x10: 0x11 is eLeft | 0x10, and 0x11 &amp; 0x0F gives
        /// eLeft back.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"KEY_LBIGTAIKO", Value=17)]
        KEY_LBIGTAIKO = 0x11,
        [global::ProtoBuf.ProtoEnum(Name=@"KEY_RBIGTAIKO", Value=18)]
        KEY_RBIGTAIKO = 0x12,
        [global::ProtoBuf.ProtoEnum(Name=@"KEY_DBIGTAIKO", Value=19)]
        KEY_DBIGTAIKO = 0x13,
        [global::ProtoBuf.ProtoEnum(Name=@"KEY_COMBINATION_LONG_NOTE", Value=256)]
        KEY_COMBINATION_LONG_NOTE = 0x100,
        [global::ProtoBuf.ProtoEnum(Name=@"KEY_COMBINATION_DOUBLE_NOTE", Value=512)]
        KEY_COMBINATION_DOUBLE_NOTE = 0x200,
        /// <summary>
        /// Combinations overlap: 0x300 is LONG_NOTE | DOUBLE_NOTE, so read the field with value
        /// &amp; 0x0F00 and compare the whole result.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"KEY_COMBINATION_DOUBLE_LONG_NOTE", Value=768)]
        KEY_COMBINATION_DOUBLE_LONG_NOTE = 0x300,
        [global::ProtoBuf.ProtoEnum(Name=@"KEY_COMBINATION_SPIN_NOTE_1", Value=1024)]
        KEY_COMBINATION_SPIN_NOTE_1 = 0x400,
        [global::ProtoBuf.ProtoEnum(Name=@"KEY_COMBINATION_SPIN_NOTE_2", Value=1280)]
        KEY_COMBINATION_SPIN_NOTE_2 = 0x500,
        /// <summary>
        /// These are values of the 0xF000 field, not single bits: k5 = 0x5000 gives 5 after (value
        /// &amp; 0xF000) &gt;&gt; 12.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"k2", Value=8192)]
        k2 = 0x2000,
        [global::ProtoBuf.ProtoEnum(Name=@"k4", Value=16384)]
        k4 = 0x4000,
        [global::ProtoBuf.ProtoEnum(Name=@"k5", Value=20480)]
        k5 = 0x5000,
        [global::ProtoBuf.ProtoEnum(Name=@"k6", Value=24576)]
        k6 = 0x6000,
        [global::ProtoBuf.ProtoEnum(Name=@"k8", Value=32768)]
        k8 = 0x8000,
        [global::ProtoBuf.ProtoEnum(Name=@"RESULT_PERFECT", Value=1048576)]
        RESULT_PERFECT = 0x100000,
        KI_Perfect = RESULT_PERFECT,
        PERFECT = RESULT_PERFECT,
        perfect = RESULT_PERFECT,
        [global::ProtoBuf.ProtoEnum(Name=@"RESULT_GOOD", Value=2097152)]
        RESULT_GOOD = 0x200000,
        KI_Great = RESULT_GOOD,
        GREAT = RESULT_GOOD,
        great = RESULT_GOOD,
        /// <summary>
        /// GOOD sets both lower result bits, so value &amp; RESULT_PERFECT is nonzero for a GOOD
        /// hit too; compare value &amp; FLAG_PERFECT with the member instead.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"KI_Good", Value=3145728)]
        KI_Good = RESULT_PERFECT | RESULT_GOOD,
        GOOD = KI_Good,
        good = KI_Good,
        [global::ProtoBuf.ProtoEnum(Name=@"RESULT_MISS", Value=4194304)]
        RESULT_MISS = 0x400000,
        KI_Miss = RESULT_MISS,
        MISS = RESULT_MISS,
        /// <summary>
        /// Masking extracts the result: KEY_DBIGTAIKO | PERFECT = 0x100013, and 0x100013 &amp;
        /// 0x700000 = 0x100000.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"FLAG_PERFECT", Value=7340032)]
        FLAG_PERFECT = 0x700000,
        /// <summary>
        /// This bit lies above the FLAG_PERFECT mask, so masking for a result drops it.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"normal", Value=8388608)]
        normal = 0x800000
    }
}

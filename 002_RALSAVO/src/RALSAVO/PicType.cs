/*
 * Ten named picture kinds numbered 1 to 10, with no member for 0. With passthru set, a number
 * outside 1 to 10 decodes as that raw value instead of failing, so a switch over PicType needs a
 * default branch.
 */
namespace RALSAVO
{
    /// <summary>
    /// Protocol enum; its numbers are this client's own choice (values the callers never name pass through).
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"PicType", EnumPassthru=true)]
    public enum PicType
    {
        /// <summary>
        /// The lowest named value is 1; default(PicType) is 0 and matches none of these names.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"enmPicType_HeadGame", Value=1)]
        enmPicType_HeadGame = 1,
        [global::ProtoBuf.ProtoEnum(Name=@"picTypeCustom", Value=2)]
        picTypeCustom = 2,
        [global::ProtoBuf.ProtoEnum(Name=@"picTypeSys", Value=3)]
        picTypeSys = 3,
        [global::ProtoBuf.ProtoEnum(Name=@"PIC_TYPE_GALLERY", Value=4)]
        PIC_TYPE_GALLERY = 4,
        [global::ProtoBuf.ProtoEnum(Name=@"HeadIcon", Value=5)]
        HeadIcon = 5,
        [global::ProtoBuf.ProtoEnum(Name=@"FILE", Value=6)]
        FILE = 6,
        [global::ProtoBuf.ProtoEnum(Name=@"PICTYPE_GENDER", Value=7)]
        PICTYPE_GENDER = 7,
        [global::ProtoBuf.ProtoEnum(Name=@"PICTYPE_IMG", Value=8)]
        PICTYPE_IMG = 8,
        [global::ProtoBuf.ProtoEnum(Name=@"SYS_PIC", Value=9)]
        SYS_PIC = 9,
        [global::ProtoBuf.ProtoEnum(Name=@"CUSTOM_PIC", Value=10)]
        CUSTOM_PIC = 10
    }
}

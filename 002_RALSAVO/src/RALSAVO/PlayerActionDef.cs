/*
 * Twenty-two action codes numbered 1 to 22, with no gaps and no member for 0. Each ProtoEnum name
 * repeats the C# member name one for one. Because EnumPassthru is set, a received 0 or a number
 * above 22 becomes an unnamed PlayerActionDef rather than a decoding error.
 */
namespace RALSAVO
{
    /// <summary>
    /// Protocol enum; its numbers are this client's own choice (values the callers never name pass through).
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"PlayerActionDef", EnumPassthru=true)]
    public enum PlayerActionDef
    {
        /// <summary>
        /// Every number from here down to PlayerActionDef_Taiko is written explicitly, so inserting
        /// a member in the middle shifts no existing value.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"OPENUI", Value=1)]
        OPENUI = 1,
        [global::ProtoBuf.ProtoEnum(Name=@"USESONG", Value=2)]
        USESONG = 2,
        [global::ProtoBuf.ProtoEnum(Name=@"REPLACEMAIN", Value=3)]
        REPLACEMAIN = 3,
        [global::ProtoBuf.ProtoEnum(Name=@"Talk", Value=4)]
        Talk = 4,
        /// <summary>
        /// enmPlayerAction_Nonu is an ordinary member with value 5, not the zero default.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"enmPlayerAction_Nonu", Value=5)]
        enmPlayerAction_Nonu = 5,
        [global::ProtoBuf.ProtoEnum(Name=@"A_BIRTHDAY", Value=6)]
        A_BIRTHDAY = 6,
        [global::ProtoBuf.ProtoEnum(Name=@"ChatWord", Value=7)]
        ChatWord = 7,
        [global::ProtoBuf.ProtoEnum(Name=@"CreateRoom", Value=8)]
        CreateRoom = 8,
        [global::ProtoBuf.ProtoEnum(Name=@"OpenNewRoom", Value=9)]
        OpenNewRoom = 9,
        [global::ProtoBuf.ProtoEnum(Name=@"MDI_FACT", Value=10)]
        MDI_FACT = 10,
        [global::ProtoBuf.ProtoEnum(Name=@"MDI_GAMECONFIG", Value=11)]
        MDI_GAMECONFIG = 11,
        [global::ProtoBuf.ProtoEnum(Name=@"OPEN_ATTRIBUTE_PANEL", Value=12)]
        OPEN_ATTRIBUTE_PANEL = 12,
        [global::ProtoBuf.ProtoEnum(Name=@"ePlayerAction_Guild_Draw", Value=13)]
        ePlayerAction_Guild_Draw = 13,
        [global::ProtoBuf.ProtoEnum(Name=@"PAD_OpenStageOne", Value=14)]
        PAD_OpenStageOne = 14,
        [global::ProtoBuf.ProtoEnum(Name=@"PAD_OpenStageOne_SecondChapter", Value=15)]
        PAD_OpenStageOne_SecondChapter = 15,
        [global::ProtoBuf.ProtoEnum(Name=@"MakeAddress", Value=16)]
        MakeAddress = 16,
        [global::ProtoBuf.ProtoEnum(Name=@"E_RANDOM", Value=17)]
        E_RANDOM = 17,
        [global::ProtoBuf.ProtoEnum(Name=@"E_PIPIA", Value=18)]
        E_PIPIA = 18,
        [global::ProtoBuf.ProtoEnum(Name=@"E_BEAT", Value=19)]
        E_BEAT = 19,
        [global::ProtoBuf.ProtoEnum(Name=@"PlayerActionDef_AU", Value=20)]
        PlayerActionDef_AU = 20,
        [global::ProtoBuf.ProtoEnum(Name=@"PlayerActionDef_O2", Value=21)]
        PlayerActionDef_O2 = 21,
        /// <summary>
        /// The highest defined value is 22, and Enum.IsDefined returns false for anything larger.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"PlayerActionDef_Taiko", Value=22)]
        PlayerActionDef_Taiko = 22
    }
}

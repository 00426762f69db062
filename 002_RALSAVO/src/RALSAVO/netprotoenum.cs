#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace RALSAVO
{

    /// <summary>
    /// Nonzero members are distinct powers of two from 1 to 64, so any combination fits in the low
    /// seven bits; for example TRAD | RHYTHM is 2 + 8 = 10. The enum has no [Flags] attribute, so
    /// ToString on a combined value prints the number rather than member names, and
    /// enmGamePlayFixup_None (0) is what remains when no bit is set.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"GamePlayFixup")]
    public enum GamePlayFixup
    {
            
        [global::ProtoBuf.ProtoEnum(Name=@"enmGamePlayFixup_None", Value=0)]
        enmGamePlayFixup_None = 0,
            
        [global::ProtoBuf.ProtoEnum(Name=@"enmGamePlayFixup_DMZ", Value=1)]
        enmGamePlayFixup_DMZ = 1,
            
        [global::ProtoBuf.ProtoEnum(Name=@"enmGamePlayFixup_TRAD", Value=2)]
        enmGamePlayFixup_TRAD = 2,
            
        [global::ProtoBuf.ProtoEnum(Name=@"enmGamePlayFixup_HEART", Value=4)]
        enmGamePlayFixup_HEART = 4,
            
        [global::ProtoBuf.ProtoEnum(Name=@"enmGamePlayFixup_RHYTHM", Value=8)]
        enmGamePlayFixup_RHYTHM = 8,
            
        [global::ProtoBuf.ProtoEnum(Name=@"enmGamePlayFixup_TOUCH", Value=16)]
        enmGamePlayFixup_TOUCH = 16,
            
        [global::ProtoBuf.ProtoEnum(Name=@"enmGamePlayFixup_AU", Value=32)]
        enmGamePlayFixup_AU = 32,
            
        [global::ProtoBuf.ProtoEnum(Name=@"enmGamePlayFixup_LW", Value=64)]
        enmGamePlayFixup_LW = 64
    }
  
    /// <summary>
    /// Each identifier's upper bits follow the GameSkillType layout: bits 24–27 hold the field,
    /// bits 20–23 the act kind, bits 16–19 the attribute, and the low 16 bits a sequence number.
    /// Three groups are defined, and within each group the sequence numbers are consecutive;
    /// enmSkillID_None is 0 and, once masked, matches none of the Field constants.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"GameSkillID")]
    public enum GameSkillID
    {
            
        [global::ProtoBuf.ProtoEnum(Name=@"enmSkillID_None", Value=0)]
        enmSkillID_None = 0,
            
        /// <summary>
        /// 18939905 is 0x01210001. Masking it with enmGameSkill_Field_Mask gives 0x01000000
        /// (Field_Player), with Act_Mask gives 0x00200000 (Act_Passive), and with Att_Mask gives
        /// 0x00010000 (Att_Buffer), leaving sequence 1. The Nor run goes from 1 to 27 (0x1B), so
        /// enmSkillID_Dance_Nor_27 is 0x0121001B.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"enmSkillID_Dance_Nor_1", Value=18939905)]
        enmSkillID_Dance_Nor_1 = 18939905,
            
        [global::ProtoBuf.ProtoEnum(Name=@"enmSkillID_Dance_Nor_2", Value=18939906)]
        enmSkillID_Dance_Nor_2 = 18939906,
            
        [global::ProtoBuf.ProtoEnum(Name=@"enmSkillID_Dance_Nor_3", Value=18939907)]
        enmSkillID_Dance_Nor_3 = 18939907,
            
        [global::ProtoBuf.ProtoEnum(Name=@"enmSkillID_Dance_Nor_4", Value=18939908)]
        enmSkillID_Dance_Nor_4 = 18939908,
            
        [global::ProtoBuf.ProtoEnum(Name=@"enmSkillID_Dance_Nor_5", Value=18939909)]
        enmSkillID_Dance_Nor_5 = 18939909,
            
        [global::ProtoBuf.ProtoEnum(Name=@"enmSkillID_Dance_Nor_6", Value=18939910)]
        enmSkillID_Dance_Nor_6 = 18939910,
            
        [global::ProtoBuf.ProtoEnum(Name=@"enmSkillID_Dance_Nor_7", Value=18939911)]
        enmSkillID_Dance_Nor_7 = 18939911,
            
        [global::ProtoBuf.ProtoEnum(Name=@"enmSkillID_Dance_Nor_8", Value=18939912)]
        enmSkillID_Dance_Nor_8 = 18939912,
            
        [global::ProtoBuf.ProtoEnum(Name=@"enmSkillID_Dance_Nor_9", Value=18939913)]
        enmSkillID_Dance_Nor_9 = 18939913,
            
        [global::ProtoBuf.ProtoEnum(Name=@"enmSkillID_Dance_Nor_10", Value=18939914)]
        enmSkillID_Dance_Nor_10 = 18939914,
            
        [global::ProtoBuf.ProtoEnum(Name=@"enmSkillID_Dance_Nor_11", Value=18939915)]
        enmSkillID_Dance_Nor_11 = 18939915,
            
        [global::ProtoBuf.ProtoEnum(Name=@"enmSkillID_Dance_Nor_12", Value=18939916)]
        enmSkillID_Dance_Nor_12 = 18939916,
            
        [global::ProtoBuf.ProtoEnum(Name=@"enmSkillID_Dance_Nor_13", Value=18939917)]
        enmSkillID_Dance_Nor_13 = 18939917,
            
        [global::ProtoBuf.ProtoEnum(Name=@"enmSkillID_Dance_Nor_14", Value=18939918)]
        enmSkillID_Dance_Nor_14 = 18939918,
            
        [global::ProtoBuf.ProtoEnum(Name=@"enmSkillID_Dance_Nor_15", Value=18939919)]
        enmSkillID_Dance_Nor_15 = 18939919,
            
        [global::ProtoBuf.ProtoEnum(Name=@"enmSkillID_Dance_Nor_16", Value=18939920)]
        enmSkillID_Dance_Nor_16 = 18939920,
            
        [global::ProtoBuf.ProtoEnum(Name=@"enmSkillID_Dance_Nor_17", Value=18939921)]
        enmSkillID_Dance_Nor_17 = 18939921,
            
        [global::ProtoBuf.ProtoEnum(Name=@"enmSkillID_Dance_Nor_18", Value=18939922)]
        enmSkillID_Dance_Nor_18 = 18939922,
            
        [global::ProtoBuf.ProtoEnum(Name=@"enmSkillID_Dance_Nor_19", Value=18939923)]
        enmSkillID_Dance_Nor_19 = 18939923,
            
        [global::ProtoBuf.ProtoEnum(Name=@"enmSkillID_Dance_Nor_20", Value=18939924)]
        enmSkillID_Dance_Nor_20 = 18939924,
            
        [global::ProtoBuf.ProtoEnum(Name=@"enmSkillID_Dance_Nor_21", Value=18939925)]
        enmSkillID_Dance_Nor_21 = 18939925,
            
        [global::ProtoBuf.ProtoEnum(Name=@"enmSkillID_Dance_Nor_22", Value=18939926)]
        enmSkillID_Dance_Nor_22 = 18939926,
            
        [global::ProtoBuf.ProtoEnum(Name=@"enmSkillID_Dance_Nor_23", Value=18939927)]
        enmSkillID_Dance_Nor_23 = 18939927,
            
        [global::ProtoBuf.ProtoEnum(Name=@"enmSkillID_Dance_Nor_24", Value=18939928)]
        enmSkillID_Dance_Nor_24 = 18939928,
            
        [global::ProtoBuf.ProtoEnum(Name=@"enmSkillID_Dance_Nor_25", Value=18939929)]
        enmSkillID_Dance_Nor_25 = 18939929,
            
        [global::ProtoBuf.ProtoEnum(Name=@"enmSkillID_Dance_Nor_26", Value=18939930)]
        enmSkillID_Dance_Nor_26 = 18939930,
            
        [global::ProtoBuf.ProtoEnum(Name=@"enmSkillID_Dance_Nor_27", Value=18939931)]
        enmSkillID_Dance_Nor_27 = 18939931,
            
        /// <summary>
        /// 17895425 is 0x01111001. It has Field_Player and Att_Buffer as in the Nor group, but
        /// Act_Active (0x00100000) instead of Act_Passive, and its low 16 bits are 0x1001 (4097)
        /// rather than starting at 1. SP_2 is 0x01111002, numerically below every Nor member even
        /// though it is declared after them.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"enmSkillID_Dance_SP_1", Value=17895425)]
        enmSkillID_Dance_SP_1 = 17895425,
            
        [global::ProtoBuf.ProtoEnum(Name=@"enmSkillID_Dance_SP_2", Value=17895426)]
        enmSkillID_Dance_SP_2 = 17895426,
            
        /// <summary>
        /// 35717121 is 0x02210001, the same pattern as the Nor group except that the field nibble
        /// is 0x02 (enmGameSkill_Field_NPC). NPC_1 through NPC_50 use sequence numbers 1 to 50,
        /// ending at 0x02210032.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"enmSkillID_Dance_NPC_1", Value=35717121)]
        enmSkillID_Dance_NPC_1 = 35717121,
            
        [global::ProtoBuf.ProtoEnum(Name=@"enmSkillID_Dance_NPC_2", Value=35717122)]
        enmSkillID_Dance_NPC_2 = 35717122,
            
        [global::ProtoBuf.ProtoEnum(Name=@"enmSkillID_Dance_NPC_3", Value=35717123)]
        enmSkillID_Dance_NPC_3 = 35717123,
            
        [global::ProtoBuf.ProtoEnum(Name=@"enmSkillID_Dance_NPC_4", Value=35717124)]
        enmSkillID_Dance_NPC_4 = 35717124,
            
        [global::ProtoBuf.ProtoEnum(Name=@"enmSkillID_Dance_NPC_5", Value=35717125)]
        enmSkillID_Dance_NPC_5 = 35717125,
            
        [global::ProtoBuf.ProtoEnum(Name=@"enmSkillID_Dance_NPC_6", Value=35717126)]
        enmSkillID_Dance_NPC_6 = 35717126,
            
        [global::ProtoBuf.ProtoEnum(Name=@"enmSkillID_Dance_NPC_7", Value=35717127)]
        enmSkillID_Dance_NPC_7 = 35717127,
            
        [global::ProtoBuf.ProtoEnum(Name=@"enmSkillID_Dance_NPC_8", Value=35717128)]
        enmSkillID_Dance_NPC_8 = 35717128,
            
        [global::ProtoBuf.ProtoEnum(Name=@"enmSkillID_Dance_NPC_9", Value=35717129)]
        enmSkillID_Dance_NPC_9 = 35717129,
            
        [global::ProtoBuf.ProtoEnum(Name=@"enmSkillID_Dance_NPC_10", Value=35717130)]
        enmSkillID_Dance_NPC_10 = 35717130,
            
        [global::ProtoBuf.ProtoEnum(Name=@"enmSkillID_Dance_NPC_11", Value=35717131)]
        enmSkillID_Dance_NPC_11 = 35717131,
            
        [global::ProtoBuf.ProtoEnum(Name=@"enmSkillID_Dance_NPC_12", Value=35717132)]
        enmSkillID_Dance_NPC_12 = 35717132,
            
        [global::ProtoBuf.ProtoEnum(Name=@"enmSkillID_Dance_NPC_13", Value=35717133)]
        enmSkillID_Dance_NPC_13 = 35717133,
            
        [global::ProtoBuf.ProtoEnum(Name=@"enmSkillID_Dance_NPC_14", Value=35717134)]
        enmSkillID_Dance_NPC_14 = 35717134,
            
        [global::ProtoBuf.ProtoEnum(Name=@"enmSkillID_Dance_NPC_15", Value=35717135)]
        enmSkillID_Dance_NPC_15 = 35717135,
            
        [global::ProtoBuf.ProtoEnum(Name=@"enmSkillID_Dance_NPC_16", Value=35717136)]
        enmSkillID_Dance_NPC_16 = 35717136,
            
        [global::ProtoBuf.ProtoEnum(Name=@"enmSkillID_Dance_NPC_17", Value=35717137)]
        enmSkillID_Dance_NPC_17 = 35717137,
            
        [global::ProtoBuf.ProtoEnum(Name=@"enmSkillID_Dance_NPC_18", Value=35717138)]
        enmSkillID_Dance_NPC_18 = 35717138,
            
        [global::ProtoBuf.ProtoEnum(Name=@"enmSkillID_Dance_NPC_19", Value=35717139)]
        enmSkillID_Dance_NPC_19 = 35717139,
            
        [global::ProtoBuf.ProtoEnum(Name=@"enmSkillID_Dance_NPC_20", Value=35717140)]
        enmSkillID_Dance_NPC_20 = 35717140,
            
        [global::ProtoBuf.ProtoEnum(Name=@"enmSkillID_Dance_NPC_21", Value=35717141)]
        enmSkillID_Dance_NPC_21 = 35717141,
            
        [global::ProtoBuf.ProtoEnum(Name=@"enmSkillID_Dance_NPC_22", Value=35717142)]
        enmSkillID_Dance_NPC_22 = 35717142,
            
        [global::ProtoBuf.ProtoEnum(Name=@"enmSkillID_Dance_NPC_23", Value=35717143)]
        enmSkillID_Dance_NPC_23 = 35717143,
            
        [global::ProtoBuf.ProtoEnum(Name=@"enmSkillID_Dance_NPC_24", Value=35717144)]
        enmSkillID_Dance_NPC_24 = 35717144,
            
        [global::ProtoBuf.ProtoEnum(Name=@"enmSkillID_Dance_NPC_25", Value=35717145)]
        enmSkillID_Dance_NPC_25 = 35717145,
            
        [global::ProtoBuf.ProtoEnum(Name=@"enmSkillID_Dance_NPC_26", Value=35717146)]
        enmSkillID_Dance_NPC_26 = 35717146,
            
        [global::ProtoBuf.ProtoEnum(Name=@"enmSkillID_Dance_NPC_27", Value=35717147)]
        enmSkillID_Dance_NPC_27 = 35717147,
            
        [global::ProtoBuf.ProtoEnum(Name=@"enmSkillID_Dance_NPC_28", Value=35717148)]
        enmSkillID_Dance_NPC_28 = 35717148,
            
        [global::ProtoBuf.ProtoEnum(Name=@"enmSkillID_Dance_NPC_29", Value=35717149)]
        enmSkillID_Dance_NPC_29 = 35717149,
            
        [global::ProtoBuf.ProtoEnum(Name=@"enmSkillID_Dance_NPC_30", Value=35717150)]
        enmSkillID_Dance_NPC_30 = 35717150,
            
        [global::ProtoBuf.ProtoEnum(Name=@"enmSkillID_Dance_NPC_31", Value=35717151)]
        enmSkillID_Dance_NPC_31 = 35717151,
            
        [global::ProtoBuf.ProtoEnum(Name=@"enmSkillID_Dance_NPC_32", Value=35717152)]
        enmSkillID_Dance_NPC_32 = 35717152,
            
        [global::ProtoBuf.ProtoEnum(Name=@"enmSkillID_Dance_NPC_33", Value=35717153)]
        enmSkillID_Dance_NPC_33 = 35717153,
            
        [global::ProtoBuf.ProtoEnum(Name=@"enmSkillID_Dance_NPC_34", Value=35717154)]
        enmSkillID_Dance_NPC_34 = 35717154,
            
        [global::ProtoBuf.ProtoEnum(Name=@"enmSkillID_Dance_NPC_35", Value=35717155)]
        enmSkillID_Dance_NPC_35 = 35717155,
            
        [global::ProtoBuf.ProtoEnum(Name=@"enmSkillID_Dance_NPC_36", Value=35717156)]
        enmSkillID_Dance_NPC_36 = 35717156,
            
        [global::ProtoBuf.ProtoEnum(Name=@"enmSkillID_Dance_NPC_37", Value=35717157)]
        enmSkillID_Dance_NPC_37 = 35717157,
            
        [global::ProtoBuf.ProtoEnum(Name=@"enmSkillID_Dance_NPC_38", Value=35717158)]
        enmSkillID_Dance_NPC_38 = 35717158,
            
        [global::ProtoBuf.ProtoEnum(Name=@"enmSkillID_Dance_NPC_39", Value=35717159)]
        enmSkillID_Dance_NPC_39 = 35717159,
            
        [global::ProtoBuf.ProtoEnum(Name=@"enmSkillID_Dance_NPC_40", Value=35717160)]
        enmSkillID_Dance_NPC_40 = 35717160,
            
        [global::ProtoBuf.ProtoEnum(Name=@"enmSkillID_Dance_NPC_41", Value=35717161)]
        enmSkillID_Dance_NPC_41 = 35717161,
            
        [global::ProtoBuf.ProtoEnum(Name=@"enmSkillID_Dance_NPC_42", Value=35717162)]
        enmSkillID_Dance_NPC_42 = 35717162,
            
        [global::ProtoBuf.ProtoEnum(Name=@"enmSkillID_Dance_NPC_43", Value=35717163)]
        enmSkillID_Dance_NPC_43 = 35717163,
            
        [global::ProtoBuf.ProtoEnum(Name=@"enmSkillID_Dance_NPC_44", Value=35717164)]
        enmSkillID_Dance_NPC_44 = 35717164,
            
        [global::ProtoBuf.ProtoEnum(Name=@"enmSkillID_Dance_NPC_45", Value=35717165)]
        enmSkillID_Dance_NPC_45 = 35717165,
            
        [global::ProtoBuf.ProtoEnum(Name=@"enmSkillID_Dance_NPC_46", Value=35717166)]
        enmSkillID_Dance_NPC_46 = 35717166,
            
        [global::ProtoBuf.ProtoEnum(Name=@"enmSkillID_Dance_NPC_47", Value=35717167)]
        enmSkillID_Dance_NPC_47 = 35717167,
            
        [global::ProtoBuf.ProtoEnum(Name=@"enmSkillID_Dance_NPC_48", Value=35717168)]
        enmSkillID_Dance_NPC_48 = 35717168,
            
        [global::ProtoBuf.ProtoEnum(Name=@"enmSkillID_Dance_NPC_49", Value=35717169)]
        enmSkillID_Dance_NPC_49 = 35717169,
            
        [global::ProtoBuf.ProtoEnum(Name=@"enmSkillID_Dance_NPC_50", Value=35717170)]
        enmSkillID_Dance_NPC_50 = 35717170
    }

    /// <summary>
    /// Defines three 4-bit fields rather than independent flags: bits 24–27 (Field_Mask
    /// 0x0F000000), bits 20–23 (Act_Mask 0x00F00000) and bits 16–19 (Att_Mask 0x000F0000), with
    /// bits 0–15 outside every mask. Within a field the constants are small counts shifted into
    /// place, so a value is read by masking and comparing for equality, not by testing single bits.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"GameSkillType")]
    public enum GameSkillType
    {
            
        /// <summary>
        /// 251658240 is 0x0F000000. For a skill ID x, (x &amp; 0x0F000000) yields one of the Field
        /// constants below; for enmSkillID_Dance_NPC_7 (35717127, 0x02210007) it gives 0x02000000,
        /// which is enmGameSkill_Field_NPC.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"enmGameSkill_Field_Mask", Value=251658240)]
        enmGameSkill_Field_Mask = 251658240,
            
        /// <summary>
        /// Field values are 1 to 5 shifted left 24 bits, so they overlap as bits: Field_Guild
        /// (0x03000000) and Field_Boss (0x05000000) both contain the Field_Player bit.
        /// HasFlag(enmGameSkill_Field_Player) is therefore also true for Guild and Boss values,
        /// while masking and then comparing with == keeps them apart.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"enmGameSkill_Field_Player", Value=16777216)]
        enmGameSkill_Field_Player = 16777216,
            
        [global::ProtoBuf.ProtoEnum(Name=@"enmGameSkill_Field_NPC", Value=33554432)]
        enmGameSkill_Field_NPC = 33554432,
            
        [global::ProtoBuf.ProtoEnum(Name=@"enmGameSkill_Field_Guild", Value=50331648)]
        enmGameSkill_Field_Guild = 50331648,
            
        [global::ProtoBuf.ProtoEnum(Name=@"enmGameSkill_Field_Pet", Value=67108864)]
        enmGameSkill_Field_Pet = 67108864,
            
        [global::ProtoBuf.ProtoEnum(Name=@"enmGameSkill_Field_Boss", Value=83886080)]
        enmGameSkill_Field_Boss = 83886080,
            
        /// <summary>
        /// 15728640 is 0x00F00000. The act constants are 1, 2 and 3 shifted left 20 bits, so
        /// Act_Cooperate (0x00300000) equals Act_Active | Act_Passive numerically and has to be
        /// matched by equality after masking.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"enmGameSkill_Act_Mask", Value=15728640)]
        enmGameSkill_Act_Mask = 15728640,
            
        [global::ProtoBuf.ProtoEnum(Name=@"enmGameSkill_Act_Active", Value=1048576)]
        enmGameSkill_Act_Active = 1048576,
            
        [global::ProtoBuf.ProtoEnum(Name=@"enmGameSkill_Act_Passive", Value=2097152)]
        enmGameSkill_Act_Passive = 2097152,
            
        [global::ProtoBuf.ProtoEnum(Name=@"enmGameSkill_Act_Cooperate", Value=3145728)]
        enmGameSkill_Act_Cooperate = 3145728,
            
        /// <summary>
        /// 983040 is 0x000F0000. The attribute constants are 1 to 4 shifted left 16 bits, leaving
        /// values 5 to 15 of this field unnamed, and Att_Attack (0x00030000) shares bits with both
        /// Att_Buffer and Att_DefBuf.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"enmGameSkill_Att_Mask", Value=983040)]
        enmGameSkill_Att_Mask = 983040,
            
        [global::ProtoBuf.ProtoEnum(Name=@"enmGameSkill_Att_Buffer", Value=65536)]
        enmGameSkill_Att_Buffer = 65536,
            
        [global::ProtoBuf.ProtoEnum(Name=@"enmGameSkill_Att_DefBuf", Value=131072)]
        enmGameSkill_Att_DefBuf = 131072,
            
        [global::ProtoBuf.ProtoEnum(Name=@"enmGameSkill_Att_Attack", Value=196608)]
        enmGameSkill_Att_Attack = 196608,
            
        [global::ProtoBuf.ProtoEnum(Name=@"enmGameSkill_Att_Defend", Value=262144)]
        enmGameSkill_Att_Defend = 262144
    }
  
    /// <summary>
    /// Steps are consecutive integers from 0 to 6. enmGameStep_None (0) is also default(GameStep),
    /// so a field of this type that is never assigned reads as None.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"GameStep")]
    public enum GameStep
    {
            
        [global::ProtoBuf.ProtoEnum(Name=@"enmGameStep_None", Value=0)]
        enmGameStep_None = 0,
            
        [global::ProtoBuf.ProtoEnum(Name=@"enmGameStep_Loading", Value=1)]
        enmGameStep_Loading = 1,
            
        [global::ProtoBuf.ProtoEnum(Name=@"enmGameStep_Play", Value=2)]
        enmGameStep_Play = 2,
            
        [global::ProtoBuf.ProtoEnum(Name=@"enmGameStep_Flop", Value=3)]
        enmGameStep_Flop = 3,
            
        [global::ProtoBuf.ProtoEnum(Name=@"enmGameStep_Movie", Value=4)]
        enmGameStep_Movie = 4,
            
        /// <summary>
        /// enmGameStep_Count is an ordinary member with value 5, and enmGameStep_Analytic follows
        /// at 6, so Count is not the number of members; there are seven.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"enmGameStep_Count", Value=5)]
        enmGameStep_Count = 5,
            
        [global::ProtoBuf.ProtoEnum(Name=@"enmGameStep_Analytic", Value=6)]
        enmGameStep_Analytic = 6
    }
  
    /// <summary>
    /// Only the four enmGender_ members carry ProtoEnum attributes, and the six aliases after them
    /// reuse those values. As a result Gender.Man == Gender.enmGender_Male is true, and the encoded
    /// integer cannot distinguish an alias from its target.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"Gender")]
    public enum Gender
    {
            
        [global::ProtoBuf.ProtoEnum(Name=@"enmGender_Unknown", Value=0)]
        enmGender_Unknown = 0,
            
        [global::ProtoBuf.ProtoEnum(Name=@"enmGender_Male", Value=1)]
        enmGender_Male = 1,
            
        [global::ProtoBuf.ProtoEnum(Name=@"enmGender_Female", Value=2)]
        enmGender_Female = 2,
            
        [global::ProtoBuf.ProtoEnum(Name=@"enmGender_Unisex", Value=3)]
        enmGender_Unisex = 3,
        /// <summary>
        /// The aliases give extra source names to existing values: 0 gets one more name, 1 gets two
        /// and 2 gets three, while 3 gets none. Because several names share a value, Enum.ToString
        /// and Enum.GetName on such a value may return any one of them, so logic should compare
        /// values rather than names.
        /// </summary>
        GenderNone = enmGender_Unknown,
        GENDER_MALE = enmGender_Male,
        Man = enmGender_Male,
        GENDER_FEMALE = enmGender_Female,
        Female = enmGender_Female,
        Gender_Girl = enmGender_Female
    }
  
    /// <summary>
    /// enmGetGuildInfo_ByIndex is 0, the default of the type, so a field of this type that is never
    /// assigned selects by index.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"GetGuildInfoType")]
    public enum GetGuildInfoType
    {
            
        [global::ProtoBuf.ProtoEnum(Name=@"enmGetGuildInfo_ByIndex", Value=0)]
        enmGetGuildInfo_ByIndex = 0,
            
        [global::ProtoBuf.ProtoEnum(Name=@"enmGetGuildInfo_ByID", Value=1)]
        enmGetGuildInfo_ByID = 1,
        /// <summary>
        /// GIT_ByGuildId has no ProtoEnum attribute and the same value 1 as enmGetGuildInfo_ByID.
        /// Either name can be used in code, and both produce the same integer when encoded.
        /// </summary>
        GIT_ByGuildId = enmGetGuildInfo_ByID
    }
  
    /// <summary>
    /// 0 is enmGiveType_None, so an unassigned value matches neither the Normal nor the Askfor
    /// member or their aliases.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"GiveType")]
    public enum GiveType
    {
            
        [global::ProtoBuf.ProtoEnum(Name=@"enmGiveType_None", Value=0)]
        enmGiveType_None = 0,
            
        [global::ProtoBuf.ProtoEnum(Name=@"enmGiveType_Normal", Value=1)]
        enmGiveType_Normal = 1,
            
        [global::ProtoBuf.ProtoEnum(Name=@"enmGiveType_Askfor", Value=2)]
        enmGiveType_Askfor = 2,
        /// <summary>
        /// GIVE_TYPE_SEND and GIVE_TYPE_ASK alias 1 and 2. A switch over GiveType cannot list an
        /// alias and its target as separate cases, because C# rejects two case labels with the same
        /// constant value.
        /// </summary>
        GIVE_TYPE_SEND = enmGiveType_Normal,
        GIVE_TYPE_ASK = enmGiveType_Askfor
    }
  
    /// <summary>
    /// Only the values 0, 1, 2 and 5 are named. Enum.IsDefined returns false for 3 and 4 even
    /// though they lie below enmGoodsBuyCategory_MaxCount.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"GoodsBuyCategory")]
    public enum GoodsBuyCategory
    {
            
        [global::ProtoBuf.ProtoEnum(Name=@"enmGoodsBuyCategory_None", Value=0)]
        enmGoodsBuyCategory_None = 0,
            
        [global::ProtoBuf.ProtoEnum(Name=@"enmGoodsBuyCategory_Money", Value=1)]
        enmGoodsBuyCategory_Money = 1,
            
        [global::ProtoBuf.ProtoEnum(Name=@"enmGoodsBuyCategory_GCoin", Value=2)]
        enmGoodsBuyCategory_GCoin = 2,
            
        [global::ProtoBuf.ProtoEnum(Name=@"enmGoodsBuyCategory_MaxCount", Value=5)]
        enmGoodsBuyCategory_MaxCount = 5
    }
  
    /// <summary>
    /// Every member other than None and the two masks is a single bit, so categories combine with
    /// bitwise OR; bit 11 (2048) and bits 17 to 19 belong to no member. The two masks split a value
    /// into a sale part (bits 0–19) and a market part (bits 20–27).
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"GoodsSaleCategory")]
    public enum GoodsSaleCategory
    {
            
        [global::ProtoBuf.ProtoEnum(Name=@"enmGoodsSaleCategory_None", Value=0)]
        enmGoodsSaleCategory_None = 0,
            
        [global::ProtoBuf.ProtoEnum(Name=@"enmGoodsSaleCategory_New", Value=1)]
        enmGoodsSaleCategory_New = 1,
            
        [global::ProtoBuf.ProtoEnum(Name=@"enmGoodsSaleCategory_Hot", Value=2)]
        enmGoodsSaleCategory_Hot = 2,
            
        [global::ProtoBuf.ProtoEnum(Name=@"enmGoodsSaleCategory_Hide", Value=4)]
        enmGoodsSaleCategory_Hide = 4,
            
        [global::ProtoBuf.ProtoEnum(Name=@"enmGoodsSaleCategory_OffSale", Value=8)]
        enmGoodsSaleCategory_OffSale = 8,
            
        [global::ProtoBuf.ProtoEnum(Name=@"enmGoodsSaleCategory_Discount", Value=16)]
        enmGoodsSaleCategory_Discount = 16,
            
        [global::ProtoBuf.ProtoEnum(Name=@"enmGoodsSaleCategory_VIP", Value=32)]
        enmGoodsSaleCategory_VIP = 32,
            
        [global::ProtoBuf.ProtoEnum(Name=@"enmGoodsSaleCategory_Coupon", Value=64)]
        enmGoodsSaleCategory_Coupon = 64,
            
        [global::ProtoBuf.ProtoEnum(Name=@"enmGoodsSaleCategory_TimeLimited", Value=128)]
        enmGoodsSaleCategory_TimeLimited = 128,
            
        [global::ProtoBuf.ProtoEnum(Name=@"enmGoodsSaleCategory_SaleLimited", Value=256)]
        enmGoodsSaleCategory_SaleLimited = 256,
            
        [global::ProtoBuf.ProtoEnum(Name=@"enmGoodsSaleCategory_BuyLimited", Value=512)]
        enmGoodsSaleCategory_BuyLimited = 512,
            
        [global::ProtoBuf.ProtoEnum(Name=@"enmGoodsSaleCategory_OutOfSale", Value=1024)]
        enmGoodsSaleCategory_OutOfSale = 1024,
            
        /// <summary>
        /// 4096 is bit 12, so bit 11 (2048) is skipped between OutOfSale and Recovery.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"enmGoodsSaleCategory_Recovery", Value=4096)]
        enmGoodsSaleCategory_Recovery = 4096,
            
        [global::ProtoBuf.ProtoEnum(Name=@"enmGoodsSaleCategory_Lover", Value=8192)]
        enmGoodsSaleCategory_Lover = 8192,
            
        [global::ProtoBuf.ProtoEnum(Name=@"enmGoodsSaleCategory_Exp", Value=16384)]
        enmGoodsSaleCategory_Exp = 16384,
            
        [global::ProtoBuf.ProtoEnum(Name=@"enmGoodsSaleCategory_HostPet", Value=32768)]
        enmGoodsSaleCategory_HostPet = 32768,
            
        [global::ProtoBuf.ProtoEnum(Name=@"enmGoodsSaleCategory_NoShowBuy", Value=65536)]
        enmGoodsSaleCategory_NoShowBuy = 65536,
            
        /// <summary>
        /// Bits 20 to 27, Player through Gift, are exactly the eight bits of
        /// enmGoodsSaleCategory_MarketMask, so every market category lies outside SaleMask.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"enmGoodsSaleCategory_Player", Value=1048576)]
        enmGoodsSaleCategory_Player = 1048576,
            
        [global::ProtoBuf.ProtoEnum(Name=@"enmGoodsSaleCategory_Star", Value=2097152)]
        enmGoodsSaleCategory_Star = 2097152,
            
        [global::ProtoBuf.ProtoEnum(Name=@"enmGoodsSaleCategory_Room", Value=4194304)]
        enmGoodsSaleCategory_Room = 4194304,
            
        [global::ProtoBuf.ProtoEnum(Name=@"enmGoodsSaleCategory_Guild", Value=8388608)]
        enmGoodsSaleCategory_Guild = 8388608,
            
        [global::ProtoBuf.ProtoEnum(Name=@"enmGoodsSaleCategory_Rank", Value=16777216)]
        enmGoodsSaleCategory_Rank = 16777216,
            
        [global::ProtoBuf.ProtoEnum(Name=@"enmGoodsSaleCategory_Pet", Value=33554432)]
        enmGoodsSaleCategory_Pet = 33554432,
            
        [global::ProtoBuf.ProtoEnum(Name=@"enmGoodsSaleCategory_Activity", Value=67108864)]
        enmGoodsSaleCategory_Activity = 67108864,
            
        [global::ProtoBuf.ProtoEnum(Name=@"enmGoodsSaleCategory_Gift", Value=134217728)]
        enmGoodsSaleCategory_Gift = 134217728,
            
        /// <summary>
        /// 1048575 is 0xFFFFF, bits 0 to 19, which covers every member from New to NoShowBuy. For
        /// example, Hot | Discount | Guild is 2 + 16 + 8388608 = 8388626, and masking it with
        /// SaleMask leaves 18 (Hot | Discount).
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"enmGoodsSaleCategory_SaleMask", Value=1048575)]
        enmGoodsSaleCategory_SaleMask = 1048575,
            
        /// <summary>
        /// 267386880 is 0x0FF00000, bits 20 to 27, and the same 8388626 masked with it leaves
        /// 8388608 (Guild). The two masks share no bits, and SaleMask | MarketMask is 0x0FFFFFFF,
        /// so bits 28 to 31 fall outside both.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"enmGoodsSaleCategory_MarketMask", Value=267386880)]
        enmGoodsSaleCategory_MarketMask = 267386880
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006

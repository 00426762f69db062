/*
 * Declares RoundResult, a protobuf-net message contract with 26 optional fields tagged 1 to 26,
 * plus a store for wire fields the class does not declare. Each field sits in a nullable backing
 * field, so "never set" stays distinct from "set to the default". The public property returns a
 * fallback when the backing field is null, and any assignment marks the field present. A paired
 * ...Specified property reports and toggles presence, and private ShouldSerialize... methods pass
 * that presence to the serializer so absent fields are left out. Reset... methods clear presence
 * through the same Specified setter.
 */
using System;
using System.Xml;

namespace RALSAVO {
    using ProtoBuf;

    /// <summary>
    /// Serializable lets .NET binary serialization copy the private nullable fields directly,
    /// presence included. The ProtoContract Name fixes the message name protobuf-net uses, whatever
    /// the C# class is called.
    /// </summary>
    [System.Serializable, ProtoContract(Name=@"RoundResult")]
    public class RoundResult : IExtensible
    {


        /// <summary>
        /// Null means nRoleID is absent. This is the only 64-bit field in the contract; every other
        /// numeric field is backed by int?.
        /// </summary>
        private long? _nRoleID;
        /// <summary>
        /// Tag 1 is this field's identity on the wire. Renumbering any ProtoMember tag breaks
        /// decoding of data written with the old numbers. TwosComplement writes a plain varint, so
        /// a negative value takes ten bytes.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name=@"nRoleID", DataFormat = DataFormat.TwosComplement)]
        public long nRoleID
        {
            // An absent value reads as 0, so callers cannot tell it from an explicit zero without
            // checking nRoleIDSpecified.
            get { return _nRoleID ?? default(long); }
            // Any assignment, including 0, makes the field present, and it will then be
            // serialized.
            set { _nRoleID = value; }
        }
        /// <summary>
        /// XmlIgnore keeps XmlSerializer from writing this flag as its own element, and
        /// Browsable(false) hides it from property grids. XmlSerializer still reads a matching
        /// ...Specified member to decide whether nRoleID itself is written.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nRoleIDSpecified
        {
            // Presence is derived only from the backing field, so there is no separate flag that
            // could drift out of step with the value.
            get { return _nRoleID != null; }
            set
            {
                // The branch runs only when the requested state differs from the current one. With
                // _nRoleID null, setting true gives true == true, so the field takes the getter's
                // value, 0. With _nRoleID at 5, setting true gives true == false, so 5 is kept.
                // Setting false then gives false == false, and the field returns to null.
                if (value == (_nRoleID == null))
                    _nRoleID = value ? (long?)nRoleID : (long?)null;
            }
        }
        /// <summary>
        /// protobuf-net calls a private ShouldSerialize&lt;Member&gt; method to decide whether to
        /// write that member, so an absent nRoleID is omitted rather than sent as 0.
        /// </summary>
        private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }
        /// <summary>
        /// Reset&lt;Member&gt; follows the System.ComponentModel naming pattern. It clears presence
        /// by going through the Specified setter, so the backing field ends up null.
        /// </summary>
        private void ResetnRoleID() { nRoleIDSpecified = false; }

        /// <summary>
        /// nRoundIndex uses the same nullable-backing pattern as nRoleID, as a 32-bit int under tag
        /// 2.
        /// </summary>
        private int? _nRoundIndex;
        [ProtoMember(2, IsRequired = false, Name=@"nRoundIndex", DataFormat = DataFormat.TwosComplement)]
        public int nRoundIndex
        {
            get { return _nRoundIndex ?? default(int); }
            set { _nRoundIndex = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nRoundIndexSpecified
        {
            get { return _nRoundIndex != null; }
            set
            {
                // Setting nRoundIndexSpecified to true on an absent field stores 0 explicitly, so
                // an explicit zero is then written under tag 2.
                if (value == (_nRoundIndex == null))
                    _nRoundIndex = value ? (int?)nRoundIndex : (int?)null;
            }
        }
        private bool ShouldSerializenRoundIndex() { return nRoundIndexSpecified; }
        private void ResetnRoundIndex() { nRoundIndexSpecified = false; }

        /// <summary>
        /// Backing for tag 3. Null means absent, and the property reads 0 in that case.
        /// </summary>
        private int? _nPlaceID;
        [ProtoMember(3, IsRequired = false, Name=@"nPlaceID", DataFormat = DataFormat.TwosComplement)]
        public int nPlaceID
        {
            get { return _nPlaceID ?? default(int); }
            set { _nPlaceID = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nPlaceIDSpecified
        {
            get { return _nPlaceID != null; }
            set
            {
                // Setting the flag to false discards any stored nPlaceID; setting it back to true
                // later restores 0, not the discarded value.
                if (value == (_nPlaceID == null))
                    _nPlaceID = value ? (int?)nPlaceID : (int?)null;
            }
        }
        private bool ShouldSerializenPlaceID() { return nPlaceIDSpecified; }
        private void ResetnPlaceID() { nPlaceIDSpecified = false; }

        /// <summary>
        /// Backing for the enum field at tag 4. As with the numeric fields, null means absent.
        /// </summary>
        private OperationResult? _operationResult;
        /// <summary>
        /// The enum is written as a varint of its underlying integer, so changing the numbers
        /// behind OperationResult members changes what is sent under tag 4.
        /// </summary>
        [ProtoMember(4, IsRequired = false, Name=@"operationResult", DataFormat = DataFormat.TwosComplement)]
        public OperationResult operationResult
        {
            // Unlike the int fields, an absent operationResult reads as enmOperationResult_Miss
            // rather than default(OperationResult), so the fallback is tied to that named member.
            get { return _operationResult ?? OperationResult.enmOperationResult_Miss; }
            set { _operationResult = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool operationResultSpecified
        {
            get { return _operationResult != null; }
            set
            {
                // Setting operationResultSpecified to true while absent stores
                // enmOperationResult_Miss, the getter's fallback, as an explicit value that will
                // then be serialized.
                if (value == (_operationResult == null))
                    _operationResult = value ? (OperationResult?)operationResult : (OperationResult?)null;
            }
        }
        private bool ShouldSerializeoperationResult() { return operationResultSpecified; }
        private void ResetoperationResult() { operationResultSpecified = false; }

        /// <summary>
        /// Backing for tag 5. It has the same absent-reads-as-0 behaviour as the other int fields.
        /// </summary>
        private int? _nScore;
        [ProtoMember(5, IsRequired = false, Name=@"nScore", DataFormat = DataFormat.TwosComplement)]
        public int nScore
        {
            // Reading nScore never shows whether it was received; use nScoreSpecified for that.
            get { return _nScore ?? default(int); }
            set { _nScore = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nScoreSpecified
        {
            get { return _nScore != null; }
            set
            {
                if (value == (_nScore == null))
                    _nScore = value ? (int?)nScore : (int?)null;
            }
        }
        private bool ShouldSerializenScore() { return nScoreSpecified; }
        private void ResetnScore() { nScoreSpecified = false; }

        /// <summary>
        /// Backing for tag 6. It is stored independently of nScore; nothing in this class keeps the
        /// two consistent.
        /// </summary>
        private int? _nTotalScore;
        [ProtoMember(6, IsRequired = false, Name=@"nTotalScore", DataFormat = DataFormat.TwosComplement)]
        public int nTotalScore
        {
            get { return _nTotalScore ?? default(int); }
            set { _nTotalScore = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nTotalScoreSpecified
        {
            get { return _nTotalScore != null; }
            set
            {
                if (value == (_nTotalScore == null))
                    _nTotalScore = value ? (int?)nTotalScore : (int?)null;
            }
        }
        private bool ShouldSerializenTotalScore() { return nTotalScoreSpecified; }
        private void ResetnTotalScore() { nTotalScoreSpecified = false; }

        /// <summary>
        /// Backing for tag 7. Null means absent, and it reads as 0.
        /// </summary>
        private int? _nRank;
        [ProtoMember(7, IsRequired = false, Name=@"nRank", DataFormat = DataFormat.TwosComplement)]
        public int nRank
        {
            get { return _nRank ?? default(int); }
            set { _nRank = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nRankSpecified
        {
            get { return _nRank != null; }
            set
            {
                // The same toggle rule as nRoleIDSpecified: only a change of state touches _nRank,
                // so repeating true keeps any stored value.
                if (value == (_nRank == null))
                    _nRank = value ? (int?)nRank : (int?)null;
            }
        }
        private bool ShouldSerializenRank() { return nRankSpecified; }
        private void ResetnRank() { nRankSpecified = false; }

        /// <summary>
        /// Backing for tag 8. Null means absent, and it reads as 0.
        /// </summary>
        private int? _nComb;
        [ProtoMember(8, IsRequired = false, Name=@"nComb", DataFormat = DataFormat.TwosComplement)]
        public int nComb
        {
            get { return _nComb ?? default(int); }
            set { _nComb = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nCombSpecified
        {
            get { return _nComb != null; }
            set
            {
                if (value == (_nComb == null))
                    _nComb = value ? (int?)nComb : (int?)null;
            }
        }
        private bool ShouldSerializenComb() { return nCombSpecified; }
        private void ResetnComb() { nCombSpecified = false; }

        /// <summary>
        /// Backing for tag 9. It is independent of nComb; no relation between them is enforced
        /// here.
        /// </summary>
        private int? _nMaxComb;
        [ProtoMember(9, IsRequired = false, Name=@"nMaxComb", DataFormat = DataFormat.TwosComplement)]
        public int nMaxComb
        {
            get { return _nMaxComb ?? default(int); }
            set { _nMaxComb = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nMaxCombSpecified
        {
            get { return _nMaxComb != null; }
            set
            {
                if (value == (_nMaxComb == null))
                    _nMaxComb = value ? (int?)nMaxComb : (int?)null;
            }
        }
        private bool ShouldSerializenMaxComb() { return nMaxCombSpecified; }
        private void ResetnMaxComb() { nMaxCombSpecified = false; }

        /// <summary>
        /// Backing for tag 10. Null means absent, and it reads as 0.
        /// </summary>
        private int? _nRealScore;
        [ProtoMember(10, IsRequired = false, Name=@"nRealScore", DataFormat = DataFormat.TwosComplement)]
        public int nRealScore
        {
            get { return _nRealScore ?? default(int); }
            set { _nRealScore = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nRealScoreSpecified
        {
            get { return _nRealScore != null; }
            set
            {
                if (value == (_nRealScore == null))
                    _nRealScore = value ? (int?)nRealScore : (int?)null;
            }
        }
        private bool ShouldSerializenRealScore() { return nRealScoreSpecified; }
        private void ResetnRealScore() { nRealScoreSpecified = false; }

        /// <summary>
        /// Backing for tag 11. It is stored separately from nRealScore, and neither is computed
        /// from the other in this class.
        /// </summary>
        private int? _nTotalRealScore;
        [ProtoMember(11, IsRequired = false, Name=@"nTotalRealScore", DataFormat = DataFormat.TwosComplement)]
        public int nTotalRealScore
        {
            get { return _nTotalRealScore ?? default(int); }
            set { _nTotalRealScore = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nTotalRealScoreSpecified
        {
            get { return _nTotalRealScore != null; }
            set
            {
                if (value == (_nTotalRealScore == null))
                    _nTotalRealScore = value ? (int?)nTotalRealScore : (int?)null;
            }
        }
        private bool ShouldSerializenTotalRealScore() { return nTotalRealScoreSpecified; }
        private void ResetnTotalRealScore() { nTotalRealScoreSpecified = false; }

        /// <summary>
        /// Backing for tag 12. Null means absent, and it reads as 0.
        /// </summary>
        private int? _nTeamRank;
        [ProtoMember(12, IsRequired = false, Name=@"nTeamRank", DataFormat = DataFormat.TwosComplement)]
        public int nTeamRank
        {
            get { return _nTeamRank ?? default(int); }
            set { _nTeamRank = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nTeamRankSpecified
        {
            get { return _nTeamRank != null; }
            set
            {
                if (value == (_nTeamRank == null))
                    _nTeamRank = value ? (int?)nTeamRank : (int?)null;
            }
        }
        private bool ShouldSerializenTeamRank() { return nTeamRankSpecified; }
        private void ResetnTeamRank() { nTeamRankSpecified = false; }

        /// <summary>
        /// Nullable bool backing. Tag 13 uses DataFormat.Default, which for bool writes a varint of
        /// 0 or 1.
        /// </summary>
        private bool? _bBreak;
        [ProtoMember(13, IsRequired = false, Name=@"bBreak", DataFormat = DataFormat.Default)]
        public bool bBreak
        {
            // Absent reads as false, the same as an explicit false; only bBreakSpecified tells
            // them apart.
            get { return _bBreak ?? default(bool); }
            set { _bBreak = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool bBreakSpecified
        {
            get { return _bBreak != null; }
            set
            {
                // With _bBreak null, setting bBreakSpecified to true stores false explicitly. With
                // _bBreak true, setting true changes nothing, and setting false clears it to null.
                if (value == (_bBreak == null))
                    _bBreak = value ? (bool?)bBreak : (bool?)null;
            }
        }
        private bool ShouldSerializebBreak() { return bBreakSpecified; }
        private void ResetbBreak() { bBreakSpecified = false; }

        /// <summary>
        /// Backing for tag 14. It is the first of a run of int fields (tags 14 to 25) that repeat
        /// the same pattern.
        /// </summary>
        private int? _nPerfect;
        [ProtoMember(14, IsRequired = false, Name=@"nPerfect", DataFormat = DataFormat.TwosComplement)]
        public int nPerfect
        {
            get { return _nPerfect ?? default(int); }
            set { _nPerfect = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nPerfectSpecified
        {
            get { return _nPerfect != null; }
            set
            {
                if (value == (_nPerfect == null))
                    _nPerfect = value ? (int?)nPerfect : (int?)null;
            }
        }
        private bool ShouldSerializenPerfect() { return nPerfectSpecified; }
        private void ResetnPerfect() { nPerfectSpecified = false; }

        /// <summary>
        /// Backing for tag 15. Null means absent, and it reads as 0.
        /// </summary>
        private int? _nGreat;
        [ProtoMember(15, IsRequired = false, Name=@"nGreat", DataFormat = DataFormat.TwosComplement)]
        public int nGreat
        {
            get { return _nGreat ?? default(int); }
            set { _nGreat = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nGreatSpecified
        {
            get { return _nGreat != null; }
            set
            {
                if (value == (_nGreat == null))
                    _nGreat = value ? (int?)nGreat : (int?)null;
            }
        }
        private bool ShouldSerializenGreat() { return nGreatSpecified; }
        private void ResetnGreat() { nGreatSpecified = false; }

        /// <summary>
        /// Backing for tag 16. Null means absent, and it reads as 0.
        /// </summary>
        private int? _nGood;
        [ProtoMember(16, IsRequired = false, Name=@"nGood", DataFormat = DataFormat.TwosComplement)]
        public int nGood
        {
            get { return _nGood ?? default(int); }
            set { _nGood = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nGoodSpecified
        {
            get { return _nGood != null; }
            set
            {
                if (value == (_nGood == null))
                    _nGood = value ? (int?)nGood : (int?)null;
            }
        }
        private bool ShouldSerializenGood() { return nGoodSpecified; }
        private void ResetnGood() { nGoodSpecified = false; }

        /// <summary>
        /// Backing for tag 17. It is an int count field, unrelated on the wire to the
        /// enmOperationResult_Miss enum member at tag 4.
        /// </summary>
        private int? _nMiss;
        [ProtoMember(17, IsRequired = false, Name=@"nMiss", DataFormat = DataFormat.TwosComplement)]
        public int nMiss
        {
            get { return _nMiss ?? default(int); }
            set { _nMiss = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nMissSpecified
        {
            get { return _nMiss != null; }
            set
            {
                if (value == (_nMiss == null))
                    _nMiss = value ? (int?)nMiss : (int?)null;
            }
        }
        private bool ShouldSerializenMiss() { return nMissSpecified; }
        private void ResetnMiss() { nMissSpecified = false; }

        /// <summary>
        /// Backing for tag 18. Null means absent, and it reads as 0.
        /// </summary>
        private int? _nCPerfect;
        [ProtoMember(18, IsRequired = false, Name=@"nCPerfect", DataFormat = DataFormat.TwosComplement)]
        public int nCPerfect
        {
            get { return _nCPerfect ?? default(int); }
            set { _nCPerfect = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nCPerfectSpecified
        {
            get { return _nCPerfect != null; }
            set
            {
                if (value == (_nCPerfect == null))
                    _nCPerfect = value ? (int?)nCPerfect : (int?)null;
            }
        }
        private bool ShouldSerializenCPerfect() { return nCPerfectSpecified; }
        private void ResetnCPerfect() { nCPerfectSpecified = false; }

        /// <summary>
        /// Backing for tag 19. It is stored independently of nCPerfect, with no relation enforced
        /// here.
        /// </summary>
        private int? _nMaxCPerfect;
        [ProtoMember(19, IsRequired = false, Name=@"nMaxCPerfect", DataFormat = DataFormat.TwosComplement)]
        public int nMaxCPerfect
        {
            get { return _nMaxCPerfect ?? default(int); }
            set { _nMaxCPerfect = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nMaxCPerfectSpecified
        {
            get { return _nMaxCPerfect != null; }
            set
            {
                if (value == (_nMaxCPerfect == null))
                    _nMaxCPerfect = value ? (int?)nMaxCPerfect : (int?)null;
            }
        }
        private bool ShouldSerializenMaxCPerfect() { return nMaxCPerfectSpecified; }
        private void ResetnMaxCPerfect() { nMaxCPerfectSpecified = false; }

        /// <summary>
        /// Backing for tag 20. Null means absent, and it reads as 0.
        /// </summary>
        private int? _nKeyPerfect;
        [ProtoMember(20, IsRequired = false, Name=@"nKeyPerfect", DataFormat = DataFormat.TwosComplement)]
        public int nKeyPerfect
        {
            get { return _nKeyPerfect ?? default(int); }
            set { _nKeyPerfect = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nKeyPerfectSpecified
        {
            get { return _nKeyPerfect != null; }
            set
            {
                if (value == (_nKeyPerfect == null))
                    _nKeyPerfect = value ? (int?)nKeyPerfect : (int?)null;
            }
        }
        private bool ShouldSerializenKeyPerfect() { return nKeyPerfectSpecified; }
        private void ResetnKeyPerfect() { nKeyPerfectSpecified = false; }

        /// <summary>
        /// Backing for tag 21. Null means absent, and it reads as 0.
        /// </summary>
        private int? _nKeyGreat;
        [ProtoMember(21, IsRequired = false, Name=@"nKeyGreat", DataFormat = DataFormat.TwosComplement)]
        public int nKeyGreat
        {
            get { return _nKeyGreat ?? default(int); }
            set { _nKeyGreat = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nKeyGreatSpecified
        {
            get { return _nKeyGreat != null; }
            set
            {
                if (value == (_nKeyGreat == null))
                    _nKeyGreat = value ? (int?)nKeyGreat : (int?)null;
            }
        }
        private bool ShouldSerializenKeyGreat() { return nKeyGreatSpecified; }
        private void ResetnKeyGreat() { nKeyGreatSpecified = false; }

        /// <summary>
        /// Backing for tag 22. Null means absent, and it reads as 0.
        /// </summary>
        private int? _nKeyGood;
        [ProtoMember(22, IsRequired = false, Name=@"nKeyGood", DataFormat = DataFormat.TwosComplement)]
        public int nKeyGood
        {
            get { return _nKeyGood ?? default(int); }
            set { _nKeyGood = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nKeyGoodSpecified
        {
            get { return _nKeyGood != null; }
            set
            {
                if (value == (_nKeyGood == null))
                    _nKeyGood = value ? (int?)nKeyGood : (int?)null;
            }
        }
        private bool ShouldSerializenKeyGood() { return nKeyGoodSpecified; }
        private void ResetnKeyGood() { nKeyGoodSpecified = false; }

        /// <summary>
        /// Backing for tag 23. Null means absent, and it reads as 0.
        /// </summary>
        private int? _nKeyMiss;
        [ProtoMember(23, IsRequired = false, Name=@"nKeyMiss", DataFormat = DataFormat.TwosComplement)]
        public int nKeyMiss
        {
            get { return _nKeyMiss ?? default(int); }
            set { _nKeyMiss = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nKeyMissSpecified
        {
            get { return _nKeyMiss != null; }
            set
            {
                if (value == (_nKeyMiss == null))
                    _nKeyMiss = value ? (int?)nKeyMiss : (int?)null;
            }
        }
        private bool ShouldSerializenKeyMiss() { return nKeyMissSpecified; }
        private void ResetnKeyMiss() { nKeyMissSpecified = false; }

        /// <summary>
        /// Backing for tag 24. The class does not check it against the nKey... fields; each is set
        /// and read on its own.
        /// </summary>
        private int? _nValidKeyCount;
        [ProtoMember(24, IsRequired = false, Name=@"nValidKeyCount", DataFormat = DataFormat.TwosComplement)]
        public int nValidKeyCount
        {
            get { return _nValidKeyCount ?? default(int); }
            set { _nValidKeyCount = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nValidKeyCountSpecified
        {
            get { return _nValidKeyCount != null; }
            set
            {
                if (value == (_nValidKeyCount == null))
                    _nValidKeyCount = value ? (int?)nValidKeyCount : (int?)null;
            }
        }
        private bool ShouldSerializenValidKeyCount() { return nValidKeyCountSpecified; }
        private void ResetnValidKeyCount() { nValidKeyCountSpecified = false; }

        /// <summary>
        /// Backing for tag 25. Null means absent, and it reads as 0.
        /// </summary>
        private int? _nRoundComb;
        [ProtoMember(25, IsRequired = false, Name=@"nRoundComb", DataFormat = DataFormat.TwosComplement)]
        public int nRoundComb
        {
            get { return _nRoundComb ?? default(int); }
            set { _nRoundComb = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nRoundCombSpecified
        {
            get { return _nRoundComb != null; }
            set
            {
                if (value == (_nRoundComb == null))
                    _nRoundComb = value ? (int?)nRoundComb : (int?)null;
            }
        }
        private bool ShouldSerializenRoundComb() { return nRoundCombSpecified; }
        private void ResetnRoundComb() { nRoundCombSpecified = false; }

        /// <summary>
        /// Backing for the second enum field, tag 26. Null means absent.
        /// </summary>
        private RoundType? _roundType;
        [ProtoMember(26, IsRequired = false, Name=@"roundType", DataFormat = DataFormat.TwosComplement)]
        public RoundType roundType
        {
            // An absent roundType reads as enmRoundType_Normal, so that member is what callers see
            // when tag 26 was not sent.
            get { return _roundType ?? RoundType.enmRoundType_Normal; }
            set { _roundType = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool roundTypeSpecified
        {
            get { return _roundType != null; }
            set
            {
                // Setting roundTypeSpecified to true while absent stores enmRoundType_Normal
                // explicitly, so it will then be written under tag 26.
                if (value == (_roundType == null))
                    _roundType = value ? (RoundType?)roundType : (RoundType?)null;
            }
        }
        private bool ShouldSerializeroundType() { return roundTypeSpecified; }
        private void ResetroundType() { roundTypeSpecified = false; }

        /// <summary>
        /// Holds wire fields whose tags this class does not declare, so they can be carried along
        /// when the message is written again. It stays null until something asks for it with
        /// createIfMissing set to true.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// This is an explicit IExtensible implementation. ProtoBuf.Extensible.GetExtensionObject
        /// creates the store in extensionObject through the ref when createIfMissing is true;
        /// otherwise it returns the current value, which may be null.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}

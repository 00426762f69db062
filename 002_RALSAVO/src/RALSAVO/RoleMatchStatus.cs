/*
 * Carries one role's per-match state as a protobuf-net message: a role id, team, place, alive
 * flag, the nMaxMP, nMP, nMaxSP, nMidSP and nSP values, two scores, a repeated list of ItemBuffer
 * entries and two break fields, under fixed wire tags 1 to 14. Each scalar sits in a nullable
 * backing field, so the object can tell a value that was never set from one that equals its
 * default. The public property reads that field with a fallback, and the matching Specified
 * property shows and edits presence. protobuf-net calls the private ShouldSerialize and Reset
 * methods by name when writing and resetting. Fields from the wire that this class does not
 * declare are kept in the extension object.
 */
using System.Collections.Generic;
using ProtoBuf;
namespace RALSAVO
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RoleMatchStatus")]
    public class RoleMatchStatus : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Null means the role id was never set or was cleared. This null state, not the value 0,
        /// decides whether tag 1 is written.
        /// </summary>
        private long? _nRoleID;
        /// <summary>
        /// TwosComplement writes the long as a plain varint, so any negative id takes ten bytes on
        /// the wire. Tag number 1 must match every peer that reads this message.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"nRoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long nRoleID
        {
            // An unset id reads as 0, so callers that must tell 0 from absent have to check
            // nRoleIDSpecified instead.
            get { return _nRoleID ?? default(long); }
            set { _nRoleID = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nRoleIDSpecified
        {
            get { return _nRoleID != null; }
            // Acts only when the requested state differs from the current one. With _nRoleID null,
            // setting true stores this.nRoleID, which is 0, and makes the field present. With
            // _nRoleID at 5, setting true leaves 5 in place and setting false clears it to null.
            // Every Specified setter in this class follows the same rule.
            set { if (value == (_nRoleID == null)) _nRoleID = value ? this.nRoleID : (long?)null; }
        }
        /// <summary>
        /// protobuf-net finds this method by its name pattern and skips tag 1 when it returns
        /// false, so an unset id is left off the wire entirely.
        /// </summary>
        private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }
        /// <summary>
        /// Clearing through the Specified setter returns the field to null rather than 0, which
        /// restores the absent state.
        /// </summary>
        private void ResetnRoleID() { nRoleIDSpecified = false; }

        private global::RALSAVO.Team? _team;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"team", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::RALSAVO.Team team
        {
            // When no team was set, the getter falls back to enmTeam_Red. An unset team therefore
            // reads the same as an explicit enmTeam_Red, and only teamSpecified separates the two.
            get { return _team ?? global::RALSAVO.Team.enmTeam_Red; }
            set { _team = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool teamSpecified
        {
            get { return _team != null; }
            // Turning presence on while _team is null stores enmTeam_Red, because this.team
            // returns the fallback at that moment.
            set { if (value == (_team == null)) _team = value ? this.team : (global::RALSAVO.Team?)null; }
        }
        private bool ShouldSerializeteam() { return teamSpecified; }
        private void Resetteam() { teamSpecified = false; }

        private int? _nPlaceID;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"nPlaceID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
            set { if (value == (_nPlaceID == null)) _nPlaceID = value ? this.nPlaceID : (int?)null; }
        }
        private bool ShouldSerializenPlaceID() { return nPlaceIDSpecified; }
        private void ResetnPlaceID() { nPlaceIDSpecified = false; }

        /// <summary>
        /// Booleans use DataFormat.Default, which writes one varint of 0 or 1. As with the numbers,
        /// a null here keeps tag 4 off the wire even though the getter reads false.
        /// </summary>
        private bool? _bAlive;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"bAlive", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool bAlive
        {
            get { return _bAlive ?? default(bool); }
            set { _bAlive = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool bAliveSpecified
        {
            get { return _bAlive != null; }
            set { if (value == (_bAlive == null)) _bAlive = value ? this.bAlive : (bool?)null; }
        }
        private bool ShouldSerializebAlive() { return bAliveSpecified; }
        private void ResetbAlive() { bAliveSpecified = false; }

        /// <summary>
        /// nMaxMP through nSP follow the same pattern under tags 5 to 9. Nothing here checks that a
        /// current value stays within its maximum, so any int, negatives included, is carried as
        /// given.
        /// </summary>
        private int? _nMaxMP;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"nMaxMP", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nMaxMP
        {
            get { return _nMaxMP ?? default(int); }
            set { _nMaxMP = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nMaxMPSpecified
        {
            get { return _nMaxMP != null; }
            set { if (value == (_nMaxMP == null)) _nMaxMP = value ? this.nMaxMP : (int?)null; }
        }
        private bool ShouldSerializenMaxMP() { return nMaxMPSpecified; }
        private void ResetnMaxMP() { nMaxMPSpecified = false; }

        private int? _nMP;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"nMP", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nMP
        {
            get { return _nMP ?? default(int); }
            set { _nMP = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nMPSpecified
        {
            get { return _nMP != null; }
            set { if (value == (_nMP == null)) _nMP = value ? this.nMP : (int?)null; }
        }
        private bool ShouldSerializenMP() { return nMPSpecified; }
        private void ResetnMP() { nMPSpecified = false; }

        private int? _nMaxSP;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"nMaxSP", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nMaxSP
        {
            get { return _nMaxSP ?? default(int); }
            set { _nMaxSP = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nMaxSPSpecified
        {
            get { return _nMaxSP != null; }
            set { if (value == (_nMaxSP == null)) _nMaxSP = value ? this.nMaxSP : (int?)null; }
        }
        private bool ShouldSerializenMaxSP() { return nMaxSPSpecified; }
        private void ResetnMaxSP() { nMaxSPSpecified = false; }

        private int? _nMidSP;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"nMidSP", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nMidSP
        {
            get { return _nMidSP ?? default(int); }
            set { _nMidSP = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nMidSPSpecified
        {
            get { return _nMidSP != null; }
            set { if (value == (_nMidSP == null)) _nMidSP = value ? this.nMidSP : (int?)null; }
        }
        private bool ShouldSerializenMidSP() { return nMidSPSpecified; }
        private void ResetnMidSP() { nMidSPSpecified = false; }

        private int? _nSP;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"nSP", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nSP
        {
            get { return _nSP ?? default(int); }
            set { _nSP = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nSPSpecified
        {
            get { return _nSP != null; }
            set { if (value == (_nSP == null)) _nSP = value ? this.nSP : (int?)null; }
        }
        private bool ShouldSerializenSP() { return nSPSpecified; }
        private void ResetnSP() { nSPSpecified = false; }

        private int? _nScore;
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"nScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nScore
        {
            get { return _nScore ?? default(int); }
            set { _nScore = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nScoreSpecified
        {
            get { return _nScore != null; }
            set { if (value == (_nScore == null)) _nScore = value ? this.nScore : (int?)null; }
        }
        private bool ShouldSerializenScore() { return nScoreSpecified; }
        private void ResetnScore() { nScoreSpecified = false; }

        /// <summary>
        /// nTotalScore is stored separately from nScore; no code here derives one from the other.
        /// </summary>
        private int? _nTotalScore;
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"nTotalScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
            set { if (value == (_nTotalScore == null)) _nTotalScore = value ? this.nTotalScore : (int?)null; }
        }
        private bool ShouldSerializenTotalScore() { return nTotalScoreSpecified; }
        private void ResetnTotalScore() { nTotalScoreSpecified = false; }

        /// <summary>
        /// The list is created once and has no setter, so callers and the deserializer add to this
        /// same instance. It has no presence flag, and an empty list adds no tag 12 entries to the
        /// output.
        /// </summary>
        private readonly List<global::RALSAVO.ItemBuffer> _arrMatchBuf = new List<global::RALSAVO.ItemBuffer>();
        [global::ProtoBuf.ProtoMember(12, Name = @"arrMatchBuf", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<global::RALSAVO.ItemBuffer> arrMatchBuf
        {
            get { return _arrMatchBuf; }
        }

        /// <summary>
        /// nNoBreak and bMustBreak are separate fields, and nothing here keeps them consistent with
        /// each other.
        /// </summary>
        private int? _nNoBreak;
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"nNoBreak", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nNoBreak
        {
            get { return _nNoBreak ?? default(int); }
            set { _nNoBreak = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nNoBreakSpecified
        {
            get { return _nNoBreak != null; }
            set { if (value == (_nNoBreak == null)) _nNoBreak = value ? this.nNoBreak : (int?)null; }
        }
        private bool ShouldSerializenNoBreak() { return nNoBreakSpecified; }
        private void ResetnNoBreak() { nNoBreakSpecified = false; }

        private bool? _bMustBreak;
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name = @"bMustBreak", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool bMustBreak
        {
            get { return _bMustBreak ?? default(bool); }
            set { _bMustBreak = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool bMustBreakSpecified
        {
            get { return _bMustBreak != null; }
            set { if (value == (_bMustBreak == null)) _bMustBreak = value ? this.bMustBreak : (bool?)null; }
        }
        private bool ShouldSerializebMustBreak() { return bMustBreakSpecified; }
        private void ResetbMustBreak() { bMustBreakSpecified = false; }

        /// <summary>
        /// Holds fields read from the wire whose tags this class does not declare. It stays null
        /// until protobuf-net asks for it with createIfMissing set to true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Delegates to Extensible.GetExtensionObject, which creates the store lazily through the
        /// ref so that this field is filled on first need.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

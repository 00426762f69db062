/*
 * Carries a team's match result as a protobuf-net message, with a team, a score and a rank under
 * tags 1 to 3. It uses the same pattern as RoleMatchStatus: nullable backing fields record
 * presence, the public properties read with a fallback, and the Specified, ShouldSerialize and
 * Reset members let protobuf-net leave unset values out.
 */
namespace RALSAVO
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"TeamMatchStatus")]
    public class TeamMatchStatus : global::ProtoBuf.IExtensible
    {
        private global::RALSAVO.Team? _team;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"team", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::RALSAVO.Team team
        {
            // An unset team reads as enmTeam_Red, the same fallback RoleMatchStatus uses, so check
            // teamSpecified to tell it from an explicit choice.
            get { return _team ?? global::RALSAVO.Team.enmTeam_Red; }
            set { _team = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool teamSpecified
        {
            get { return _team != null; }
            set { if (value == (_team == null)) _team = value ? this.team : (global::RALSAVO.Team?)null; }
        }
        private bool ShouldSerializeteam() { return teamSpecified; }
        private void Resetteam() { teamSpecified = false; }

        private int? _nScore;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"nScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
        /// nRank reads 0 when absent. Nothing here computes it from nScore or checks it against
        /// other teams.
        /// </summary>
        private int? _nRank;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"nRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
            set { if (value == (_nRank == null)) _nRank = value ? this.nRank : (int?)null; }
        }
        private bool ShouldSerializenRank() { return nRankSpecified; }
        private void ResetnRank() { nRankSpecified = false; }

        /// <summary>
        /// Keeps wire fields this class does not declare, so they are written back out unchanged
        /// when the object is serialized again.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

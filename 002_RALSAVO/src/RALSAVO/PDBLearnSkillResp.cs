namespace RALSAVO
{
    using ProtoBuf;
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;

    [Serializable, ProtoBuf.ProtoContract(Name="PDBLearnSkillResp")]
    public class PDBLearnSkillResp : IExtensible, IResp
    {
        private int? _nErrorCode;
        private long? _nRoleID;
        private GameSkillID? _skillID;
        private uint? _nLevel;
        private IExtension extensionObject;

        public PDBLearnSkillResp()
        {
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        /// <summary>
        /// ZigZag maps small negative codes to short varints: -1 becomes 1 and takes one byte,
        /// where two's complement would spend ten bytes on it.
        /// </summary>
        [ProtoMember(1, IsRequired=false, Name="nErrorCode", DataFormat=DataFormat.ZigZag)]
        public int nErrorCode
        {
            get { return _nErrorCode ?? 0; }
            set { _nErrorCode = value; }
        }

        [XmlIgnore, Browsable(false)]
        public bool nErrorCodeSpecified
        {
            get { return _nErrorCode != null; }
            // Setting true on an unset code stores 0 from the getter, so the message then writes
            // an explicit zero; setting false clears it; a call that matches the current state
            // leaves the value as is.
            set { if (value == (_nErrorCode == null)) _nErrorCode = value ? (int?)nErrorCode : null; }
        }

        private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }

        private void ResetnErrorCode() { nErrorCodeSpecified = false; }

        [ProtoMember(2, IsRequired=false, Name="nRoleID", DataFormat=DataFormat.TwosComplement)]
        public long nRoleID
        {
            get { return _nRoleID ?? 0L; }
            set { _nRoleID = value; }
        }

        [XmlIgnore, Browsable(false)]
        public bool nRoleIDSpecified
        {
            get { return _nRoleID != null; }
            set { if (value == (_nRoleID == null)) _nRoleID = value ? (long?)nRoleID : null; }
        }

        private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }

        private void ResetnRoleID() { nRoleIDSpecified = false; }

        [ProtoMember(3, IsRequired=false, Name="skillID", DataFormat=DataFormat.TwosComplement)]
        public GameSkillID skillID
        {
            // When tag 3 is absent the getter yields GameSkillID.enmSkillID_None, which a reader
            // cannot tell from an explicitly sent None without checking skillIDSpecified.
            get { return _skillID ?? GameSkillID.enmSkillID_None; }
            set { _skillID = value; }
        }

        [Browsable(false), XmlIgnore]
        public bool skillIDSpecified
        {
            get { return _skillID != null; }
            set { if (value == (_skillID == null)) _skillID = value ? (GameSkillID?)skillID : null; }
        }

        private bool ShouldSerializeskillID() { return skillIDSpecified; }

        private void ResetskillID() { skillIDSpecified = false; }

        [ProtoMember(4, IsRequired=false, Name="nLevel", DataFormat=DataFormat.TwosComplement)]
        public uint nLevel
        {
            get { return _nLevel ?? 0u; }
            set { _nLevel = value; }
        }

        [Browsable(false), XmlIgnore]
        public bool nLevelSpecified
        {
            get { return _nLevel != null; }
            set { if (value == (_nLevel == null)) _nLevel = value ? (uint?)nLevel : null; }
        }

        private bool ShouldSerializenLevel() { return nLevelSpecified; }

        private void ResetnLevel() { nLevelSpecified = false; }
    }
}

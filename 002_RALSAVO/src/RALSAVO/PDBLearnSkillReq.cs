/*
 * Protobuf-net message carrying a role ID, a skill ID and a level as optional fields tagged 1 to
 * 3. Each field keeps a nullable backing value so that "unset" differs from "set to the default".
 * The getter falls back to a default, and the Specified property reports or changes presence. The
 * private ShouldSerialize and Reset methods let the serializer skip absent fields and clear them.
 */
namespace RALSAVO
{
    using ProtoBuf;
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;

    [Serializable, ProtoBuf.ProtoContract(Name="PDBLearnSkillReq")]
    public class PDBLearnSkillReq : IExtensible, IReq
    {
        private long? _nRoleID;
        private GameSkillID? _skillID;
        private uint? _nLevel;
        /// <summary>
        /// Stores fields read under tags this class does not declare, so they survive a read and a
        /// write; it stays null until requested with createIfMissing true.
        /// </summary>
        private IExtension extensionObject;

        public PDBLearnSkillReq()
        {
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        [ProtoMember(1, IsRequired=false, Name="nRoleID", DataFormat=DataFormat.TwosComplement)]
        public long nRoleID
        {
            get { return _nRoleID ?? 0L; }
            set { _nRoleID = value; }
        }

        [Browsable(false), XmlIgnore]
        public bool nRoleIDSpecified
        {
            get { return _nRoleID != null; }
            // Acts only when the requested state differs from the current one: true on an unset
            // field stores the getter's fallback 0, false on a set field drops it, and true on a
            // field holding 42 keeps 42.
            set { if (value == (_nRoleID == null)) _nRoleID = value ? (long?)nRoleID : null; }
        }

        private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }

        private void ResetnRoleID() { nRoleIDSpecified = false; }

        [ProtoMember(2, IsRequired=false, Name="skillID", DataFormat=DataFormat.TwosComplement)]
        public GameSkillID skillID
        {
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

        [ProtoMember(3, IsRequired=false, Name="nLevel", DataFormat=DataFormat.TwosComplement)]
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

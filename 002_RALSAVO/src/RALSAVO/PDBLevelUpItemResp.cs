namespace RALSAVO
{
    using ProtoBuf;
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;

    [Serializable, ProtoBuf.ProtoContract(Name="PDBLevelUpItemResp")]
    public class PDBLevelUpItemResp : IExtensible, IResp
    {
        private int? _nErrorCode;
        private long? _nRoleID;
        private long? _nItemInsID;
        private int? _nNewLevel;
        private IExtension extensionObject;

        public PDBLevelUpItemResp()
        {
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        /// <summary>
        /// Zig-zag encoding keeps negative error codes short: -2 is written as 3 in a single byte.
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

        [Browsable(false), XmlIgnore]
        public bool nRoleIDSpecified
        {
            get { return _nRoleID != null; }
            // Toggles presence only on a real change: true on an unset ID stores 0, false on a set
            // ID discards it, and repeating the current state does nothing.
            set { if (value == (_nRoleID == null)) _nRoleID = value ? (long?)nRoleID : null; }
        }

        private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }

        private void ResetnRoleID() { nRoleIDSpecified = false; }

        [ProtoMember(3, IsRequired=false, Name="nItemInsID", DataFormat=DataFormat.TwosComplement)]
        public long nItemInsID
        {
            get { return _nItemInsID ?? 0L; }
            set { _nItemInsID = value; }
        }

        [Browsable(false), XmlIgnore]
        public bool nItemInsIDSpecified
        {
            get { return _nItemInsID != null; }
            set { if (value == (_nItemInsID == null)) _nItemInsID = value ? (long?)nItemInsID : null; }
        }

        private bool ShouldSerializenItemInsID() { return nItemInsIDSpecified; }

        private void ResetnItemInsID() { nItemInsIDSpecified = false; }

        /// <summary>
        /// Plain varint for a signed int: a negative level would be sign-extended to ten bytes,
        /// while values 0 to 127 take one.
        /// </summary>
        [ProtoMember(4, IsRequired=false, Name="nNewLevel", DataFormat=DataFormat.TwosComplement)]
        public int nNewLevel
        {
            get { return _nNewLevel ?? 0; }
            set { _nNewLevel = value; }
        }

        [Browsable(false), XmlIgnore]
        public bool nNewLevelSpecified
        {
            get { return _nNewLevel != null; }
            set { if (value == (_nNewLevel == null)) _nNewLevel = value ? (int?)nNewLevel : null; }
        }

        private bool ShouldSerializenNewLevel() { return nNewLevelSpecified; }

        private void ResetnNewLevel() { nNewLevelSpecified = false; }
    }
}

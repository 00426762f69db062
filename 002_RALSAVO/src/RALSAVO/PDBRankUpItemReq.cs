namespace RALSAVO
{
    using ProtoBuf;
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;

    [Serializable, ProtoBuf.ProtoContract(Name="PDBRankUpItemReq")]
    public class PDBRankUpItemReq : IExtensible, IReq
    {
        private long? _nRoleID;
        private long? _nItemInsID;
        private IExtension extensionObject;

        public PDBRankUpItemReq()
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
            // Flipping to true on an unset ID stores 0, so the field is written as an explicit
            // zero; flipping to false sets it back to null.
            set { if (value == (_nRoleID == null)) _nRoleID = value ? (long?)nRoleID : null; }
        }

        private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }

        private void ResetnRoleID() { nRoleIDSpecified = false; }

        [ProtoMember(2, IsRequired=false, Name="nItemInsID", DataFormat=DataFormat.TwosComplement)]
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
    }
}

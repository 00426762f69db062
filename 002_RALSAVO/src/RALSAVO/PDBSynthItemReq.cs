namespace RALSAVO
{
    using ProtoBuf;
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;

    [Serializable, ProtoBuf.ProtoContract(Name="PDBSynthItemReq")]
    public class PDBSynthItemReq : IExtensible, IReq
    {
        private long? _nRoleID;
        private int? _nItemID;
        private IExtension extensionObject;

        public PDBSynthItemReq()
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
            set { if (value == (_nRoleID == null)) _nRoleID = value ? (long?)nRoleID : null; }
        }

        private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }

        private void ResetnRoleID() { nRoleIDSpecified = false; }

        /// <summary>
        /// An unset field and an explicit 0 read the same through nItemID; only nItemIDSpecified
        /// tells them apart, and only a set field is written.
        /// </summary>
        [ProtoMember(2, IsRequired=false, Name="nItemID", DataFormat=DataFormat.TwosComplement)]
        public int nItemID
        {
            get { return _nItemID ?? 0; }
            set { _nItemID = value; }
        }

        [Browsable(false), XmlIgnore]
        public bool nItemIDSpecified
        {
            get { return _nItemID != null; }
            // Setting true on an unset item ID stores 0, setting false nulls it, and setting the
            // current state again leaves it untouched.
            set { if (value == (_nItemID == null)) _nItemID = value ? (int?)nItemID : null; }
        }

        private bool ShouldSerializenItemID() { return nItemIDSpecified; }

        private void ResetnItemID() { nItemIDSpecified = false; }
    }
}

namespace RALSAVO
{
    using ProtoBuf;
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;

    [Serializable, ProtoBuf.ProtoContract(Name="PDBRankUpItemResp")]
    public class PDBRankUpItemResp : IExtensible, IResp
    {
        private int? _nErrorCode;
        private long? _nRoleID;
        private long? _nItemInsID;
        private int? _nNewRank;
        private IExtension extensionObject;

        public PDBRankUpItemResp()
        {
        }

        /// <summary>
        /// Hands protobuf-net the extension store, allocating it on first use only when
        /// createIfMissing is true.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        [ProtoMember(1, IsRequired=false, Name="nErrorCode", DataFormat=DataFormat.ZigZag)]
        public int nErrorCode
        {
            get { return _nErrorCode ?? 0; }
            set { _nErrorCode = value; }
        }

        [Browsable(false), XmlIgnore]
        public bool nErrorCodeSpecified
        {
            get { return _nErrorCode != null; }
            // Changes presence only when it differs from the request; enabling an absent code
            // stores 0 taken from the getter, and disabling a present one nulls it.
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
        /// A negative rank here would cost ten bytes as a two's-complement varint, unlike the
        /// zig-zag error code at tag 1.
        /// </summary>
        [ProtoMember(4, IsRequired=false, Name="nNewRank", DataFormat=DataFormat.TwosComplement)]
        public int nNewRank
        {
            get { return _nNewRank ?? 0; }
            set { _nNewRank = value; }
        }

        [Browsable(false), XmlIgnore]
        public bool nNewRankSpecified
        {
            get { return _nNewRank != null; }
            set { if (value == (_nNewRank == null)) _nNewRank = value ? (int?)nNewRank : null; }
        }

        /// <summary>
        /// Returning false makes the serializer omit tag 4 entirely, so a reader sees
        /// nNewRankSpecified false and nNewRank 0.
        /// </summary>
        private bool ShouldSerializenNewRank() { return nNewRankSpecified; }

        private void ResetnNewRank() { nNewRankSpecified = false; }
    }
}

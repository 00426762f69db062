/*
 * Three protobuf-net message contracts that read and update a list of integer item IDs tied to a
 * role ID. The get request carries only the role ID. The get response adds a ZigZag error code and
 * the item ID list. The update request carries the role ID, an item ID list and a ManageType
 * value. Scalars use the same nullable-field, Specified-flag and ShouldSerialize pattern, so an
 * explicit default can be told apart from an absent field.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace RALSAVO
{
    /// <summary>
    /// 获取董事会请求
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PDBGetFavourReq")]
    public class PDBGetFavourReq : global::ProtoBuf.IExtensible, IReq
    {
        public PDBGetFavourReq() {}

        /// <summary>
        /// An absent role ID reads as 0; nRoleIDSpecified tells whether 0 was actually sent.
        /// </summary>
        private long? _nRoleID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nRoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long nRoleID
        {
            get { return _nRoleID ?? default(long); }
            set { _nRoleID = value; }
        }
        [XmlIgnore, Browsable(false)]
        public bool nRoleIDSpecified
        {
            get { return _nRoleID != null; }
            set { if (value == (_nRoleID == null)) _nRoleID = value ? this.nRoleID : (long?)null; }
        }
        private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }
        private void ResetnRoleID() { nRoleIDSpecified = false; }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// 获取董事会返回
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PDBGetFavourResp")]
    public class PDBGetFavourResp : global::ProtoBuf.IExtensible, IResp
    {
        public PDBGetFavourResp() {}

        private int? _nErrorCode;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nErrorCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int nErrorCode
        {
            get { return _nErrorCode ?? default(int); }
            set { _nErrorCode = value; }
        }
        [XmlIgnore, Browsable(false)]
        public bool nErrorCodeSpecified
        {
            get { return _nErrorCode != null; }
            set { if (value == (_nErrorCode == null)) _nErrorCode = value ? this.nErrorCode : (int?)null; }
        }
        private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
        private void ResetnErrorCode() { nErrorCodeSpecified = false; }

        private long? _nRoleID;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nRoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long nRoleID
        {
            get { return _nRoleID ?? default(long); }
            set { _nRoleID = value; }
        }
        [XmlIgnore, Browsable(false)]
        public bool nRoleIDSpecified
        {
            get { return _nRoleID != null; }
            set { if (value == (_nRoleID == null)) _nRoleID = value ? this.nRoleID : (long?)null; }
        }
        private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }
        private void ResetnRoleID() { nRoleIDSpecified = false; }

        /// <summary>
        /// This is a repeated field 3 of ints written as two's-complement varints, so a negative ID
        /// costs ten bytes. The list is never null and is filled in place during decoding, and an
        /// empty list sends nothing.
        /// </summary>
        private readonly List<int> _arrItemID = new List<int>();
        [global::ProtoBuf.ProtoMember(3, Name=@"arrItemID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> arrItemID
        {
            // The same instance is always returned, so changes a caller makes through it change
            // the message directly.
            get { return _arrItemID; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// 更新董事会请求
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PDBUpdateFavourReq")]
    public class PDBUpdateFavourReq : global::ProtoBuf.IExtensible, IReq
    {
        public PDBUpdateFavourReq() {}

        private long? _nRoleID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nRoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long nRoleID
        {
            get { return _nRoleID ?? default(long); }
            set { _nRoleID = value; }
        }
        [XmlIgnore, Browsable(false)]
        public bool nRoleIDSpecified
        {
            get { return _nRoleID != null; }
            set { if (value == (_nRoleID == null)) _nRoleID = value ? this.nRoleID : (long?)null; }
        }
        private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }
        private void ResetnRoleID() { nRoleIDSpecified = false; }

        /// <summary>
        /// This list is declared before manageType but uses field number 3 while manageType uses 2.
        /// The numbers, not the declaration order, define the wire layout, so renumbering either
        /// field breaks compatibility with the peer.
        /// </summary>
        private readonly List<int> _arrItemID = new List<int>();
        [global::ProtoBuf.ProtoMember(3, Name=@"arrItemID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> arrItemID
        {
            get { return _arrItemID; }
        }

        /// <summary>
        /// An absent manageType reads as ManageType.enmManageType_None; manageTypeSpecified
        /// separates an explicit None from an omitted field.
        /// </summary>
        private ManageType? _manageType;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"manageType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ManageType manageType
        {
            get { return _manageType ?? ManageType.enmManageType_None; }
            set { _manageType = value; }
        }
        [XmlIgnore, Browsable(false)]
        public bool manageTypeSpecified
        {
            get { return _manageType != null; }
            // Setting this flag to true while the field is null stores enmManageType_None
            // explicitly, and setting it to false clears the field back to absent.
            set { if (value == (_manageType == null)) _manageType = value ? this.manageType : (ManageType?)null; }
        }
        private bool ShouldSerializemanageType() { return manageTypeSpecified; }
        private void ResetmanageType() { manageTypeSpecified = false; }

        private IExtension extensionObject;
        /// <summary>
        /// Unknown field numbers are kept here so they round-trip, and the object is created only
        /// on request.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

/*
 * Declares protobuf-net message contracts that carry role IDs, mail IDs, mail detail lists, avatar
 * data, role power lists and GM asset or item lists between servers. Each optional scalar is kept
 * in a nullable backing field so the class can tell a value never set from one set to its default.
 * The public property hides that null behind a default value, while the matching Specified
 * property and the ShouldSerialize and Reset methods expose and control presence. Repeated fields
 * are read-only lists created with the object and filled in place by the serializer. Every class
 * keeps unrecognised wire fields in an extension object so they survive a read and rewrite.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace RALSAVO
{
    #region 服务器内部通知
    #region PDBDeleteMailNoti

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PDBDeleteMailNoti")]
    public partial class PDBDeleteMailNoti : global::ProtoBuf.IExtensible, global::ProtoBuf.INoti
    {
        /// <summary>
        /// Null means the field was absent on the wire or never assigned; the getter maps that to
        /// 0, so only nRoleIDSpecified can tell a real 0 from absence.
        /// </summary>
        private long? _nRoleID;

        private long? _nMailID;
        /// <summary>
        /// Holds fields of an incoming message whose numbers this class does not declare, so
        /// re-serializing the object writes them back; it stays null until the extension helper is
        /// asked to create it.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Field number 1 is this member's wire identity and must not change or peers will misread
        /// it; the Name only affects schema output. TwosComplement writes a plain varint, so a
        /// negative value costs ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"nRoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long nRoleID
        {
            get { return _nRoleID ?? default(long); }
            // Any assignment, including 0, marks the field present so it will be serialized.
            set { _nRoleID = value; }
        }
        /// <summary>
        /// XmlIgnore and Browsable(false) keep this helper flag out of XML output and property
        /// grids; it reports the backing field's state and stores nothing of its own.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nRoleIDSpecified
        {
            get { return _nRoleID != null; }
            // Acts only when the requested state differs from the current one. Trace: with
            // _nRoleID null, setting true evaluates this.nRoleID, which yields 0, so the field
            // becomes present holding 0; with _nRoleID 5, setting false clears it to null; setting
            // true while 5 is stored leaves 5 untouched.
            set { if (value == (_nRoleID == null)) _nRoleID = value ? this.nRoleID : (long?)null; }
        }
        /// <summary>
        /// protobuf-net matches ShouldSerialize and Reset members to the property by name, so they
        /// must be renamed together with it; an absent field is skipped on write.
        /// </summary>
        private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }
        private void ResetnRoleID() { nRoleIDSpecified = false; }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"nMailID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long nMailID
        {
            get { return _nMailID ?? default(long); }
            set { _nMailID = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nMailIDSpecified
        {
            get { return _nMailID != null; }
            set { if (value == (_nMailID == null)) _nMailID = value ? this.nMailID : (long?)null; }
        }
        private bool ShouldSerializenMailID() { return nMailIDSpecified; }
        private void ResetnMailID() { nMailIDSpecified = false; }

        /// <summary>
        /// Explicit interface implementation, so extension data is reachable only through an
        /// IExtensible reference; the helper creates the store on demand when createIfMissing is
        /// true and otherwise returns the existing one, possibly null.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    #endregion

    #region PDBMailUpdateNoti

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PDBMailUpdateNoti")]
    public partial class PDBMailUpdateNoti : global::ProtoBuf.IExtensible, global::ProtoBuf.INoti
    {
        /// <summary>
        /// Public parameterless constructor that protobuf-net can use to create the object before
        /// reading fields into it.
        /// </summary>
        public PDBMailUpdateNoti() { }

        private long? _nRoleID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"nRoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long nRoleID
        {
            get { return _nRoleID ?? default(long); }
            set { _nRoleID = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nRoleIDSpecified
        {
            get { return _nRoleID != null; }
            set { if (value == (_nRoleID == null)) _nRoleID = value ? this.nRoleID : (long?)null; }
        }
        private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }
        private void ResetnRoleID() { nRoleIDSpecified = false; }

        /// <summary>
        /// Readonly and get-only: the serializer adds decoded MailDetail items to this existing
        /// instance instead of replacing it, so the list is never null. Repeated fields have no
        /// Specified flag, and an empty list writes nothing, so empty and absent read back the
        /// same.
        /// </summary>
        private readonly List<RALSAVO.MailDetail> _arrMailList = new List<RALSAVO.MailDetail>();
        [global::ProtoBuf.ProtoMember(2, Name = @"arrMailList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<RALSAVO.MailDetail> arrMailList { get { return _arrMailList; } }

        private global::ProtoBuf.IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    #endregion

    #endregion

    #region 服务器之间消息
    #region PDBGradeAvatarReq

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PDBGradeAvatarReq")]
    public partial class PDBGradeAvatarReq : global::ProtoBuf.IExtensible, global::ProtoBuf.IReq
    {
        private long? _nRoleID;

        /// <summary>
        /// When absent, source reads as enmSourceChannel_None, so an omitted value and an explicit
        /// None differ only through sourceSpecified.
        /// </summary>
        private SourceChannel? _source;

        private int? _nID;

        private AvatarInfo _stAvatarInfo;

        private bool? _bCheck;
        private global::ProtoBuf.IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"nRoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long nRoleID
        {
            get { return _nRoleID ?? default(long); }
            set { _nRoleID = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nRoleIDSpecified
        {
            get { return _nRoleID != null; }
            set { if (value == (_nRoleID == null)) _nRoleID = value ? this.nRoleID : (long?)null; }
        }
        private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }
        private void ResetnRoleID() { nRoleIDSpecified = false; }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"source", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public SourceChannel source
        {
            get { return _source ?? SourceChannel.enmSourceChannel_None; }
            set { _source = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool sourceSpecified
        {
            get { return _source != null; }
            set { if (value == (_source == null)) _source = value ? this.source : (SourceChannel?)null; }
        }
        private bool ShouldSerializesource() { return sourceSpecified; }
        private void Resetsource() { sourceSpecified = false; }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"nID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nID
        {
            get { return _nID ?? default(int); }
            set { _nID = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nIDSpecified
        {
            get { return _nID != null; }
            set { if (value == (_nID == null)) _nID = value ? this.nID : (int?)null; }
        }
        private bool ShouldSerializenID() { return nIDSpecified; }
        private void ResetnID() { nIDSpecified = false; }

        /// <summary>
        /// A message reference with no Specified flag: null means the field is not written, and
        /// DefaultValue(null) declares null as its default.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"stAvatarInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public AvatarInfo stAvatarInfo
        {
            get { return _stAvatarInfo; }
            set { _stAvatarInfo = value; }
        }

        /// <summary>
        /// DataFormat.Default writes a bool as a varint of 0 or 1; assigning false still marks the
        /// field present.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"bCheck", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool bCheck
        {
            get { return _bCheck ?? default(bool); }
            set { _bCheck = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool bCheckSpecified
        {
            get { return _bCheck != null; }
            set { if (value == (_bCheck == null)) _bCheck = value ? this.bCheck : (bool?)null; }
        }
        private bool ShouldSerializebCheck() { return bCheckSpecified; }
        private void ResetbCheck() { bCheckSpecified = false; }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    #endregion

    #region PDBGetRolePowerReq

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PDBGetRolePowerReq")]
    public partial class PDBGetRolePowerReq : global::ProtoBuf.IExtensible, global::ProtoBuf.IReq
    {
        public PDBGetRolePowerReq() { }

        /// <summary>
        /// When absent, avatarType reads as enmAvatarType_Normal; avatarTypeSpecified is the only
        /// way to tell an explicit Normal from an omitted value.
        /// </summary>
        private AvatarType? _avatarType;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"avatarType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public AvatarType avatarType
        {
            get { return _avatarType ?? AvatarType.enmAvatarType_Normal; }
            set { _avatarType = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool avatarTypeSpecified
        {
            get { return _avatarType != null; }
            set { if (value == (_avatarType == null)) _avatarType = value ? this.avatarType : (AvatarType?)null; }
        }
        private bool ShouldSerializeavatarType() { return avatarTypeSpecified; }
        private void ResetavatarType() { avatarTypeSpecified = false; }

        /// <summary>
        /// Each role ID is written with TwosComplement like the scalar longs, and items keep the
        /// order in which they were added.
        /// </summary>
        private readonly List<long> _arrRoleList = new List<long>();
        [global::ProtoBuf.ProtoMember(2, Name = @"arrRoleList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<long> arrRoleList { get { return _arrRoleList; } }

        private global::ProtoBuf.IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    #endregion

    #region PDBGetRolePowerResp

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PDBGetRolePowerResp")]
    public partial class PDBGetRolePowerResp : global::ProtoBuf.IExtensible, global::ProtoBuf.IResp
    {
        public PDBGetRolePowerResp() { }

        private int? _nErrorCode;
        /// <summary>
        /// ZigZag maps small negatives to small varints, for example -1 encodes as 1 and 1 as 2, so
        /// a negative error code stays one byte instead of ten.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"nErrorCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int nErrorCode
        {
            get { return _nErrorCode ?? default(int); }
            set { _nErrorCode = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nErrorCodeSpecified
        {
            get { return _nErrorCode != null; }
            set { if (value == (_nErrorCode == null)) _nErrorCode = value ? this.nErrorCode : (int?)null; }
        }
        private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
        private void ResetnErrorCode() { nErrorCodeSpecified = false; }

        private AvatarType? _avatarType;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"avatarType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public AvatarType avatarType
        {
            get { return _avatarType ?? AvatarType.enmAvatarType_Normal; }
            set { _avatarType = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool avatarTypeSpecified
        {
            get { return _avatarType != null; }
            set { if (value == (_avatarType == null)) _avatarType = value ? this.avatarType : (AvatarType?)null; }
        }
        private bool ShouldSerializeavatarType() { return avatarTypeSpecified; }
        private void ResetavatarType() { avatarTypeSpecified = false; }

        /// <summary>
        /// Field 3 here, not 2 as in the request, because field 2 is taken by avatarType after
        /// nErrorCode occupies 1.
        /// </summary>
        private readonly List<long> _arrRoleList = new List<long>();
        [global::ProtoBuf.ProtoMember(3, Name = @"arrRoleList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<long> arrRoleList { get { return _arrRoleList; } }

        /// <summary>
        /// A repeated field separate from arrRoleList; nothing in this class ties the two counts
        /// together, so any pairing by index is left to the code that fills and reads them.
        /// </summary>
        private readonly List<int> _arrRolePower = new List<int>();
        [global::ProtoBuf.ProtoMember(4, Name = @"arrRolePower", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> arrRolePower { get { return _arrRolePower; } }

        private global::ProtoBuf.IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    #endregion
    #endregion

    #region GMServer 相关协议
    #region PDBGMUpdateAssetReq
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PDBGMUpdateAssetReq")]
    public partial class PDBGMUpdateAssetReq : global::ProtoBuf.IExtensible, global::ProtoBuf.IReq
    {

        /// <summary>
        /// The only data member, so a request with an empty list serializes to no bytes apart from
        /// any extension data.
        /// </summary>
        private readonly List<ManageAsset> _arrManage = new List<ManageAsset>();
        [global::ProtoBuf.ProtoMember(1, Name = @"arrManage", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<ManageAsset> arrManage { get { return _arrManage; } }

        private global::ProtoBuf.IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    #endregion

    #region PDBGMUpdateAssetResp
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PDBGMUpdateAssetResp")]
    public partial class PDBGMUpdateAssetResp : global::ProtoBuf.IExtensible, global::ProtoBuf.IResp
    {
        public PDBGMUpdateAssetResp() { }

        /// <summary>
        /// Absent reads as 0, so a caller that needs to know whether a code was sent must check
        /// nErrorCodeSpecified rather than compare with 0.
        /// </summary>
        private int? _nErrorCode;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"nErrorCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int nErrorCode
        {
            get { return _nErrorCode ?? default(int); }
            set { _nErrorCode = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nErrorCodeSpecified
        {
            get { return _nErrorCode != null; }
            set { if (value == (_nErrorCode == null)) _nErrorCode = value ? this.nErrorCode : (int?)null; }
        }
        private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
        private void ResetnErrorCode() { nErrorCodeSpecified = false; }

        /// <summary>
        /// arrFailed and arrErrorCode are independent lists; the class does not check that their
        /// lengths match or keep them aligned.
        /// </summary>
        private readonly List<ManageAsset> _arrFailed = new List<ManageAsset>();
        [global::ProtoBuf.ProtoMember(2, Name = @"arrFailed", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<ManageAsset> arrFailed { get { return _arrFailed; } }

        /// <summary>
        /// ZigZag, as with nErrorCode, keeps negative codes short on the wire; the list is not
        /// packed, so each code carries its own field tag.
        /// </summary>
        private readonly List<int> _arrErrorCode = new List<int>();
        [global::ProtoBuf.ProtoMember(3, Name = @"arrErrorCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public List<int> arrErrorCode { get { return _arrErrorCode; } }

        /// <summary>
        /// Field numbers 1 to 4 are fixed on the wire; a new member must take an unused number so
        /// older peers can still read the message.
        /// </summary>
        private readonly List<ManageAsset> _arrSuccess = new List<ManageAsset>();
        [global::ProtoBuf.ProtoMember(4, Name = @"arrSuccess", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<ManageAsset> arrSuccess { get { return _arrSuccess; } }

        private global::ProtoBuf.IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    #endregion

    #region PDBGMOperateItemReq
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PDBGMOperateItemReq")]
    public partial class PDBGMOperateItemReq : global::ProtoBuf.IExtensible, global::ProtoBuf.IReq
    {
        /// <summary>
        /// Same shape as PDBGMUpdateAssetReq but with ManageItem entries under field 1, so the two
        /// requests cannot be told apart by their wire bytes alone.
        /// </summary>
        private readonly List<ManageItem> _arrManage = new List<ManageItem>();
        [global::ProtoBuf.ProtoMember(1, Name = @"arrManage", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<ManageItem> arrManage { get { return _arrManage; } }

        /// <summary>
        /// Reached through the explicit IExtensible implementation below, like every other class
        /// here.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    #endregion

    #endregion
}

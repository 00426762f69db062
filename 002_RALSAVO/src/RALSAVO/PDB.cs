/*
 * Defines protobuf-net message contracts for requests, responses and one notification: a UI stay
 * response, a data-flag request and response pair, an item update notification, and an add-item
 * request and response pair. Each scalar field is held in a nullable backing field, so an unset
 * value stays distinct from a zero value. The public getter hides that difference by returning a
 * default. The matching Specified property and ShouldSerialize method report presence to the
 * serializer. Repeated fields are read-only lists that the serializer fills in place, and each
 * class keeps an extension object for fields it does not recognise.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace RALSAVO
{
    /// <summary>
    /// Response carrying an error code, a role id, a UIType and an int time value under tags 1 to
    /// 4. Every field is optional, so a decoded message may leave any of them unset.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PDBUIStayResp")]
  public class PDBUIStayResp : global::ProtoBuf.IExtensible, global::ProtoBuf.IResp
  {
    public PDBUIStayResp() {}
    
    /// <summary>
    /// A null value here means the field was never set or never arrived on the wire. It is the only
    /// record of presence, since the public getter turns null into 0.
    /// </summary>
    private int? _nErrorCode;
    /// <summary>
    /// ZigZag maps signed values to small unsigned varints, so negative codes stay short: 0 becomes
    /// 0, -1 becomes 1, 1 becomes 2 and -2 becomes 3. Each side of the wire must use the same
    /// format for this tag.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nErrorCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int nErrorCode
    {
      // An absent field reads as 0. Callers that must tell a missing code from an explicit 0 have
      // to check nErrorCodeSpecified instead.
      get { return _nErrorCode ?? default(int); }
      set { _nErrorCode = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nErrorCodeSpecified
    {
      get { return _nErrorCode != null; }
      // The setter only acts when the requested state differs from the current one. Setting true
      // on an unset field stores the getter's value, 0, so the field becomes present as 0. Setting
      // false on a set field clears it back to null. Any other call leaves the value unchanged.
      set { if (value == (_nErrorCode == null)) _nErrorCode = value ? nErrorCode : (int?)null; }
    }
    /// <summary>
    /// protobuf-net consults this by naming convention, so the field is written only when present.
    /// Assigning 0 explicitly still writes it, because presence rather than value decides.
    /// </summary>
    private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
    /// <summary>
    /// Reset follows the System.ComponentModel naming convention. It clears the field to absent
    /// through the Specified setter rather than assigning 0.
    /// </summary>
    private void ResetnErrorCode() { nErrorCodeSpecified = false; }

    private long? _nRoleID;
    /// <summary>
    /// Tag numbers, not property names, identify fields on the wire, so renumbering breaks
    /// compatibility with peers. With TwosComplement, a negative long is encoded as a ten-byte
    /// varint.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nRoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
      set { if (value == (_nRoleID == null)) _nRoleID = value ? nRoleID : (long?)null; }
    }
    private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }
    private void ResetnRoleID() { nRoleIDSpecified = false; }

    private UIType? _ui;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"ui", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public UIType ui
    {
      // An unset ui reads as enmUIType_None, which cannot be told apart from an explicit None
      // without uiSpecified.
      get { return _ui ?? UIType.enmUIType_None; }
      set { _ui = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool uiSpecified
    {
      get { return _ui != null; }
      set { if (value == (_ui == null)) _ui = value ? ui : (UIType?)null; }
    }
    private bool ShouldSerializeui() { return uiSpecified; }
    private void Resetui() { uiSpecified = false; }

    private int? _nTime;
    /// <summary>
    /// Unlike nErrorCode, this int uses plain TwosComplement, so any negative time value costs ten
    /// bytes on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"nTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nTime
    {
      get { return _nTime ?? default(int); }
      set { _nTime = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nTimeSpecified
    {
      get { return _nTime != null; }
      set { if (value == (_nTime == null)) _nTime = value ? nTime : (int?)null; }
    }
    private bool ShouldSerializenTime() { return nTimeSpecified; }
    private void ResetnTime() { nTimeSpecified = false; }

    /// <summary>
    /// Holds fields whose tags this class does not declare, so they can survive a decode and
    /// re-encode round trip. It stays null until something asks for it.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Explicit interface implementation used by protobuf-net. With createIfMissing false it may
    /// return null. With true, the store is created on first use and kept in extensionObject.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
    /// <summary>
    /// Request with the role id under tag 1 and the flag under tag 2. Tag 1 here is not the error
    /// code, as it is in the response classes.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PDBDataFlagReq")]
    public class PDBDataFlagReq : global::ProtoBuf.IExtensible, global::ProtoBuf.IReq
    {
        public PDBDataFlagReq() { }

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
            set { if (value == (_nRoleID == null)) _nRoleID = value ? nRoleID : (long?)null; }
        }
        private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }
        private void ResetnRoleID() { nRoleIDSpecified = false; }

        private GameDataFlag? _dataFlag;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"dataFlag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public GameDataFlag dataFlag
        {
            // An unset flag reads as enmDataFlag_None.
            get { return _dataFlag ?? GameDataFlag.enmDataFlag_None; }
            set { _dataFlag = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool dataFlagSpecified
        {
            get { return _dataFlag != null; }
            // Same presence toggle as the scalar fields. Turning it on when unset stores
            // enmDataFlag_None as an explicit value.
            set { if (value == (_dataFlag == null)) _dataFlag = value ? dataFlag : (GameDataFlag?)null; }
        }
        private bool ShouldSerializedataFlag() { return dataFlagSpecified; }
        private void ResetdataFlag() { dataFlagSpecified = false; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Response carrying an error code, a role id and the data flag under tags 1 to 3.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PDBDataFlagResp")]
    public class PDBDataFlagResp : global::ProtoBuf.IExtensible, global::ProtoBuf.IResp
    {
        public PDBDataFlagResp() { }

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
            set { if (value == (_nErrorCode == null)) _nErrorCode = value ? nErrorCode : (int?)null; }
        }
        private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
        private void ResetnErrorCode() { nErrorCodeSpecified = false; }

        private long? _nRoleID;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"nRoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
            set { if (value == (_nRoleID == null)) _nRoleID = value ? nRoleID : (long?)null; }
        }
        private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }
        private void ResetnRoleID() { nRoleIDSpecified = false; }

        private int? _nDataFlag;
        /// <summary>
        /// The flag comes back as a plain int, not the GameDataFlag enum used in the request. A
        /// caller comparing it against enum values needs a cast, and an absent field reads as 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"nDataFlag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nDataFlag
        {
            get { return _nDataFlag ?? default(int); }
            set { _nDataFlag = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nDataFlagSpecified
        {
            get { return _nDataFlag != null; }
            set { if (value == (_nDataFlag == null)) _nDataFlag = value ? nDataFlag : (int?)null; }
        }
        private bool ShouldSerializenDataFlag() { return nDataFlagSpecified; }
        private void ResetnDataFlag() { nDataFlagSpecified = false; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Notification listing item units in three separate repeated fields for added, updated and
    /// deleted entries, along with the role id and source channel.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PDBItemUpdateNoti")]
  public class PDBItemUpdateNoti : global::ProtoBuf.IExtensible, global::ProtoBuf.INoti
  {
    public PDBItemUpdateNoti() {}
    
    private long? _nRoleID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nRoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
      set { if (value == (_nRoleID == null)) _nRoleID = value ? nRoleID : (long?)null; }
    }
    private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }
    private void ResetnRoleID() { nRoleIDSpecified = false; }

    /// <summary>
    /// An unset source reads as enmSourceChannel_None. Use sourceSpecified to detect absence.
    /// </summary>
    private SourceChannel? _source;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"source", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
      set { if (value == (_source == null)) _source = value ? source : (SourceChannel?)null; }
    }
    private bool ShouldSerializesource() { return sourceSpecified; }
    private void Resetsource() { sourceSpecified = false; }
  
    /// <summary>
    /// The list is created once with the object and never replaced. It is never null, and an empty
    /// list means no entries for that category.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ItemUnit> _arrAddedItemUnit = new global::System.Collections.Generic.List<ItemUnit>();
    /// <summary>
    /// Repeated fields carry no IsRequired flag. An empty list writes nothing, and on decode each
    /// incoming element is appended to the existing list.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, Name=@"arrAddedItemUnit", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ItemUnit> arrAddedItemUnit
    {
      // There is no setter, so callers fill or clear the list in place. Deserializing into an
      // object that already holds items adds to them rather than replacing them.
      get { return _arrAddedItemUnit; }
    }
  
    private readonly global::System.Collections.Generic.List<ItemUnit> _arrUpdatedItemUnit = new global::System.Collections.Generic.List<ItemUnit>();
    [global::ProtoBuf.ProtoMember(4, Name=@"arrUpdatedItemUnit", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ItemUnit> arrUpdatedItemUnit
    {
      get { return _arrUpdatedItemUnit; }
    }
  
    private readonly global::System.Collections.Generic.List<ItemUnit> _arrDeletedItemUnit = new global::System.Collections.Generic.List<ItemUnit>();
    [global::ProtoBuf.ProtoMember(5, Name=@"arrDeletedItemUnit", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ItemUnit> arrDeletedItemUnit
    {
      get { return _arrDeletedItemUnit; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
    /// <summary>
    /// Request naming a role, a source channel and a repeated list of ItemExtra entries under tags
    /// 1 to 3.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PDBAddItemReq")]
  public class PDBAddItemReq : global::ProtoBuf.IExtensible, global::ProtoBuf.IReq
  {
    public PDBAddItemReq() {}
    
    private long? _nRoleID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nRoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
      set { if (value == (_nRoleID == null)) _nRoleID = value ? nRoleID : (long?)null; }
    }
    private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }
    private void ResetnRoleID() { nRoleIDSpecified = false; }

    private SourceChannel? _source;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"source", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
      set { if (value == (_source == null)) _source = value ? source : (SourceChannel?)null; }
    }
    private bool ShouldSerializesource() { return sourceSpecified; }
    private void Resetsource() { sourceSpecified = false; }
  
    /// <summary>
    /// Read-only list like the notification's item lists. An empty list sends no tag 3 entries at
    /// all.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ItemExtra> _arrItemExtra = new global::System.Collections.Generic.List<ItemExtra>();
    [global::ProtoBuf.ProtoMember(3, Name=@"arrItemExtra", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ItemExtra> arrItemExtra
    {
      get { return _arrItemExtra; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
    /// <summary>
    /// Response with an error code, role id and source channel under tags 1 to 3. It returns no
    /// item list.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PDBAddItemResp")]
  public class PDBAddItemResp : global::ProtoBuf.IExtensible, global::ProtoBuf.IResp
  {
    public PDBAddItemResp() {}
    
    private int? _nErrorCode;
    /// <summary>
    /// ZigZag again, so both responses encode negative error codes compactly in the same way.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nErrorCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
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
      set { if (value == (_nErrorCode == null)) _nErrorCode = value ? nErrorCode : (int?)null; }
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
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nRoleIDSpecified
    {
      get { return _nRoleID != null; }
      set { if (value == (_nRoleID == null)) _nRoleID = value ? nRoleID : (long?)null; }
    }
    private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }
    private void ResetnRoleID() { nRoleIDSpecified = false; }

    private SourceChannel? _source;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"source", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public SourceChannel source
    {
      // As in the request, an absent source reads as enmSourceChannel_None.
      get { return _source ?? SourceChannel.enmSourceChannel_None; }
      set { _source = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool sourceSpecified
    {
      get { return _source != null; }
      set { if (value == (_source == null)) _source = value ? source : (SourceChannel?)null; }
    }
    private bool ShouldSerializesource() { return sourceSpecified; }
    private void Resetsource() { sourceSpecified = false; }
  
    /// <summary>
    /// Per-instance store for unrecognised fields. It is kept alongside the declared fields and
    /// created only on demand.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

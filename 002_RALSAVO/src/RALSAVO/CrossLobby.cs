#pragma warning disable 1591

namespace RALSAVO {
  /// <summary>
  /// Ban-cancel request with three independent optional fields on tags 1 to 3. Any combination may
  /// be present, and a receiver can tell which were sent only through the Specified properties.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"COSCancelBanReq")]
  public class COSCancelBanReq : global::ProtoBuf.IExtensible, global::ProtoBuf.IReq
  {
    /// <summary>
    /// Null means the field was absent on the wire or never assigned. This differs from an explicit
    /// enmBanType_None, which is sent.
    /// </summary>
    private BanType? _banType;
    private string _szAccountID;
    private long? _nRoleID;

    /// <summary>
    /// Stores fields whose tags this class does not declare. It stays null until the library is
    /// asked to create it, so messages with only known fields carry no extension storage.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"banType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public BanType banType
    {
      // Reading an unset field gives enmBanType_None, the same as an explicit None. Check
      // banTypeSpecified when that difference matters.
      get { return _banType ?? BanType.enmBanType_None; }
      set { _banType = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool banTypeSpecified
    {
      get { return _banType != null; }
      // The condition is true only when the requested state differs from the current one. Setting
      // true on an unset field stores the current getter value (None), so None becomes explicit
      // and is serialized. Setting false on a set field clears it to null. Setting true on a field
      // that already holds, say, a ban type of 2 changes nothing, so the stored value is kept.
      set { if(value == (_banType==null)) _banType = value ? this.banType : (BanType?)null; }
    }
    /// <summary>
    /// protobuf-net finds these private methods by name: ShouldSerialize decides whether tag 1 is
    /// written, and Reset clears the field. Renaming the property without renaming both methods
    /// would make an unset field serialize as its default.
    /// </summary>
    private bool ShouldSerializebanType() { return banTypeSpecified; }
    private void ResetbanType() { banTypeSpecified = false; }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"szAccountID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string szAccountID
    {
      // Returns an empty string rather than null, so callers never see null. Assigning null
      // through the setter returns the field to the unset state.
      get { return _szAccountID ?? string.Empty; }
      set { _szAccountID = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool szAccountIDSpecified
    {
      get { return _szAccountID != null; }
      // Setting true on an unset field stores an empty string, which then serializes as a present
      // but empty tag 2.
      set { if(value == (_szAccountID==null)) _szAccountID = value ? this.szAccountID : (string)null; }
    }
    private bool ShouldSerializeszAccountID() { return szAccountIDSpecified; }
    private void ResetszAccountID() { szAccountIDSpecified = false; }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"nRoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long nRoleID
    {
      // Role ID 0 is returned both for an unset field and for an explicit 0. Only nRoleIDSpecified
      // separates the two.
      get { return _nRoleID ?? default(long); }
      set { _nRoleID = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nRoleIDSpecified
    {
      get { return _nRoleID != null; }
      set { if(value == (_nRoleID==null)) _nRoleID = value ? this.nRoleID : (long?)null; }
    }
    private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }
    private void ResetnRoleID() { nRoleIDSpecified = false; }

    /// <summary>
    /// Implemented explicitly, so it is reachable only through the IExtensible interface. The field
    /// is passed by ref so the library can allocate the extension object and store it back on this
    /// instance.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"COSCancelBanResp")]
  public class COSCancelBanResp : global::ProtoBuf.IExtensible, global::ProtoBuf.IResp
  {
    private int? _nErrorCode;

    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// ZigZag encoding keeps negative error codes short on the wire. The sender and receiver of
    /// this message must agree on the format, because changing DataFormat changes the bytes
    /// produced for the same value.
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
      set { if(value == (_nErrorCode==null)) _nErrorCode = value ? this.nErrorCode : (int?)null; }
    }
    private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
    private void ResetnErrorCode() { nErrorCodeSpecified = false; }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Heartbeat notification carrying a single optional start time.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"COSServerHeartBeatNoti")]
  public class COSServerHeartBeatNoti : global::ProtoBuf.IExtensible, global::ProtoBuf.INoti
  {
    private uint? _nStartTime;
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// The unsigned value is written as a plain varint. An unset field reads as 0, the same as an
    /// explicit 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nStartTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nStartTime
    {
      get { return _nStartTime ?? default(uint); }
      set { _nStartTime = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nStartTimeSpecified
    {
      get { return _nStartTime != null; }
      set { if(value == (_nStartTime==null)) _nStartTime = value ? this.nStartTime : (uint?)null; }
    }
    private bool ShouldSerializenStartTime() { return nStartTimeSpecified; }
    private void ResetnStartTime() { nStartTimeSpecified = false; }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"COSSetZoneStateReq")]
  public class COSSetZoneStateReq : global::ProtoBuf.IExtensible, global::ProtoBuf.IReq
  {
    private ZoneState? _zoneState;

    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"zoneState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ZoneState zoneState
    {
      // An unset zone state reads as enmZoneState_Normal. A request built without assigning
      // zoneState therefore sends nothing for tag 1, even though the property appears to hold
      // Normal.
      get { return _zoneState ?? ZoneState.enmZoneState_Normal; }
      set { _zoneState = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool zoneStateSpecified
    {
      get { return _zoneState != null; }
      // Setting this true on an unset field makes Normal explicit, so tag 1 is then written.
      set { if(value == (_zoneState==null)) _zoneState = value ? this.zoneState : (ZoneState?)null; }
    }
    private bool ShouldSerializezoneState() { return zoneStateSpecified; }
    private void ResetzoneState() { zoneStateSpecified = false; }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Response echoing an error code on tag 1 and a zone state on tag 2, with the same defaults and
  /// presence rules as the request.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"COSSetZoneStateResp")]
  public class COSSetZoneStateResp : global::ProtoBuf.IExtensible, global::ProtoBuf.IResp
  {
    private int? _nErrorCode;
    private ZoneState? _zoneState;

    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// ZigZag format, matching the other responses in this file that use ZigZag for nErrorCode.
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
      set { if(value == (_nErrorCode==null)) _nErrorCode = value ? this.nErrorCode : (int?)null; }
    }
    private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
    private void ResetnErrorCode() { nErrorCodeSpecified = false; }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"zoneState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ZoneState zoneState
    {
      get { return _zoneState ?? ZoneState.enmZoneState_Normal; }
      set { _zoneState = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool zoneStateSpecified
    {
      get { return _zoneState != null; }
      set { if(value == (_zoneState==null)) _zoneState = value ? this.zoneState : (ZoneState?)null; }
    }
    private bool ShouldSerializezoneState() { return zoneStateSpecified; }
    private void ResetzoneState() { zoneStateSpecified = false; }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Declares no fields, so the message body is empty apart from any extension data.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"COSGetZoneStateReq")]
  public class COSGetZoneStateReq : global::ProtoBuf.IExtensible, global::ProtoBuf.IReq
  {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"COSGetZoneStateResp")]
  public class COSGetZoneStateResp : global::ProtoBuf.IExtensible, global::ProtoBuf.IResp
  {
    private int? _nErrorCode;
    private ZoneState? _zoneState;

    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// This response encodes nErrorCode as TwosComplement, while the other responses here use
    /// ZigZag. A negative code is therefore written as a ten-byte varint here and must be read with
    /// the same format.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nErrorCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
      set { if(value == (_nErrorCode==null)) _nErrorCode = value ? this.nErrorCode : (int?)null; }
    }
    private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
    private void ResetnErrorCode() { nErrorCodeSpecified = false; }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"zoneState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ZoneState zoneState
    {
      // As in the set-state messages, an absent zoneState reads as Normal. Check
      // zoneStateSpecified to know whether the server actually sent one.
      get { return _zoneState ?? ZoneState.enmZoneState_Normal; }
      set { _zoneState = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool zoneStateSpecified
    {
      get { return _zoneState != null; }
      set { if(value == (_zoneState==null)) _zoneState = value ? this.zoneState : (ZoneState?)null; }
    }
    private bool ShouldSerializezoneState() { return zoneStateSpecified; }
    private void ResetzoneState() { zoneStateSpecified = false; }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Carries no parameters, so the message type itself is the whole request.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"COSKickAllPlayerReq")]
  public class COSKickAllPlayerReq : global::ProtoBuf.IExtensible, global::ProtoBuf.IReq
  {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"COSKickAllPlayerResp")]
  public class COSKickAllPlayerResp : global::ProtoBuf.IExtensible, global::ProtoBuf.IResp
  {
    private int? _nErrorCode;

    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// Unset reads as 0, so a receiver cannot tell "no error" from a missing field without
    /// nErrorCodeSpecified.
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
      set { if(value == (_nErrorCode==null)) _nErrorCode = value ? this.nErrorCode : (int?)null; }
    }
    private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
    private void ResetnErrorCode() { nErrorCodeSpecified = false; }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Kick notification for one role, with an optional room index on tag 2.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"COSKickPlayerNoti")]
  public class COSKickPlayerNoti : global::ProtoBuf.IExtensible, global::ProtoBuf.INoti
  {
    private long? _nRoleID;
    private int? _nRoomIndex;

    private global::ProtoBuf.IExtension extensionObject;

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
      set { if(value == (_nRoleID==null)) _nRoleID = value ? this.nRoleID : (long?)null; }
    }
    private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }
    private void ResetnRoleID() { nRoleIDSpecified = false; }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nRoomIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nRoomIndex
    {
      // Room index 0 is returned when the field is absent, so a valid room 0 can only be told
      // apart through nRoomIndexSpecified.
      get { return _nRoomIndex ?? default(int); }
      set { _nRoomIndex = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nRoomIndexSpecified
    {
      get { return _nRoomIndex != null; }
      set { if(value == (_nRoomIndex==null)) _nRoomIndex = value ? this.nRoomIndex : (int?)null; }
    }
    private bool ShouldSerializenRoomIndex() { return nRoomIndexSpecified; }
    private void ResetnRoomIndex() { nRoomIndexSpecified = false; }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Declares no fields, so the message carries only extension data, if any.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"COSReloginNoti")]
  public class COSReloginNoti : global::ProtoBuf.IExtensible, global::ProtoBuf.INoti
  {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"COSGetRoleStateReq")]
  public class COSGetRoleStateReq : global::ProtoBuf.IExtensible, global::ProtoBuf.IReq
  {
    /// <summary>
    /// The list is created with the instance and never replaced, so arrRoleID is never null. The
    /// property has no setter, so the serializer adds decoded items to this same list.
    /// Deserializing into an existing instance therefore appends to any IDs already there.
    /// </summary>
    private readonly global::System.Collections.Generic.List<long> _arrRoleID = new global::System.Collections.Generic.List<long>();
    /// <summary>
    /// A repeated field with no IsPacked setting, so each role ID is written as its own tag 1
    /// entry. An empty list writes nothing, and duplicate IDs are kept in order.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"arrRoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<long> arrRoleID
    {
      get { return _arrRoleID; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"COSGetRealmInfoReq")]
  public class COSGetRealmInfoReq : global::ProtoBuf.IExtensible, global::ProtoBuf.IReq
  {
    private long? _nRoleID;
    /// <summary>
    /// Read-only like arrRoleID: always present, filled in place, and possibly empty.
    /// </summary>
    private readonly global::System.Collections.Generic.List<RealmType> _arrRealmType = new global::System.Collections.Generic.List<RealmType>();

    private global::ProtoBuf.IExtension extensionObject;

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
      set { if(value == (_nRoleID==null)) _nRoleID = value ? this.nRoleID : (long?)null; }
    }
    private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }
    private void ResetnRoleID() { nRoleIDSpecified = false; }

    /// <summary>
    /// Each realm type is written as a separate tag 2 varint. The list is independent of nRoleID,
    /// so a request may name realms without a role, or a role without realms.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"arrRealmType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<RealmType> arrRealmType
    {
      get { return _arrRealmType; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}

#pragma warning restore 1591

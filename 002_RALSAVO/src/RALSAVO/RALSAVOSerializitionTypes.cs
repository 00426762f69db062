/*
 * Defines the protobuf-net wire contracts for logout, forced-logout, heartbeat, reconnect and ban
 * messages. Each class is a plain data holder that the serializer fills on read and walks on
 * write. Every optional scalar is stored in a nullable backing field, so "never set" and "set to
 * the default value" stay distinct, and only fields that were set go on the wire. A public
 * XSpecified property, plus the private ShouldSerializeX and ResetX methods that the serializer
 * finds by naming convention, expose that presence. Each class also implements IExtensible, so
 * fields it does not declare survive a read and a later write.
 */
namespace RALSAVO {
  #region Messages

  /// <summary>
  /// Logout request carrying an account string, a zone number and a reason. All three fields are
  /// optional on the wire, and each reads back a default when absent.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="COSLogoutReq")]
  public class COSLogoutReq : global::ProtoBuf.IExtensible, global::ProtoBuf.IReq
  {
    public COSLogoutReq() {}
    
    /// <summary>
    /// A null backing value means "not present". The wire format keys on this null state, not on
    /// the string's content, so an empty string that was set explicitly is still written.
    /// </summary>
    private string _szAccountID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="szAccountID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string szAccountID
    {
      // Returns an empty string when unset, so callers that must tell "absent" from "empty" need
      // to check szAccountIDSpecified instead.
      get { return _szAccountID ?? string.Empty; }
      set { _szAccountID = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool szAccountIDSpecified
    {
      get { return _szAccountID != null; }
      // Changes state only when the requested presence differs from the current one. Example:
      // field null and value true gives the condition true == true, so the field becomes the
      // getter's fallback (an empty string). Field "abc" and value false gives false == false, so
      // the field becomes null. Every other combination leaves the field untouched, so it never
      // overwrites an existing value.
      set { if (value == (_szAccountID == null)) _szAccountID = value ? szAccountID : (string)null; }
    }
    /// <summary>
    /// The serializer calls ShouldSerializeX to decide whether to emit the field and ResetX to
    /// clear it. Both depend only on null-ness, so the two members must stay paired with the
    /// Specified property.
    /// </summary>
    private bool ShouldSerializeszAccountID() { return szAccountIDSpecified; }
    private void ResetszAccountID() { szAccountIDSpecified = false; }
    
    private int? _nZoneID;
    /// <summary>
    /// TwosComplement writes a plain varint. A non-negative zone such as 5 takes one byte, while
    /// any negative int sign-extends to ten bytes on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="nZoneID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nZoneID
    {
      get { return _nZoneID ?? default(int); }
      set { _nZoneID = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.Browsable(false)]
    public bool nZoneIDSpecified
    {
      get { return _nZoneID != null; }
      set { if (value == (_nZoneID == null)) _nZoneID = value ? nZoneID : (int?)null; }
    }
    private bool ShouldSerializenZoneID() { return nZoneIDSpecified; }
    private void ResetnZoneID() { nZoneIDSpecified = false; }
    
    private LogoutReason? _reason;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="reason", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public LogoutReason reason
    {
      // An absent reason reads as enmLogoutReason_Normal, which cannot be told apart from an
      // explicit Normal except through reasonSpecified.
      get { return _reason ?? LogoutReason.enmLogoutReason_Normal; }
      set { _reason = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.Browsable(false)]
    public bool reasonSpecified
    {
      get { return _reason != null; }
      set { if (value == (_reason == null)) _reason = value ? reason : (LogoutReason?)null; }
    }
    private bool ShouldSerializereason() { return reasonSpecified; }
    private void Resetreason() { reasonSpecified = false; }
    
    /// <summary>
    /// Created lazily by Extensible.GetExtensionObject, and only when createIfMissing is true. It
    /// stores unrecognised fields from incoming data so they are written back unchanged on
    /// re-serialization.
    /// </summary>
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Logout response holding only an optional error code.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="COSLogoutResp")]
  public class COSLogoutResp : global::ProtoBuf.IExtensible, global::ProtoBuf.IResp
  {
    public COSLogoutResp() {}
    
    private int? _nErrorCode;
    /// <summary>
    /// ZigZag maps signed values to small unsigned ones before the varint step. For example, -1
    /// becomes 1 and 1 becomes 2, so small negative error codes stay one byte. A peer must use the
    /// same encoding for this tag, or the values decode wrongly.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="nErrorCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int nErrorCode
    {
      get { return _nErrorCode ?? default(int); }
      set { _nErrorCode = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.Browsable(false)]
    public bool nErrorCodeSpecified
    {
      get { return _nErrorCode != null; }
      set { if (value == (_nErrorCode == null)) _nErrorCode = value ? nErrorCode : (int?)null; }
    }
    private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
    private void ResetnErrorCode() { nErrorCodeSpecified = false; }
    
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Notification pushed to a role, carrying the role's id and the reason for the forced logout. It
  /// uses the same optional-field pattern as the logout request, but with the role id at tag 1 and
  /// the reason at tag 2.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="COSForceLogoutNoti")]
  public class COSForceLogoutNoti : global::ProtoBuf.IExtensible, global::ProtoBuf.INoti
  {
    public COSForceLogoutNoti() {}
    
    /// <summary>
    /// The 64-bit id is written as a TwosComplement varint. When unset, it reads as 0, which
    /// callers can only tell apart from a real id of 0 through nRoleIDSpecified.
    /// </summary>
    private long? _nRoleID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="nRoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long nRoleID
    {
      get { return _nRoleID ?? default(long); }
      set { _nRoleID = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.Browsable(false)]
    public bool nRoleIDSpecified
    {
      get { return _nRoleID != null; }
      set { if (value == (_nRoleID == null)) _nRoleID = value ? nRoleID : (long?)null; }
    }
    private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }
    private void ResetnRoleID() { nRoleIDSpecified = false; }
    
    private LogoutReason? _reason;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="reason", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public LogoutReason reason
    {
      // Falls back to enmLogoutReason_Normal when the notification arrives without a reason field.
      get { return _reason ?? LogoutReason.enmLogoutReason_Normal; }
      set { _reason = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.Browsable(false)]
    public bool reasonSpecified
    {
      get { return _reason != null; }
      set { if (value == (_reason == null)) _reason = value ? reason : (LogoutReason?)null; }
    }
    private bool ShouldSerializereason() { return reasonSpecified; }
    private void Resetreason() { reasonSpecified = false; }
    
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Heartbeat request with an account, a zone and an optional position given as two floats. Each
  /// field is written only if it was set, so a heartbeat without a position sends just the tags
  /// that are present.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="COSHeartBeatReq")]
  public class COSHeartBeatReq : global::ProtoBuf.IExtensible, global::ProtoBuf.IReq
  {
    public COSHeartBeatReq() {}
    
    private string _szAccountID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="szAccountID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string szAccountID
    {
      get { return _szAccountID ?? string.Empty; }
      set { _szAccountID = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.Browsable(false)]
    public bool szAccountIDSpecified
    {
      get { return _szAccountID != null; }
      set { if (value == (_szAccountID == null)) _szAccountID = value ? szAccountID : (string)null; }
    }
    private bool ShouldSerializeszAccountID() { return szAccountIDSpecified; }
    private void ResetszAccountID() { szAccountIDSpecified = false; }
    
    private int? _nZoneID;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="nZoneID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nZoneID
    {
      get { return _nZoneID ?? default(int); }
      set { _nZoneID = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.Browsable(false)]
    public bool nZoneIDSpecified
    {
      get { return _nZoneID != null; }
      set { if (value == (_nZoneID == null)) _nZoneID = value ? nZoneID : (int?)null; }
    }
    private bool ShouldSerializenZoneID() { return nZoneIDSpecified; }
    private void ResetnZoneID() { nZoneIDSpecified = false; }
    
    private float? _fLongitude;
    /// <summary>
    /// FixedSize stores each float as exactly four little-endian bytes, whatever its value. A value
    /// of 0.0f that was set explicitly is still emitted, because presence comes from the nullable
    /// field.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="fLongitude", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float fLongitude
    {
      get { return _fLongitude ?? default(float); }
      set { _fLongitude = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.Browsable(false)]
    public bool fLongitudeSpecified
    {
      get { return _fLongitude != null; }
      // Turning fLongitudeSpecified on while the field is null stores 0f (the getter's fallback),
      // so the field then serializes as a real zero coordinate.
      set { if (value == (_fLongitude == null)) _fLongitude = value ? fLongitude : (float?)null; }
    }
    private bool ShouldSerializefLongitude() { return fLongitudeSpecified; }
    private void ResetfLongitude() { fLongitudeSpecified = false; }
    
    private float? _fLatitude;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="fLatitude", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float fLatitude
    {
      // Reads as 0f when absent. Use fLatitudeSpecified to avoid treating a missing position as
      // the point (0, 0).
      get { return _fLatitude ?? default(float); }
      set { _fLatitude = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.Browsable(false)]
    public bool fLatitudeSpecified
    {
      get { return _fLatitude != null; }
      set { if (value == (_fLatitude == null)) _fLatitude = value ? fLatitude : (float?)null; }
    }
    private bool ShouldSerializefLatitude() { return fLatitudeSpecified; }
    private void ResetfLatitude() { fLatitudeSpecified = false; }
    
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Heartbeat response with an error code and a 64-bit server time value.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="COSHeartBeatResp")]
  public class COSHeartBeatResp : global::ProtoBuf.IExtensible, global::ProtoBuf.IResp
  {
    public COSHeartBeatResp() {}
    
    private int? _nErrorCode;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="nErrorCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int nErrorCode
    {
      get { return _nErrorCode ?? default(int); }
      set { _nErrorCode = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.Browsable(false)]
    public bool nErrorCodeSpecified
    {
      get { return _nErrorCode != null; }
      set { if (value == (_nErrorCode == null)) _nErrorCode = value ? nErrorCode : (int?)null; }
    }
    private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
    private void ResetnErrorCode() { nErrorCodeSpecified = false; }
    
    private long? _nServerTime;
    /// <summary>
    /// Wire tag 3 is the contract number peers decode, so it must not be renumbered to close the
    /// gap after tag 1.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="nServerTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long nServerTime
    {
      // Returns 0 when the response omits the time, so callers should check nServerTimeSpecified
      // before using the value.
      get { return _nServerTime ?? default(long); }
      set { _nServerTime = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.Browsable(false)]
    public bool nServerTimeSpecified
    {
      get { return _nServerTime != null; }
      set { if (value == (_nServerTime == null)) _nServerTime = value ? nServerTime : (long?)null; }
    }
    private bool ShouldSerializenServerTime() { return nServerTimeSpecified; }
    private void ResetnServerTime() { nServerTimeSpecified = false; }
    
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Reconnect request carrying a role id and a repeated integer list.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="COSReconnectReq")]
  public class COSReconnectReq : global::ProtoBuf.IExtensible, global::ProtoBuf.IReq
  {
    public COSReconnectReq() {}
    
    private long? _nRoleID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="nRoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long nRoleID
    {
      get { return _nRoleID ?? default(long); }
      set { _nRoleID = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.Browsable(false)]
    public bool nRoleIDSpecified
    {
      get { return _nRoleID != null; }
      set { if (value == (_nRoleID == null)) _nRoleID = value ? nRoleID : (long?)null; }
    }
    private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }
    private void ResetnRoleID() { nRoleIDSpecified = false; }
    
    /// <summary>
    /// The list is readonly and created with the object, so it is never null and has no setter. On
    /// deserialization the serializer appends to this same instance, which means reading into an
    /// object that already holds items adds to them rather than replacing them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _arrData = new global::System.Collections.Generic.List<int>();
    /// <summary>
    /// The list has no IsPacked, so each element is written with its own tag as a TwosComplement
    /// varint. An empty list writes nothing at all, and presence is expressed only by the element
    /// count.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name="arrData", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> arrData
    {
      get { return _arrData; }
    }
  
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Reconnect response with only an optional ZigZag error code.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="COSReconnectResp")]
  public class COSReconnectResp : global::ProtoBuf.IExtensible, global::ProtoBuf.IResp
  {
    public COSReconnectResp() {}
    
    private int? _nErrorCode;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="nErrorCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int nErrorCode
    {
      get { return _nErrorCode ?? default(int); }
      set { _nErrorCode = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.Browsable(false)]
    public bool nErrorCodeSpecified
    {
      get { return _nErrorCode != null; }
      set { if (value == (_nErrorCode == null)) _nErrorCode = value ? nErrorCode : (int?)null; }
    }
    private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
    private void ResetnErrorCode() { nErrorCodeSpecified = false; }
    
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Ban request with four optional fields: a ban type, an account string, a role id and a period
  /// value.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="COSBanReq")]
  public class COSBanReq : global::ProtoBuf.IExtensible, global::ProtoBuf.IReq
  {
    public COSBanReq() {}
    
    private BanType? _banType;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="banType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public BanType banType
    {
      // An absent ban type reads as enmBanType_None. Use banTypeSpecified to tell that apart from
      // an explicit None that was sent on the wire.
      get { return _banType ?? BanType.enmBanType_None; }
      set { _banType = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.Browsable(false)]
    public bool banTypeSpecified
    {
      get { return _banType != null; }
      set { if (value == (_banType == null)) _banType = value ? banType : (BanType?)null; }
    }
    private bool ShouldSerializebanType() { return banTypeSpecified; }
    private void ResetbanType() { banTypeSpecified = false; }
    
    private string _szAccountID;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="szAccountID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string szAccountID
    {
      get { return _szAccountID ?? string.Empty; }
      set { _szAccountID = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.Browsable(false)]
    public bool szAccountIDSpecified
    {
      get { return _szAccountID != null; }
      set { if (value == (_szAccountID == null)) _szAccountID = value ? szAccountID : (string)null; }
    }
    private bool ShouldSerializeszAccountID() { return szAccountIDSpecified; }
    private void ResetszAccountID() { szAccountIDSpecified = false; }
    
    private long? _nRoleID;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="nRoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long nRoleID
    {
      get { return _nRoleID ?? default(long); }
      set { _nRoleID = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.Browsable(false)]
    public bool nRoleIDSpecified
    {
      get { return _nRoleID != null; }
      set { if (value == (_nRoleID == null)) _nRoleID = value ? nRoleID : (long?)null; }
    }
    private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }
    private void ResetnRoleID() { nRoleIDSpecified = false; }
    
    /// <summary>
    /// The period is a TwosComplement varint that reads as 0 when unset, and negative values take
    /// ten bytes on the wire.
    /// </summary>
    private int? _nPeriod;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="nPeriod", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nPeriod
    {
      get { return _nPeriod ?? default(int); }
      set { _nPeriod = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.Browsable(false)]
    public bool nPeriodSpecified
    {
      get { return _nPeriod != null; }
      // Following the shared rule, setting nPeriodSpecified to true on an unset field stores 0,
      // and setting it to false clears the value.
      set { if (value == (_nPeriod == null)) _nPeriod = value ? nPeriod : (int?)null; }
    }
    private bool ShouldSerializenPeriod() { return nPeriodSpecified; }
    private void ResetnPeriod() { nPeriodSpecified = false; }
    
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Ban response carrying an error code and an optional nested BanInfo message.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="COSBanResp")]
  public class COSBanResp : global::ProtoBuf.IExtensible, global::ProtoBuf.IResp
  {
    public COSBanResp() {}
    
    private int? _nErrorCode;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="nErrorCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int nErrorCode
    {
      get { return _nErrorCode ?? default(int); }
      set { _nErrorCode = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.Browsable(false)]
    public bool nErrorCodeSpecified
    {
      get { return _nErrorCode != null; }
      set { if (value == (_nErrorCode == null)) _nErrorCode = value ? nErrorCode : (int?)null; }
    }
    private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
    private void ResetnErrorCode() { nErrorCodeSpecified = false; }
    
    /// <summary>
    /// A nested message needs no Specified pair. Null means the field is absent and is not written,
    /// and DefaultValue(null) records that null is the default. When the field is present, the
    /// serializer builds a BanInfo from the embedded bytes.
    /// </summary>
    private BanInfo _stBanInfo = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="stBanInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public BanInfo stBanInfo
    {
      get { return _stBanInfo; }
      set { _stBanInfo = value; }
    }
    
    private ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Same lazy extension storage as the other contracts, kept per instance.
    /// </summary>
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  #endregion
}

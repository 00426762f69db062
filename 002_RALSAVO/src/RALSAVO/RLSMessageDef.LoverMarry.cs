/*
 * Defines the protobuf-net message shapes exchanged for lover value updates, breakups and
 * marriage, grouped as requests, responses and notifications. No logic runs here: the serializer
 * reads and writes the properties, guided by the ProtoMember tag numbers. Each scalar is stored in
 * a nullable backing field, so "never set or never received" stays distinct from zero or an empty
 * string. For each field, the Specified flag, ShouldSerialize and Reset members all read or clear
 * that same backing field, which decides whether the field is written. Every class also keeps an
 * extension object so that fields with unknown tags survive a read-then-write round trip.
 */
namespace RALSAVO
{
  /// <summary>
  /// The contract Name is the message name the serializer uses, and only the ProtoMember tag
  /// numbers below identify fields on the wire. Renaming a C# property is harmless, but changing a
  /// tag number breaks compatibility with peers that still use the old one.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RLSUpdateLoverValueNoti")]
  public class RLSUpdateLoverValueNoti : global::ProtoBuf.IExtensible, global::ProtoBuf.INoti
  {
    
    /// <summary>
    /// A null backing field means the field is absent, so a message that leaves a value out is not
    /// confused with one that sends 0.
    /// </summary>
    private long? _roleID;
    private long? _loverID;
    private int? _currentLoverValue;
    private int? _nLoverLevel;
    /// <summary>
    /// Holds any wire fields whose tags this class does not declare, so re-serializing a received
    /// message keeps them. It stays null until the serializer asks for it with createIfMissing set.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// TwosComplement writes a plain varint, so small non-negative ids are short, but any negative
    /// long always takes ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"roleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long roleID
    {
      // When the field is absent this returns 0, so callers that must tell "absent" from 0 have to
      // check roleIDSpecified instead.
      get { return _roleID ?? default(long); }
      set { _roleID = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool roleIDSpecified
    {
      get { return _roleID != null; }
      // The assignment runs only when the request changes state. Example: with _roleID null,
      // setting true stores this.roleID, which is 0, so the field becomes present as 0; setting
      // false on a present value stores null; setting true on a present value changes nothing.
      set { if (value == (_roleID == null)) _roleID = value ? this.roleID : (long?)null; }
    }
    /// <summary>
    /// protobuf-net and System.ComponentModel find these private methods by name, so renaming them
    /// silently changes whether the field is written or how it is reset.
    /// </summary>
    private bool ShouldSerializeroleID() { return roleIDSpecified; }
    private void ResetroleID() { roleIDSpecified = false; }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"loverID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long loverID
    {
      get { return _loverID ?? default(long); }
      set { _loverID = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool loverIDSpecified
    {
      get { return _loverID != null; }
      set { if (value == (_loverID == null)) _loverID = value ? this.loverID : (long?)null; }
    }
    private bool ShouldSerializeloverID() { return loverIDSpecified; }
    private void ResetloverID() { loverIDSpecified = false; }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"currentLoverValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int currentLoverValue
    {
      // Same rule as the other scalars: an absent currentLoverValue reads as 0 and is not written
      // unless currentLoverValueSpecified is true.
      get { return _currentLoverValue ?? default(int); }
      set { _currentLoverValue = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool currentLoverValueSpecified
    {
      get { return _currentLoverValue != null; }
      set { if (value == (_currentLoverValue == null)) _currentLoverValue = value ? this.currentLoverValue : (int?)null; }
    }
    private bool ShouldSerializecurrentLoverValue() { return currentLoverValueSpecified; }
    private void ResetcurrentLoverValue() { currentLoverValueSpecified = false; }

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"nLoverLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nLoverLevel
    {
      get { return _nLoverLevel ?? default(int); }
      set { _nLoverLevel = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nLoverLevelSpecified
    {
      get { return _nLoverLevel != null; }
      set { if (value == (_nLoverLevel == null)) _nLoverLevel = value ? this.nLoverLevel : (int?)null; }
    }
    private bool ShouldSerializenLoverLevel() { return nLoverLevelSpecified; }
    private void ResetnLoverLevel() { nLoverLevelSpecified = false; }

    /// <summary>
    /// Implemented explicitly, so it is reachable only through IExtensible; the helper creates the
    /// store on demand through the ref to extensionObject.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Request message carrying a target id and a free-text message, with both fields optional on the
  /// wire.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RLSBreakupReq")]
  public class RLSBreakupReq : global::ProtoBuf.IExtensible, global::ProtoBuf.IReq
  {
    
    private long? _breakeeID;
    private string _msg;
    private global::ProtoBuf.IExtension extensionObject;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"breakeeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long breakeeID
    {
      get { return _breakeeID ?? default(long); }
      set { _breakeeID = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool breakeeIDSpecified
    {
      get { return _breakeeID != null; }
      set { if (value == (_breakeeID == null)) _breakeeID = value ? this.breakeeID : (long?)null; }
    }
    private bool ShouldSerializebreakeeID() { return breakeeIDSpecified; }
    private void ResetbreakeeID() { breakeeIDSpecified = false; }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"msg", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string msg
    {
      // An absent msg reads as "", but assigning "" makes msgSpecified true, so an empty string is
      // still written as a present field of length zero.
      get { return _msg ?? ""; }
      set { _msg = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool msgSpecified
    {
      get { return _msg != null; }
      // Setting msgSpecified to true while _msg is null stores this.msg, which is "", so the field
      // becomes present and empty; setting it to false drops the text.
      set { if (value == (_msg == null)) _msg = value ? this.msg : (string)null; }
    }
    private bool ShouldSerializemsg() { return msgSpecified; }
    private void Resetmsg() { msgSpecified = false; }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Response message with an error code field and the breakeeID field; both are optional, so a
  /// zero code and a missing code read the same unless nErrorCodeSpecified is checked.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RLSBreakupResp")]
  public class RLSBreakupResp : global::ProtoBuf.IExtensible, global::ProtoBuf.IResp
  {
    
    private int? _nErrorCode;
    private long? _breakeeID;
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// ZigZag keeps negative codes short on the wire. For example, -1 maps to 1 and is written as
    /// one byte, whereas TwosComplement would spend ten bytes on it.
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
      set { if (value == (_nErrorCode == null)) _nErrorCode = value ? this.nErrorCode : (int?)null; }
    }
    private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
    private void ResetnErrorCode() { nErrorCodeSpecified = false; }

    /// <summary>
    /// Tag numbers belong to each message, so breakeeID is tag 2 here while it is tag 1 in
    /// RLSBreakupReq; the two must not be read with each other's contract.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"breakeeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long breakeeID
    {
      get { return _breakeeID ?? default(long); }
      set { _breakeeID = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool breakeeIDSpecified
    {
      get { return _breakeeID != null; }
      set { if (value == (_breakeeID == null)) _breakeeID = value ? this.breakeeID : (long?)null; }
    }
    private bool ShouldSerializebreakeeID() { return breakeeIDSpecified; }
    private void ResetbreakeeID() { breakeeIDSpecified = false; }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Notification message with five optional fields, two ids and their names plus the message text,
  /// each present or absent on its own.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RLSBreakupNoti")]
  public class RLSBreakupNoti : global::ProtoBuf.IExtensible, global::ProtoBuf.INoti
  {
    
    private long? _breakerID;
    private string _breakerName;
    private long? _breakeeID;
    private string _breakeeName;
    private string _msg;
    private global::ProtoBuf.IExtension extensionObject;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"breakerID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long breakerID
    {
      get { return _breakerID ?? default(long); }
      set { _breakerID = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool breakerIDSpecified
    {
      get { return _breakerID != null; }
      set { if (value == (_breakerID == null)) _breakerID = value ? this.breakerID : (long?)null; }
    }
    private bool ShouldSerializebreakerID() { return breakerIDSpecified; }
    private void ResetbreakerID() { breakerIDSpecified = false; }

    /// <summary>
    /// Names follow the string rule: absent reads as "", and only a non-null value sets
    /// breakerNameSpecified and is written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"breakerName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string breakerName
    {
      get { return _breakerName ?? ""; }
      set { _breakerName = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool breakerNameSpecified
    {
      get { return _breakerName != null; }
      set { if (value == (_breakerName == null)) _breakerName = value ? this.breakerName : (string)null; }
    }
    private bool ShouldSerializebreakerName() { return breakerNameSpecified; }
    private void ResetbreakerName() { breakerNameSpecified = false; }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"breakeeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long breakeeID
    {
      get { return _breakeeID ?? default(long); }
      set { _breakeeID = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool breakeeIDSpecified
    {
      get { return _breakeeID != null; }
      set { if (value == (_breakeeID == null)) _breakeeID = value ? this.breakeeID : (long?)null; }
    }
    private bool ShouldSerializebreakeeID() { return breakeeIDSpecified; }
    private void ResetbreakeeID() { breakeeIDSpecified = false; }

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"breakeeName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string breakeeName
    {
      get { return _breakeeName ?? ""; }
      set { _breakeeName = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool breakeeNameSpecified
    {
      get { return _breakeeName != null; }
      set { if (value == (_breakeeName == null)) _breakeeName = value ? this.breakeeName : (string)null; }
    }
    private bool ShouldSerializebreakeeName() { return breakeeNameSpecified; }
    private void ResetbreakeeName() { breakeeNameSpecified = false; }

    /// <summary>
    /// Tag 5 is the last field here; adding a field needs a new, unused tag so older readers keep
    /// it in the extension object rather than misreading it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"msg", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string msg
    {
      get { return _msg ?? ""; }
      set { _msg = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool msgSpecified
    {
      get { return _msg != null; }
      set { if (value == (_msg == null)) _msg = value ? this.msg : (string)null; }
    }
    private bool ShouldSerializemsg() { return msgSpecified; }
    private void Resetmsg() { msgSpecified = false; }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Request message pairing two role ids with a wedding id and an optional nested detail object.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RLSMarryReq")]
  public class RLSMarryReq : global::ProtoBuf.IExtensible, global::ProtoBuf.IReq
  {
    
    private long? _roleID;
    private long? _loverID;
    private int? _weddingID;
    /// <summary>
    /// Unlike the scalars, this reference field has no Specified flag; null alone marks it as
    /// absent.
    /// </summary>
    private RoomDetailInfo _weddingDetail;
    private global::ProtoBuf.IExtension extensionObject;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"roleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long roleID
    {
      get { return _roleID ?? default(long); }
      set { _roleID = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool roleIDSpecified
    {
      get { return _roleID != null; }
      set { if (value == (_roleID == null)) _roleID = value ? this.roleID : (long?)null; }
    }
    private bool ShouldSerializeroleID() { return roleIDSpecified; }
    private void ResetroleID() { roleIDSpecified = false; }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"loverID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long loverID
    {
      get { return _loverID ?? default(long); }
      set { _loverID = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool loverIDSpecified
    {
      get { return _loverID != null; }
      set { if (value == (_loverID == null)) _loverID = value ? this.loverID : (long?)null; }
    }
    private bool ShouldSerializeloverID() { return loverIDSpecified; }
    private void ResetloverID() { loverIDSpecified = false; }

    /// <summary>
    /// weddingID follows the int rule: it reads as 0 when absent, and weddingIDSpecified tells a
    /// sent 0 apart.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"weddingID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int weddingID
    {
      get { return _weddingID ?? default(int); }
      set { _weddingID = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool weddingIDSpecified
    {
      get { return _weddingID != null; }
      set { if (value == (_weddingID == null)) _weddingID = value ? this.weddingID : (int?)null; }
    }
    private bool ShouldSerializeweddingID() { return weddingIDSpecified; }
    private void ResetweddingID() { weddingIDSpecified = false; }

    /// <summary>
    /// DefaultValue(null) marks null as the default, so a null detail is not written, and any
    /// non-null instance is written as a nested message under tag 4. The getter does not substitute
    /// a default, so readers must handle null.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"weddingDetail", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RoomDetailInfo weddingDetail
    {
      get { return _weddingDetail; }
      set { _weddingDetail = value; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Response message with an error code and both role ids; roleID sits at tag 2 here, not tag 1 as
  /// in RLSMarryReq.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RLSMarryResp")]
  public class RLSMarryResp : global::ProtoBuf.IExtensible, global::ProtoBuf.IResp
  {
    
    private int? _nErrorCode;
    private long? _roleID;
    private long? _loverID;
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// ZigZag is used here for the same reason as in RLSBreakupResp: negative codes stay short.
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
      set { if (value == (_nErrorCode == null)) _nErrorCode = value ? this.nErrorCode : (int?)null; }
    }
    private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
    private void ResetnErrorCode() { nErrorCodeSpecified = false; }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"roleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long roleID
    {
      get { return _roleID ?? default(long); }
      set { _roleID = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool roleIDSpecified
    {
      get { return _roleID != null; }
      set { if (value == (_roleID == null)) _roleID = value ? this.roleID : (long?)null; }
    }
    private bool ShouldSerializeroleID() { return roleIDSpecified; }
    private void ResetroleID() { roleIDSpecified = false; }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"loverID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long loverID
    {
      get { return _loverID ?? default(long); }
      set { _loverID = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool loverIDSpecified
    {
      get { return _loverID != null; }
      set { if (value == (_loverID == null)) _loverID = value ? this.loverID : (long?)null; }
    }
    private bool ShouldSerializeloverID() { return loverIDSpecified; }
    private void ResetloverID() { loverIDSpecified = false; }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Notification message pairing two ids with two names; every field is optional, and a missing
  /// one reads as 0 or "".
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RLSMarryNoti")]
  public class RLSMarryNoti : global::ProtoBuf.IExtensible, global::ProtoBuf.INoti
  {
    
    private long? _roleID;
    private long? _loverID;
    private string _roleName;
    private string _loverName;
    private global::ProtoBuf.IExtension extensionObject;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"roleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long roleID
    {
      get { return _roleID ?? default(long); }
      set { _roleID = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool roleIDSpecified
    {
      get { return _roleID != null; }
      set { if (value == (_roleID == null)) _roleID = value ? this.roleID : (long?)null; }
    }
    private bool ShouldSerializeroleID() { return roleIDSpecified; }
    private void ResetroleID() { roleIDSpecified = false; }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"loverID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long loverID
    {
      get { return _loverID ?? default(long); }
      set { _loverID = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool loverIDSpecified
    {
      get { return _loverID != null; }
      set { if (value == (_loverID == null)) _loverID = value ? this.loverID : (long?)null; }
    }
    private bool ShouldSerializeloverID() { return loverIDSpecified; }
    private void ResetloverID() { loverIDSpecified = false; }

    /// <summary>
    /// roleName and loverName use tags 3 and 4 after the ids, so the ids and the names can be set
    /// and checked on their own.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"roleName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string roleName
    {
      get { return _roleName ?? ""; }
      set { _roleName = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool roleNameSpecified
    {
      get { return _roleName != null; }
      set { if (value == (_roleName == null)) _roleName = value ? this.roleName : (string)null; }
    }
    private bool ShouldSerializeroleName() { return roleNameSpecified; }
    private void ResetroleName() { roleNameSpecified = false; }

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"loverName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string loverName
    {
      get { return _loverName ?? ""; }
      set { _loverName = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool loverNameSpecified
    {
      get { return _loverName != null; }
      set { if (value == (_loverName == null)) _loverName = value ? this.loverName : (string)null; }
    }
    private bool ShouldSerializeloverName() { return loverNameSpecified; }
    private void ResetloverName() { loverNameSpecified = false; }

    /// <summary>
    /// Same extension hook as the other classes: unknown tags that arrive with this notification
    /// are kept for the next write.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}

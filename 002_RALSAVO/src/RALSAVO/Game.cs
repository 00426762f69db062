/*
 * Defines the protobuf-net wire contracts for two exchanges, a login and a role creation, each as
 * a request class and a response class. Each scalar field is held in a nullable backing field,
 * where null means the field is absent on the wire. The public property hides that by returning a
 * default value, and the matching Specified, ShouldSerialize and Reset members expose and control
 * whether the field is present. Message-typed members use null for absent, and the repeated member
 * is a fixed list filled in place. Each class also keeps an extension object for fields it does
 * not recognize.
 */
namespace RALSAVO
{
  /// <summary>
  /// On the wire, each member is identified by its tag number, not by its name or position.
  /// Changing a tag, or its DataFormat, breaks compatibility with the other side even if the
  /// property name stays the same.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"COSLoginReq")]
  public class COSLoginReq : global::ProtoBuf.IExtensible, global::ProtoBuf.IReq
  {
    /// <summary>
    /// Every backing field starts null, so serializing a request that has not been changed writes
    /// an empty message.
    /// </summary>
    public COSLoginReq() {}
    
    /// <summary>
    /// Null means the field is absent. An empty string is a present value and is written as a
    /// zero-length string.
    /// </summary>
    private string _szAccountID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"szAccountID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string szAccountID
    {
      // An absent field reads as an empty string. Check szAccountIDSpecified, not the value, to
      // tell an unset field from one set to empty.
      get { return _szAccountID ?? ""; }
      // Assigning null clears presence, the same as setting szAccountIDSpecified to false.
      set { _szAccountID = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool szAccountIDSpecified
    {
      get { return _szAccountID != null; }
      // This acts only when the requested state differs from the current one. Setting true on an
      // absent field stores the getter's default, so a null account ID becomes a present empty
      // string. Setting false on a present field nulls it. Any other assignment keeps the existing
      // value.
      set { if (value == (_szAccountID == null)) _szAccountID = value ? this.szAccountID : (string)null; }
    }
    /// <summary>
    /// protobuf-net finds ShouldSerialize and Reset members by name through reflection, so their
    /// suffix must match the property name exactly. Nothing here calls them, and being private does
    /// not hide them from protobuf-net.
    /// </summary>
    private bool ShouldSerializeszAccountID() { return szAccountIDSpecified; }
    private void ResetszAccountID() { szAccountIDSpecified = false; }
    
    /// <summary>
    /// Null marks the zone as absent. A present 0 is written and an absent one is not, yet both
    /// read back as 0 through nZoneID.
    /// </summary>
    private int? _nZoneID;
    /// <summary>
    /// TwosComplement writes a plain varint. A value of 5 takes one byte, but any negative value
    /// takes ten.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nZoneID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nZoneID
    {
      get { return _nZoneID?? default(int); }
      set { _nZoneID = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nZoneIDSpecified
    {
      get { return _nZoneID != null; }
      // The nZoneID setter always stores a value, so setting this flag to false is the only way to
      // make the field absent again. Setting it to true on an absent field stores 0.
      set { if (value == (_nZoneID == null)) _nZoneID = value ? this.nZoneID : (int?)null; }
    }
    private bool ShouldSerializenZoneID() { return nZoneIDSpecified; }
    private void ResetnZoneID() { nZoneIDSpecified = false; }
    
    private int? _nSource;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"nSource", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nSource
    {
      get { return _nSource?? default(int); }
      set { _nSource = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nSourceSpecified
    {
      get { return _nSource != null; }
      set { if (value == (_nSource == null)) _nSource = value ? this.nSource : (int?)null; }
    }
    /// <summary>
    /// The same name-matching rule applies to every ShouldSerialize and Reset pair in this class.
    /// </summary>
    private bool ShouldSerializenSource() { return nSourceSpecified; }
    private void ResetnSource() { nSourceSpecified = false; }
    
    /// <summary>
    /// This follows the string pattern of szAccountID: null means absent, and reads return an empty
    /// string.
    /// </summary>
    private string _szPlayerSignature;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"szPlayerSignature", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string szPlayerSignature
    {
      get { return _szPlayerSignature ?? ""; }
      set { _szPlayerSignature = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool szPlayerSignatureSpecified
    {
      get { return _szPlayerSignature != null; }
      // Setting true on an absent signature writes an empty string to the wire rather than
      // omitting the field.
      set { if (value == (_szPlayerSignature == null)) _szPlayerSignature = value ? this.szPlayerSignature : (string)null; }
    }
    private bool ShouldSerializeszPlayerSignature() { return szPlayerSignatureSpecified; }
    private void ResetszPlayerSignature() { szPlayerSignatureSpecified = false; }
    
    /// <summary>
    /// As with the other int fields, a present 0 and an absent value both read as 0.
    /// nAnonymousSpecified is the only way to tell them apart.
    /// </summary>
    private int? _nAnonymous;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"nAnonymous", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nAnonymous
    {
      get { return _nAnonymous?? default(int); }
      set { _nAnonymous = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nAnonymousSpecified
    {
      get { return _nAnonymous != null; }
      set { if (value == (_nAnonymous == null)) _nAnonymous = value ? this.nAnonymous : (int?)null; }
    }
    private bool ShouldSerializenAnonymous() { return nAnonymousSpecified; }
    private void ResetnAnonymous() { nAnonymousSpecified = false; }
    
    private string _szVersion;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"szVersion", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string szVersion
    {
      // An absent version and an empty version read the same here. Only szVersionSpecified
      // distinguishes them.
      get { return _szVersion ?? ""; }
      set { _szVersion = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool szVersionSpecified
    {
      get { return _szVersion != null; }
      set { if (value == (_szVersion == null)) _szVersion = value ? this.szVersion : (string)null; }
    }
    private bool ShouldSerializeszVersion() { return szVersionSpecified; }
    private void ResetszVersion() { szVersionSpecified = false; }
    
    private int? _nTimeTick;
    /// <summary>
    /// This is a 32-bit signed field, so with TwosComplement a negative value is written as a
    /// ten-byte varint.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"nTimeTick", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nTimeTick
    {
      get { return _nTimeTick?? default(int); }
      set { _nTimeTick = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nTimeTickSpecified
    {
      get { return _nTimeTick != null; }
      set { if (value == (_nTimeTick == null)) _nTimeTick = value ? this.nTimeTick : (int?)null; }
    }
    private bool ShouldSerializenTimeTick() { return nTimeTickSpecified; }
    private void ResetnTimeTick() { nTimeTickSpecified = false; }
    
    /// <summary>
    /// This starts null and is created only when protobuf-net asks for it with createIfMissing set
    /// to true. It holds fields whose tags no member declares, so they are written back out when
    /// this object is serialized again.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// No member of this response uses tag 4. A field received with tag 4 goes to the extension
  /// object instead of any property.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"COSLoginResp")]
  public class COSLoginResp : global::ProtoBuf.IExtensible , global::ProtoBuf.IResp
  {
    
    private int? _nErrorCode;
    /// <summary>
    /// ZigZag maps signed values to small unsigned ones before writing the varint. For example, -1
    /// becomes 1 and takes one byte instead of the ten that TwosComplement needs. The peer must
    /// read this field with the same zigzag encoding, or negative codes decode wrongly.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nErrorCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int nErrorCode
    {
      // An absent error code reads as 0. Without nErrorCodeSpecified, a response that omits the
      // field looks the same as one that sends 0.
      get { return _nErrorCode?? default(int); }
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
    /// This is a repeated field, so it has no presence flag. The list is created once and never
    /// replaced, and an empty list writes nothing. Deserialization adds items to this existing
    /// instance because there is no setter. Without IsPacked, each element is written with its own
    /// tag.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _arrData = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(2, Name=@"arrData", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> arrData
    {
      // Callers get the live list, so any change made through it changes what is serialized.
      get { return _arrData; }
    }
  
    /// <summary>
    /// This is a 64-bit field. When it is absent the getter returns 0, which cannot be told apart
    /// from a present 0 without nServerTimeSpecified.
    /// </summary>
    private long? _nServerTime;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"nServerTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long nServerTime
    {
      get { return _nServerTime?? default(long); }
      set { _nServerTime = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nServerTimeSpecified
    {
      get { return _nServerTime != null; }
      set { if (value == (_nServerTime == null)) _nServerTime = value ? this.nServerTime : (long?)null; }
    }
    private bool ShouldSerializenServerTime() { return nServerTimeSpecified; }
    private void ResetnServerTime() { nServerTimeSpecified = false; }
    
    /// <summary>
    /// The tag jumps from 3 to 5 here. An absent flag reads as false, so check bHasRoleSpecified to
    /// tell an omitted flag from an explicit false.
    /// </summary>
    private bool? _bHasRole;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"bHasRole", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool bHasRole
    {
      get { return _bHasRole?? default(bool); }
      set { _bHasRole = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool bHasRoleSpecified
    {
      get { return _bHasRole != null; }
      set { if (value == (_bHasRole == null)) _bHasRole = value ? this.bHasRole : (bool?)null; }
    }
    private bool ShouldSerializebHasRole() { return bHasRoleSpecified; }
    private void ResetbHasRole() { bHasRoleSpecified = false; }
    
    private string _szRandomName;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"szRandomName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string szRandomName
    {
      // An empty string is returned both when no name was sent and when an empty one was sent.
      get { return _szRandomName ?? ""; }
      set { _szRandomName = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool szRandomNameSpecified
    {
      get { return _szRandomName != null; }
      set { if (value == (_szRandomName == null)) _szRandomName = value ? this.szRandomName : (string)null; }
    }
    private bool ShouldSerializeszRandomName() { return szRandomNameSpecified; }
    private void ResetszRandomName() { szRandomNameSpecified = false; }
    
    /// <summary>
    /// Message-typed members have no Specified flag: null means absent and nothing is written.
    /// Unlike the scalar getters, this getter returns null when the field is absent, so check it
    /// before dereferencing.
    /// </summary>
    private RolePublicInfo _stRolePublicInfo;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"stRolePublicInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RolePublicInfo stRolePublicInfo
    {
      get { return _stRolePublicInfo; }
      set { _stRolePublicInfo = value; }
    }
    
    /// <summary>
    /// Tags 8 through 14 follow the same rule as stRolePublicInfo. Each reads as null when the
    /// response left it out.
    /// </summary>
    private RolePrivateInfo _stRolePrivateInfo;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"stRolePrivateInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RolePrivateInfo stRolePrivateInfo
    {
      get { return _stRolePrivateInfo; }
      set { _stRolePrivateInfo = value; }
    }
    
    private RoleAttrInfo _stRoleAttrInfo;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"stRoleAttrInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RoleAttrInfo stRoleAttrInfo
    {
      get { return _stRoleAttrInfo; }
      set { _stRoleAttrInfo = value; }
    }
    
    private AvatarInfo _stAvatarInfo;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"stAvatarInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public AvatarInfo stAvatarInfo
    {
      get { return _stAvatarInfo; }
      set { _stAvatarInfo = value; }
    }
    
    private RoleSkillInfo _stRoleSkillInfo;
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"stRoleSkillInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RoleSkillInfo stRoleSkillInfo
    {
      get { return _stRoleSkillInfo; }
      set { _stRoleSkillInfo = value; }
    }
    
    private RoleItemBuffer _stRoleItemBuffer;
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"stRoleItemBuffer", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RoleItemBuffer stRoleItemBuffer
    {
      get { return _stRoleItemBuffer; }
      set { _stRoleItemBuffer = value; }
    }
    
    private RoleChannelInfo _stRoleChannelInfo;
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"stRoleChannelInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RoleChannelInfo stRoleChannelInfo
    {
      get { return _stRoleChannelInfo; }
      set { _stRoleChannelInfo = value; }
    }

    private ChannelDetailInfo _stChannelDetailInfo;
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"stChannelDetailInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ChannelDetailInfo stChannelDetailInfo
    {
      get { return _stChannelDetailInfo; }
      set { _stChannelDetailInfo = value; }
    }

    /// <summary>
    /// Each message instance has its own extension store. Unknown fields are not shared between
    /// instances.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  

  /// <summary>
  /// Tags 1 and 2 use the same names, types and encodings as in COSLoginReq, so the account and
  /// zone fields look identical on the wire in both requests.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"COSCreateRoleReq")]
  public class COSCreateRoleReq : global::ProtoBuf.IExtensible, global::ProtoBuf.IReq
  {
    /// <summary>
    /// All fields start absent, so set the ones that must be sent before serializing.
    /// </summary>
    public COSCreateRoleReq() {}

    private string _szAccountID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"szAccountID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string szAccountID
    {
      get { return _szAccountID ?? ""; }
      set { _szAccountID = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool szAccountIDSpecified
    {
      get { return _szAccountID != null; }
      set { if (value == (_szAccountID == null)) _szAccountID = value ? this.szAccountID : (string)null; }
    }
    private bool ShouldSerializeszAccountID() { return szAccountIDSpecified; }
    private void ResetszAccountID() { szAccountIDSpecified = false; }

    private int? _nZoneID;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nZoneID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nZoneID
    {
      get { return _nZoneID?? default(int); }
      set { _nZoneID = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nZoneIDSpecified
    {
      get { return _nZoneID != null; }
      set { if (value == (_nZoneID == null)) _nZoneID = value ? this.nZoneID : (int?)null; }
    }
    private bool ShouldSerializenZoneID() { return nZoneIDSpecified; }
    private void ResetnZoneID() { nZoneIDSpecified = false; }
    
    /// <summary>
    /// Null means absent. An empty name is present and is written as a zero-length string.
    /// </summary>
    private string _szRoleName;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"szRoleName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string szRoleName
    {
      get { return _szRoleName ?? ""; }
      set { _szRoleName = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool szRoleNameSpecified
    {
      get { return _szRoleName != null; }
      set { if (value == (_szRoleName == null)) _szRoleName = value ? this.szRoleName : (string)null; }
    }
    private bool ShouldSerializeszRoleName() { return szRoleNameSpecified; }
    private void ResetszRoleName() { szRoleNameSpecified = false; }
    
    /// <summary>
    /// The enum is encoded as its integer value in a varint. A negative enum value would therefore
    /// take ten bytes under TwosComplement.
    /// </summary>
    private Gender? _gender;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"gender", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public Gender gender
    {
      // An absent gender reads as Gender.enmGender_Unknown, so an unset gender and one explicitly
      // set to that value read the same. Check genderSpecified to tell them apart.
      get { return _gender??Gender.enmGender_Unknown; }
      set { _gender = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool genderSpecified
    {
      get { return _gender != null; }
      // Setting true on an absent gender stores enmGender_Unknown, which is then written to the
      // wire.
      set { if (value == (_gender == null)) _gender = value ? this.gender : (Gender?)null; }
    }
    private bool ShouldSerializegender() { return genderSpecified; }
    private void Resetgender() { genderSpecified = false; }
    
    private int? _nSelect;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"nSelect", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nSelect
    {
      // An absent selection reads as 0, the same as a present 0.
      get { return _nSelect?? default(int); }
      set { _nSelect = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nSelectSpecified
    {
      get { return _nSelect != null; }
      set { if (value == (_nSelect == null)) _nSelect = value ? this.nSelect : (int?)null; }
    }
    private bool ShouldSerializenSelect() { return nSelectSpecified; }
    private void ResetnSelect() { nSelectSpecified = false; }
    
    /// <summary>
    /// This holds fields whose tags none of this request's members declare, so they survive a read
    /// followed by a write.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// The nested members here use tags 3 to 10, not the 7 to 14 used in COSLoginResp, and no member
  /// uses tag 2. The two responses are therefore not interchangeable on the wire, even though their
  /// nested members share names and types.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"COSCreateRoleResp")]
  public class COSCreateRoleResp : global::ProtoBuf.IExtensible, global::ProtoBuf.IResp
  {
    /// <summary>
    /// This uses the same ZigZag encoding as the login response's error code, so a negative code
    /// stays one byte long for small magnitudes.
    /// </summary>
    private int? _nErrorCode;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nErrorCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int nErrorCode
    {
      get { return _nErrorCode?? default(int); }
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
    /// This reads as null when the response omits it, as do the nested members that follow.
    /// </summary>
    private RolePublicInfo _stRolePublicInfo;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"stRolePublicInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RolePublicInfo stRolePublicInfo
    {
      get { return _stRolePublicInfo; }
      set { _stRolePublicInfo = value; }
    }
    
    private RolePrivateInfo _stRolePrivateInfo;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"stRolePrivateInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RolePrivateInfo stRolePrivateInfo
    {
      get { return _stRolePrivateInfo; }
      set { _stRolePrivateInfo = value; }
    }
    
    private RoleAttrInfo _stRoleAttrInfo;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"stRoleAttrInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RoleAttrInfo stRoleAttrInfo
    {
      get { return _stRoleAttrInfo; }
      set { _stRoleAttrInfo = value; }
    }
    
    private AvatarInfo _stAvatarInfo;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"stAvatarInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public AvatarInfo stAvatarInfo
    {
      get { return _stAvatarInfo; }
      set { _stAvatarInfo = value; }
    }
    
    private RoleSkillInfo _stRoleSkillInfo;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"stRoleSkillInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RoleSkillInfo stRoleSkillInfo
    {
      get { return _stRoleSkillInfo; }
      set { _stRoleSkillInfo = value; }
    }
    
    private RoleItemBuffer _stRoleItemBuffer;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"stRoleItemBuffer", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RoleItemBuffer stRoleItemBuffer
    {
      get { return _stRoleItemBuffer; }
      set { _stRoleItemBuffer = value; }
    }
    
    private RoleChannelInfo _stRoleChannelInfo;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"stRoleChannelInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RoleChannelInfo stRoleChannelInfo
    {
      get { return _stRoleChannelInfo; }
      set { _stRoleChannelInfo = value; }
    }
    
    /// <summary>
    /// This is the highest tag in the message. A new member needs a tag not already used here, and
    /// tag 2 is also unused.
    /// </summary>
    private ChannelDetailInfo _stChannelDetailInfo;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"stChannelDetailInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ChannelDetailInfo stChannelDetailInfo
    {
      get { return _stChannelDetailInfo; }
      set { _stChannelDetailInfo = value; }
    }

    /// <summary>
    /// This starts null and is filled only with fields whose tags no member of this response
    /// declares.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

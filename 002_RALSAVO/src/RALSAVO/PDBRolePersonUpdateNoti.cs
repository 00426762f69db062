/*
 * Defines a protobuf-net notification that carries a role's profile in ten optional wire fields.
 * Each field is independent, so a message can carry only some of them. A receiver can tell which
 * ones the sender filled through the matching Specified property. For the rest, the getters hand
 * back 0, empty strings, enmGender_Unknown or null. Strings and the picture are references, and
 * the other members are nullable value types.
 */
namespace RALSAVO
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="PDBRolePersonUpdateNoti")]
  public partial class PDBRolePersonUpdateNoti : global::ProtoBuf.IExtensible, global::ProtoBuf.INoti
  {
    public PDBRolePersonUpdateNoti() {}
    
    /// <summary>
    /// As with every scalar here, null marks the field as absent and is the state a new instance
    /// starts in.
    /// </summary>
    private long? _nRoleID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="nRoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
    /// Two's complement varint: values 0 to 127 take one byte, and negatives take ten.
    /// </summary>
    private int? _nRolePersonType;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="nRolePersonType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nRolePersonType
    {
      get { return _nRolePersonType ?? default(int); }
      set { _nRolePersonType = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nRolePersonTypeSpecified
    {
      get { return _nRolePersonType != null; }
      set { if (value == (_nRolePersonType == null)) _nRolePersonType = value ? this.nRolePersonType : (int?)null; }
    }
    private bool ShouldSerializenRolePersonType() { return nRolePersonTypeSpecified; }
    private void ResetnRolePersonType() { nRolePersonTypeSpecified = false; }
    
    private global::RALSAVO.Gender? _gender;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="gender", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::RALSAVO.Gender gender
    {
      // An absent gender reads as enmGender_Unknown, and only genderSpecified tells whether the
      // sender actually sent that value.
      get { return _gender ?? Gender.enmGender_Unknown; }
      set { _gender = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool genderSpecified
    {
      get { return _gender != null; }
      set { if (value == (_gender == null)) _gender = value ? this.gender : (global::RALSAVO.Gender?)null; }
    }
    private bool ShouldSerializegender() { return genderSpecified; }
    private void Resetgender() { genderSpecified = false; }
    
    /// <summary>
    /// Null means absent, while an empty string is a real value: assigning "" makes
    /// szRoleNameSpecified true and writes a zero-length field 4.
    /// </summary>
    private string _szRoleName;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="szRoleName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string szRoleName
    {
      // The getter never yields null, so code that tests for a missing name should use
      // szRoleNameSpecified instead.
      get { return _szRoleName ?? string.Empty; }
      set { _szRoleName = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool szRoleNameSpecified
    {
      get { return _szRoleName != null; }
      // Turning this on while null stores string.Empty through the getter, and turning it off
      // discards the current name.
      set { if (value == (_szRoleName == null)) _szRoleName = value ? this.szRoleName : (string)null; }
    }
    private bool ShouldSerializeszRoleName() { return szRoleNameSpecified; }
    private void ResetszRoleName() { szRoleNameSpecified = false; }
    
    /// <summary>
    /// Stored as a plain int with no range check, and 0 is returned both for an absent birthday and
    /// for an explicit 0.
    /// </summary>
    private int? _nBirthday;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="nBirthday", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nBirthday
    {
      get { return _nBirthday ?? default(int); }
      set { _nBirthday = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nBirthdaySpecified
    {
      get { return _nBirthday != null; }
      set { if (value == (_nBirthday == null)) _nBirthday = value ? this.nBirthday : (int?)null; }
    }
    private bool ShouldSerializenBirthday() { return nBirthdaySpecified; }
    private void ResetnBirthday() { nBirthdaySpecified = false; }
    
    private int? _nCity;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name="nCity", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nCity
    {
      get { return _nCity ?? default(int); }
      set { _nCity = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nCitySpecified
    {
      get { return _nCity != null; }
      set { if (value == (_nCity == null)) _nCity = value ? this.nCity : (int?)null; }
    }
    private bool ShouldSerializenCity() { return nCitySpecified; }
    private void ResetnCity() { nCitySpecified = false; }
    
    /// <summary>
    /// Same presence rules as szRoleName: field 7 is written whenever the backing field is
    /// non-null, even when it is empty.
    /// </summary>
    private string _szWord;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name="szWord", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string szWord
    {
      get { return _szWord ?? string.Empty; }
      set { _szWord = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool szWordSpecified
    {
      get { return _szWord != null; }
      set { if (value == (_szWord == null)) _szWord = value ? this.szWord : (string)null; }
    }
    private bool ShouldSerializeszWord() { return szWordSpecified; }
    private void ResetszWord() { szWordSpecified = false; }
    
    /// <summary>
    /// Only a non-null picture is written as field 8. The class keeps a reference to the assigned
    /// PicInfo, so later changes to that object show up when this message is serialized.
    /// </summary>
    private global::RALSAVO.PicInfo _stHeadPic;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name="stHeadPic", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::RALSAVO.PicInfo stHeadPic
    {
      get { return _stHeadPic; }
      set { _stHeadPic = value; }
    }
    
    /// <summary>
    /// Carried as an opaque int, and no bits of it are interpreted in this class.
    /// </summary>
    private int? _nSetting;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name="nSetting", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nSetting
    {
      get { return _nSetting ?? default(int); }
      set { _nSetting = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nSettingSpecified
    {
      get { return _nSetting != null; }
      set { if (value == (_nSetting == null)) _nSetting = value ? this.nSetting : (int?)null; }
    }
    private bool ShouldSerializenSetting() { return nSettingSpecified; }
    private void ResetnSetting() { nSettingSpecified = false; }
    
    /// <summary>
    /// Field 10 is the highest number used here. Any added member needs an unused number, since
    /// reusing this one would make readers decode the new data as this string.
    /// </summary>
    private string _szQQ;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name="szQQ", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string szQQ
    {
      get { return _szQQ ?? string.Empty; }
      set { _szQQ = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool szQQSpecified
    {
      get { return _szQQ != null; }
      set { if (value == (_szQQ == null)) _szQQ = value ? this.szQQ : (string)null; }
    }
    private bool ShouldSerializeszQQ() { return szQQSpecified; }
    private void ResetszQQ() { szQQSpecified = false; }
    /// <summary>
    /// Unmatched fields from an incoming message are parked here, so they survive a read-then-write
    /// round trip.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}

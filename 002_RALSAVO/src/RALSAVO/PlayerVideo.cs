/*
 * Describes one participant as a protobuf-net message: six optional scalar fields plus a repeated
 * list of integer IDs. Optional fields follow the nullable-backing pattern. The plain property
 * returns a fallback when unset, and the Specified property, together with the private
 * ShouldSerialize and Reset methods, decides whether the field is written. The list has no
 * presence flag, so its contents alone decide what goes on the wire. Instances appear as nested
 * entries in WeddingVideo's player list.
 */
namespace RALSAVO
{
  [global::ProtoBuf.ProtoContract(Name=@"PlayerVideo")]
  [global::System.Serializable]
  public class PlayerVideo : global::ProtoBuf.IExtensible
  {
    public PlayerVideo() {}
    
    /// <summary>
    /// Field 1 is a 64-bit identifier; while unset the getter yields 0, which cannot be told apart
    /// from an explicit 0 without checking nRoleIDSpecified.
    /// </summary>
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
      // On a fresh object, setting true pins the value at 0 so that it will be serialized; setting
      // false discards whatever was stored.
      set { if(value == (_nRoleID==null)) _nRoleID = value ? this.nRoleID : (long?)null; }
    }
    private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }
    private void ResetnRoleID() { nRoleIDSpecified = false; }

    private string _szRoleName;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"szRoleName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string szRoleName
    {
      // The getter returns an empty string when unset, so it never returns null even though
      // presence is tracked by the null backing field.
      get { return _szRoleName ?? ""; }
      set { _szRoleName = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool szRoleNameSpecified
    {
      get { return _szRoleName != null; }
      set { if(value == (_szRoleName==null)) _szRoleName = value ? this.szRoleName : (string)null; }
    }
    private bool ShouldSerializeszRoleName() { return szRoleNameSpecified; }
    private void ResetszRoleName() { szRoleNameSpecified = false; }

    private Gender? _gender;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"gender", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public Gender gender
    {
      // Enum fields fall back to a named member rather than the numeric default, and are encoded
      // on the wire as their integer value.
      get { return _gender ?? Gender.enmGender_Unknown; }
      set { _gender = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool genderSpecified
    {
      get { return _gender != null; }
      set { if(value == (_gender==null)) _gender = value ? this.gender : (Gender?)null; }
    }
    private bool ShouldSerializegender() { return genderSpecified; }
    private void Resetgender() { genderSpecified = false; }

    private VIPLevel? _vipLevel;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"vipLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public VIPLevel vipLevel
    {
      // When absent, reads as enmVIPLevel_Null; explicitly assigning that same member still counts
      // as present and is written.
      get { return _vipLevel ?? VIPLevel.enmVIPLevel_Null; }
      set { _vipLevel = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool vipLevelSpecified
    {
      get { return _vipLevel != null; }
      set { if(value == (_vipLevel==null)) _vipLevel = value ? this.vipLevel : (VIPLevel?)null; }
    }
    private bool ShouldSerializevipLevel() { return vipLevelSpecified; }
    private void ResetvipLevel() { vipLevelSpecified = false; }

    private int? _nLevel;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"nLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nLevel
    {
      get { return _nLevel ?? default(int); }
      set { _nLevel = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nLevelSpecified
    {
      get { return _nLevel != null; }
      set { if(value == (_nLevel==null)) _nLevel = value ? this.nLevel : (int?)null; }
    }
    private bool ShouldSerializenLevel() { return nLevelSpecified; }
    private void ResetnLevel() { nLevelSpecified = false; }

    private int? _nPlaceID;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"nPlaceID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nPlaceID
    {
      get { return _nPlaceID ?? default(int); }
      set { _nPlaceID = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nPlaceIDSpecified
    {
      get { return _nPlaceID != null; }
      set { if(value == (_nPlaceID==null)) _nPlaceID = value ? this.nPlaceID : (int?)null; }
    }
    private bool ShouldSerializenPlaceID() { return nPlaceIDSpecified; }
    private void ResetnPlaceID() { nPlaceIDSpecified = false; }

    /// <summary>
    /// Repeated field 7 has no setter, so the serializer adds items to this existing list when
    /// reading; an empty list writes no entries.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _arrAvatarID = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(7, Name=@"arrAvatarID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> arrAvatarID
    {
      get { return _arrAvatarID; }
    }

    /// <summary>
    /// Holds fields with numbers not declared here so they are preserved when the message is read
    /// and written again.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

/*
 * Defines two protobuf-net message contracts, PostInfo and GuildMemberInfo, each made of optional
 * scalar or string fields plus, in GuildMemberInfo, one nested RoleGeneralInfo message. Every
 * optional field uses the same four-part pattern: a nullable backing field, a public property
 * whose getter falls back to the type default, a Specified flag, and ShouldSerialize/Reset hooks
 * that let the serializer skip fields that were never set. This keeps "absent" separate from
 * "explicitly zero" on the wire. Each class also keeps an extension object so unknown fields read
 * during deserialization are held on the instance rather than dropped.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;

namespace RALSAVO
{
  /// <summary>
  /// The numbers in ProtoMember, not the C# property names, identify fields on the wire, so
  /// renumbering a member breaks compatibility with existing encoded data while renaming the
  /// property does not.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PostInfo")]
  public class PostInfo : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// protobuf-net builds instances through this parameterless constructor before filling fields
    /// during deserialization; every backing field starts null, so a new instance serializes to an
    /// empty message.
    /// </summary>
    public PostInfo() {}
    
    /// <summary>
    /// Null means the field is absent; any non-null value, including 0, marks it as present and
    /// gets written.
    /// </summary>
    private uint? _guildID = null;
    /// <summary>
    /// TwosComplement encodes the value as a plain varint, so small numbers take few bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"guildID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint guildID
    {
      // Reading an unset field yields 0, so callers that must tell "not sent" from "sent as 0"
      // have to check guildIDSpecified instead.
      get { return _guildID ?? default(uint); }
      set { _guildID = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool guildIDSpecified
    {
      get { return _guildID != null; }
      // Acts only when the flag actually changes. Setting true on an unset field stores the
      // getter's fallback, so the field becomes present with value 0; setting false on a set field
      // clears it to null; setting true on a field holding 42 leaves 42 untouched.
      set { if (value == (_guildID == null)) _guildID = value ? this.guildID : (uint?)null; }
    }
    /// <summary>
    /// protobuf-net looks up ShouldSerialize followed by the member name and omits the field when
    /// it returns false, which is what keeps unset fields off the wire.
    /// </summary>
    private bool ShouldSerializeguildID() { return guildIDSpecified; }
    /// <summary>
    /// Reset followed by the member name is the component-model convention for restoring a
    /// property's default; here that means marking it absent rather than writing 0.
    /// </summary>
    private void ResetguildID() { guildIDSpecified = false; }
    
    private int? _postIndex = null;
    /// <summary>
    /// postIndex is an int here but a uint in GuildMemberInfo; with TwosComplement a negative int
    /// is sign-extended and takes ten varint bytes, so both types can carry the same small
    /// non-negative values.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"postIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int postIndex
    {
      get { return _postIndex ?? default(int); }
      set { _postIndex = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool postIndexSpecified
    {
      get { return _postIndex != null; }
      // Same toggle rule as guildIDSpecified: turning it on while unset stores 0, turning it off
      // clears to null.
      set { if (value == (_postIndex == null)) _postIndex = value ? this.postIndex : (int?)null; }
    }
    private bool ShouldSerializepostIndex() { return postIndexSpecified; }
    private void ResetpostIndex() { postIndexSpecified = false; }
    
    private uint? _postLevel = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"postLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint postLevel
    {
      get { return _postLevel ?? default(uint); }
      set { _postLevel = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool postLevelSpecified
    {
      get { return _postLevel != null; }
      set { if (value == (_postLevel == null)) _postLevel = value ? this.postLevel : (uint?)null; }
    }
    private bool ShouldSerializepostLevel() { return postLevelSpecified; }
    private void ResetpostLevel() { postLevelSpecified = false; }
    
    private uint? _postPower = null;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"postPower", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint postPower
    {
      get { return _postPower ?? default(uint); }
      set { _postPower = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool postPowerSpecified
    {
      get { return _postPower != null; }
      set { if (value == (_postPower == null)) _postPower = value ? this.postPower : (uint?)null; }
    }
    private bool ShouldSerializepostPower() { return postPowerSpecified; }
    private void ResetpostPower() { postPowerSpecified = false; }
    
    private string _postName = null;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"postName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string postName
    {
      // Unlike the numeric fields, assigning null through the property itself clears the field, so
      // postName = null makes postNameSpecified false, while postName = "" keeps it present as an
      // empty string.
      get { return _postName ?? ""; }
      set { _postName = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool postNameSpecified
    {
      get { return _postName != null; }
      // Turning the flag on while unset stores "" from the getter, so an empty string gets written
      // rather than nothing.
      set { if (value == (_postName == null)) _postName = value ? this.postName : (string)null; }
    }
    private bool ShouldSerializepostName() { return postNameSpecified; }
    private void ResetpostName() { postNameSpecified = false; }
    
    /// <summary>
    /// Same optional-uint pattern as the fields above: 0 from the getter when unset, written only
    /// when set.
    /// </summary>
    private uint? _postNum = null;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"postNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint postNum
    {
      get { return _postNum ?? default(uint); }
      set { _postNum = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool postNumSpecified
    {
      get { return _postNum != null; }
      set { if (value == (_postNum == null)) _postNum = value ? this.postNum : (uint?)null; }
    }
    private bool ShouldSerializepostNum() { return postNumSpecified; }
    private void ResetpostNum() { postNumSpecified = false; }
    
    private uint? _postContain = null;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"postContain", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint postContain
    {
      get { return _postContain ?? default(uint); }
      set { _postContain = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool postContainSpecified
    {
      get { return _postContain != null; }
      set { if (value == (_postContain == null)) _postContain = value ? this.postContain : (uint?)null; }
    }
    private bool ShouldSerializepostContain() { return postContainSpecified; }
    private void ResetpostContain() { postContainSpecified = false; }
    /// <summary>
    /// Holds fields read from the wire that this contract does not declare, so re-serializing the
    /// object can write them back out.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Explicit interface implementation, so it is reachable only through an IExtensible reference;
    /// the Extensible helper creates the store on first need when createIfMissing is true and
    /// otherwise may return null.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Same optional-field pattern as PostInfo, with one nested message member that relies on null
  /// instead of a Specified flag.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GuildMemberInfo")]
  public class GuildMemberInfo : global::ProtoBuf.IExtensible
  {
    public GuildMemberInfo() {}
    
    /// <summary>
    /// roleID is the only 64-bit field in these contracts; as a long with TwosComplement, negative
    /// IDs are sign-extended to ten varint bytes.
    /// </summary>
    private long? _roleID = null;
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
      // Turning the flag on while unset stores 0L; turning it off drops any stored ID.
      set { if (value == (_roleID == null)) _roleID = value ? this.roleID : (long?)null; }
    }
    private bool ShouldSerializeroleID() { return roleIDSpecified; }
    private void ResetroleID() { roleIDSpecified = false; }
    
    private uint? _guildID = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"guildID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint guildID
    {
      get { return _guildID ?? default(uint); }
      set { _guildID = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool guildIDSpecified
    {
      get { return _guildID != null; }
      set { if (value == (_guildID == null)) _guildID = value ? this.guildID : (uint?)null; }
    }
    private bool ShouldSerializeguildID() { return guildIDSpecified; }
    private void ResetguildID() { guildIDSpecified = false; }
    
    /// <summary>
    /// joinTime, like the other time and wealth fields below, is an unsigned 32-bit value with 0
    /// returned when absent.
    /// </summary>
    private uint? _joinTime = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"joinTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint joinTime
    {
      get { return _joinTime ?? default(uint); }
      set { _joinTime = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool joinTimeSpecified
    {
      get { return _joinTime != null; }
      set { if (value == (_joinTime == null)) _joinTime = value ? this.joinTime : (uint?)null; }
    }
    private bool ShouldSerializejoinTime() { return joinTimeSpecified; }
    private void ResetjoinTime() { joinTimeSpecified = false; }
    
    /// <summary>
    /// The three wealth counters that follow are independent optional fields; no code here keeps
    /// them consistent with one another.
    /// </summary>
    private uint? _currWealth = null;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"currWealth", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint currWealth
    {
      get { return _currWealth ?? default(uint); }
      set { _currWealth = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool currWealthSpecified
    {
      get { return _currWealth != null; }
      set { if (value == (_currWealth == null)) _currWealth = value ? this.currWealth : (uint?)null; }
    }
    private bool ShouldSerializecurrWealth() { return currWealthSpecified; }
    private void ResetcurrWealth() { currWealthSpecified = false; }
    
    /// <summary>
    /// An explicit 0 is still sent because presence is tracked by null, not by value.
    /// </summary>
    private uint? _totalWealth = null;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"totalWealth", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint totalWealth
    {
      get { return _totalWealth ?? default(uint); }
      set { _totalWealth = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool totalWealthSpecified
    {
      get { return _totalWealth != null; }
      set { if (value == (_totalWealth == null)) _totalWealth = value ? this.totalWealth : (uint?)null; }
    }
    private bool ShouldSerializetotalWealth() { return totalWealthSpecified; }
    private void ResettotalWealth() { totalWealthSpecified = false; }
    
    private uint? _weekWealth = null;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"weekWealth", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint weekWealth
    {
      get { return _weekWealth ?? default(uint); }
      set { _weekWealth = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool weekWealthSpecified
    {
      get { return _weekWealth != null; }
      set { if (value == (_weekWealth == null)) _weekWealth = value ? this.weekWealth : (uint?)null; }
    }
    private bool ShouldSerializeweekWealth() { return weekWealthSpecified; }
    private void ResetweekWealth() { weekWealthSpecified = false; }
    
    private uint? _todayWealth = null;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"todayWealth", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint todayWealth
    {
      get { return _todayWealth ?? default(uint); }
      set { _todayWealth = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool todayWealthSpecified
    {
      get { return _todayWealth != null; }
      set { if (value == (_todayWealth == null)) _todayWealth = value ? this.todayWealth : (uint?)null; }
    }
    private bool ShouldSerializetodayWealth() { return todayWealthSpecified; }
    private void ResettodayWealth() { todayWealthSpecified = false; }
    
    /// <summary>
    /// Carries the same field name as PostInfo.postIndex but as uint and under field number 8
    /// instead of 2.
    /// </summary>
    private uint? _postIndex = null;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"postIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint postIndex
    {
      get { return _postIndex ?? default(uint); }
      set { _postIndex = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool postIndexSpecified
    {
      get { return _postIndex != null; }
      // Toggling on while unset stores 0u, the uint fallback from the getter.
      set { if (value == (_postIndex == null)) _postIndex = value ? this.postIndex : (uint?)null; }
    }
    private bool ShouldSerializepostIndex() { return postIndexSpecified; }
    private void ResetpostIndex() { postIndexSpecified = false; }
    
    private uint? _lastUpdateTime = null;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"lastUpdateTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint lastUpdateTime
    {
      get { return _lastUpdateTime ?? default(uint); }
      set { _lastUpdateTime = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool lastUpdateTimeSpecified
    {
      get { return _lastUpdateTime != null; }
      set { if (value == (_lastUpdateTime == null)) _lastUpdateTime = value ? this.lastUpdateTime : (uint?)null; }
    }
    private bool ShouldSerializelastUpdateTime() { return lastUpdateTimeSpecified; }
    private void ResetlastUpdateTime() { lastUpdateTimeSpecified = false; }
    
    /// <summary>
    /// String field with the same null-versus-empty rules as PostInfo.postName.
    /// </summary>
    private string _szGuildName = null;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"szGuildName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string szGuildName
    {
      get { return _szGuildName ?? ""; }
      set { _szGuildName = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool szGuildNameSpecified
    {
      get { return _szGuildName != null; }
      // Turning it on while unset stores "", so an empty name is then sent.
      set { if (value == (_szGuildName == null)) _szGuildName = value ? this.szGuildName : (string)null; }
    }
    private bool ShouldSerializeszGuildName() { return szGuildNameSpecified; }
    private void ResetszGuildName() { szGuildNameSpecified = false; }
    
    /// <summary>
    /// Nested message field: DataFormat.Default for a class type writes it as a length-delimited
    /// sub-message.
    /// </summary>
    private RoleGeneralInfo _genInfo = null;
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"genInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RoleGeneralInfo genInfo
    {
      // Returns null when absent rather than a fallback instance, so callers must null-check
      // before reading its members; there is no Specified pair, and a null value is simply not
      // written.
      get { return _genInfo; }
      set { _genInfo = value; }
    }
    /// <summary>
    /// Per-instance store for undeclared fields, kept apart from PostInfo's own store.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Lazily creates or returns this instance's extension store through the shared Extensible
    /// helper.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

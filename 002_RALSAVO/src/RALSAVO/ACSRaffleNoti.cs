/*
 * Carries a raffle notification as a protobuf-net message: role ID, name and gender, activity type
 * and subtype, a list of prize items and three integer options. Each scalar is kept in a nullable
 * field so that presence is tracked apart from value. The getter falls back to a default when the
 * field is absent, and the paired Specified property reports or toggles presence. The private
 * ShouldSerialize and Reset methods let protobuf-net skip absent fields and clear them. Fields
 * read from the wire that this class does not declare are kept in a separate extension object.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using ProtoBuf;
using System.Xml.Serialization;

namespace RALSAVO
{
  [Serializable, ProtoContract(Name=@"ACSRaffleNoti")]
  public class ACSRaffleNoti : IExtensible, ProtoBuf.INoti
  {
    /// <summary>
    /// Null means the field was never set or read; a set value of 0 still counts as present and is
    /// written, unlike an absent one.
    /// </summary>
    private long? _roleID;
    private string _roleName;
    private Gender? _roleGender;
    private ActivityType? _actType;
    private int? _actSubType;
    /// <summary>
    /// Readonly and created with the object, so prizeList never returns null; code fills this list
    /// in place rather than assigning a new one.
    /// </summary>
    private readonly List<ItemBase> _prizeList = new List<ItemBase>();
    private int? _option1;
    private int? _option2;
    private int? _option3;
    [ProtoMember(1, IsRequired = false, Name=@"roleID", DataFormat = DataFormat.TwosComplement)]
    public long roleID
    {
      // An absent ID reads as 0, so callers that must tell 0 from absent have to check
      // roleIDSpecified.
      get { return _roleID ?? default(long); }
      set { _roleID = value; }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool roleIDSpecified
    {
      get { return _roleID != null; }
      // Acts only when the request changes presence. Setting true while null stores the current
      // getter result (0), and setting false while set clears the field to null. Setting true on
      // an already set field keeps its value, so 42 stays 42.
      set { if (value == (_roleID == null)) _roleID = value ? roleID : (long?)null; }
    }
    /// <summary>
    /// protobuf-net finds this method by name through reflection and writes tag 1 only while it
    /// returns true; the Reset method below is its counterpart for clearing.
    /// </summary>
    private bool ShouldSerializeroleID() { return roleIDSpecified; }
    private void ResetroleID() { roleIDSpecified = false; }

    [ProtoMember(2, IsRequired = false, Name=@"roleName", DataFormat = DataFormat.Default)]
    public string roleName
    {
      // An absent name reads as an empty string rather than null, so a present empty name and an
      // absent one look alike here; roleNameSpecified tells them apart.
      get { return _roleName ?? ""; }
      set { _roleName = value; }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool roleNameSpecified
    {
      get { return _roleName != null; }
      set { if (value == (_roleName == null)) _roleName = value ? roleName : (string)null; }
    }
    private bool ShouldSerializeroleName() { return roleNameSpecified; }
    private void ResetroleName() { roleNameSpecified = false; }

    [ProtoMember(3, IsRequired = false, Name=@"roleGender", DataFormat = DataFormat.TwosComplement)]
    public Gender roleGender
    {
      // Falls back to enmGender_Unknown when absent, and enabling roleGenderSpecified on an absent
      // field stores that fallback.
      get { return _roleGender ?? Gender.enmGender_Unknown; }
      set { _roleGender = value; }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool roleGenderSpecified
    {
      get { return _roleGender != null; }
      set { if (value == (_roleGender == null)) _roleGender = value ? roleGender : (Gender?)null; }
    }
    private bool ShouldSerializeroleGender() { return roleGenderSpecified; }
    private void ResetroleGender() { roleGenderSpecified = false; }

    [ProtoMember(4, IsRequired = false, Name=@"actType", DataFormat = DataFormat.TwosComplement)]
    public ActivityType actType
    {
      get { return _actType ?? ActivityType.enmActivityType_None; }
      set { _actType = value; }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool actTypeSpecified
    {
      get { return _actType != null; }
      set { if (value == (_actType == null)) _actType = value ? actType : (ActivityType?)null; }
    }
    private bool ShouldSerializeactType() { return actTypeSpecified; }
    private void ResetactType() { actTypeSpecified = false; }

    [ProtoMember(5, IsRequired = false, Name=@"actSubType", DataFormat = DataFormat.TwosComplement)]
    public int actSubType
    {
      get { return _actSubType ?? default(int); }
      set { _actSubType = value; }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool actSubTypeSpecified
    {
      get { return _actSubType != null; }
      set { if (value == (_actSubType == null)) _actSubType = value ? actSubType : (int?)null; }
    }
    private bool ShouldSerializeactSubType() { return actSubTypeSpecified; }
    private void ResetactSubType() { actSubTypeSpecified = false; }

    /// <summary>
    /// Has no IsRequired and no Specified pair because, as a repeated field, it has no presence
    /// flag. An empty list writes nothing, and on read each incoming item is appended to this same
    /// list.
    /// </summary>
    [ProtoMember(6, Name=@"prizeList", DataFormat = DataFormat.Default)]
    public List<ItemBase> prizeList
    {
      get { return _prizeList; }
    }

    /// <summary>
    /// The three options are plain integers whose meaning is not fixed in this class; each follows
    /// the same presence pattern and reads as 0 when absent.
    /// </summary>
    [ProtoMember(7, IsRequired = false, Name=@"option1", DataFormat = DataFormat.TwosComplement)]
    public int option1
    {
      get { return _option1 ?? default(int); }
      set { _option1 = value; }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool option1Specified
    {
      get { return _option1 != null; }
      set { if (value == (_option1 == null)) _option1 = value ? option1 : (int?)null; }
    }
    private bool ShouldSerializeoption1() { return option1Specified; }
    private void Resetoption1() { option1Specified = false; }

    [ProtoMember(8, IsRequired = false, Name=@"option2", DataFormat = DataFormat.TwosComplement)]
    public int option2
    {
      get { return _option2 ?? default(int); }
      set { _option2 = value; }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool option2Specified
    {
      get { return _option2 != null; }
      set { if (value == (_option2 == null)) _option2 = value ? option2 : (int?)null; }
    }
    private bool ShouldSerializeoption2() { return option2Specified; }
    private void Resetoption2() { option2Specified = false; }

    [ProtoMember(9, IsRequired = false, Name=@"option3", DataFormat = DataFormat.TwosComplement)]
    public int option3
    {
      get { return _option3 ?? default(int); }
      set { _option3 = value; }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool option3Specified
    {
      get { return _option3 != null; }
      set { if (value == (_option3 == null)) _option3 = value ? option3 : (int?)null; }
    }
    private bool ShouldSerializeoption3() { return option3Specified; }
    private void Resetoption3() { option3Specified = false; }

    /// <summary>
    /// Holds undeclared fields met while reading; it stays null until GetExtensionObject is called
    /// with createIfMissing set to true.
    /// </summary>
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

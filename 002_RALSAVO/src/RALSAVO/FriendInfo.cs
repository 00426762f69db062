/*
 * Defines a protobuf-net message whose members are mostly optional scalars and strings, plus one
 * repeated list of gift items, each under a fixed numeric tag. Every optional member keeps a
 * nullable backing field, so the class can tell "never set" apart from "set to the default value".
 * The getter hides that distinction by falling back to a default, and the paired Specified
 * property and ShouldSerialize method expose it. The serializer uses them to decide what goes on
 * the wire. Unknown fields read from a stream are kept in an extension object, so they survive a
 * read-then-write round trip.
 */
namespace RALSAVO
{
  /// <summary>
  /// The contract name is given explicitly, so renaming the C# class does not change the message
  /// name used by protobuf-net. Serializable allows the runtime formatters to copy instances as
  /// well.
  /// </summary>
  [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"FriendInfo")]
  public class FriendInfo : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The constructor leaves every optional field null and the gift list empty, so a new instance
    /// serializes to no fields at all.
    /// </summary>
    public FriendInfo() {}
    
    /// <summary>
    /// Null here means the field is absent; any non-null value, including 0, counts as present and
    /// is written.
    /// </summary>
    private long? _roleID;
    /// <summary>
    /// TwosComplement writes the long as a plain varint, so negative values take the full ten bytes
    /// on the wire, unlike ZigZag encoding.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"roleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long roleID
    {
      // When the field is absent the getter returns 0, so callers cannot tell an unset roleID from
      // a stored 0 without checking roleIDSpecified.
      get { return _roleID ?? default(long); }
      set { _roleID = value; }
    }
    /// <summary>
    /// XmlIgnore and Browsable(false) keep this presence flag out of XML output and property grids,
    /// so it acts only as a switch beside the real value.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool roleIDSpecified
    {
      get { return _roleID != null; }
      // The body acts only when the request changes state, because value equals (field is null)
      // exactly then. Example: with _roleID null, setting true stores the getter's fallback 0, and
      // setting true again does nothing. With _roleID 7, setting false clears it to null, and
      // setting true keeps 7.
      set { if (value == (_roleID == null)) _roleID = value ? this.roleID : (long?)null; }
    }
    /// <summary>
    /// protobuf-net calls a ShouldSerialize method by name to decide whether to emit the member, so
    /// an absent roleID writes no bytes.
    /// </summary>
    private bool ShouldSerializeroleID() { return roleIDSpecified; }
    /// <summary>
    /// Reset goes through the Specified setter, so it clears presence without touching any other
    /// member.
    /// </summary>
    private void ResetroleID() { roleIDSpecified = false; }
    
    private long? _friendID;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"friendID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long friendID
    {
      get { return _friendID ?? default(long); }
      set { _friendID = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool friendIDSpecified
    {
      get { return _friendID != null; }
      set { if (value == (_friendID == null)) _friendID = value ? this.friendID : (long?)null; }
    }
    private bool ShouldSerializefriendID() { return friendIDSpecified; }
    private void ResetfriendID() { friendIDSpecified = false; }
    
    /// <summary>
    /// Strings follow the same pattern, with null reference as the absent marker instead of a
    /// nullable wrapper.
    /// </summary>
    private string _accountID;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"accountID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string accountID
    {
      // The getter never returns null. An absent accountID reads as "", but an explicitly stored
      // "" still counts as specified and is written as an empty string.
      get { return _accountID ?? ""; }
      set { _accountID = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool accountIDSpecified
    {
      get { return _accountID != null; }
      // Setting true on an absent string stores "", which then serializes as a present,
      // zero-length field. Setting false drops whatever text was held.
      set { if (value == (_accountID == null)) _accountID = value ? this.accountID : (string)null; }
    }
    private bool ShouldSerializeaccountID() { return accountIDSpecified; }
    private void ResetaccountID() { accountIDSpecified = false; }
    
    private string _friendName;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"friendName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string friendName
    {
      get { return _friendName ?? ""; }
      set { _friendName = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool friendNameSpecified
    {
      get { return _friendName != null; }
      set { if (value == (_friendName == null)) _friendName = value ? this.friendName : (string)null; }
    }
    private bool ShouldSerializefriendName() { return friendNameSpecified; }
    private void ResetfriendName() { friendNameSpecified = false; }
    
    /// <summary>
    /// Enum members wrap the enum in a nullable, so an unset gender stays distinct from a gender
    /// explicitly set to the fallback value.
    /// </summary>
    private Gender? _gender;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"gender", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public Gender gender
    {
      // The fallback is enmGender_Unknown rather than default(Gender), so an absent gender reads
      // as that named member whatever its numeric value is.
      get { return _gender ?? Gender.enmGender_Unknown; }
      set { _gender = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool genderSpecified
    {
      get { return _gender != null; }
      // Turning the flag on for an absent gender stores enmGender_Unknown as an explicit value,
      // and from then on it is written to the stream.
      set { if (value == (_gender == null)) _gender = value ? this.gender : (Gender?)null; }
    }
    private bool ShouldSerializegender() { return genderSpecified; }
    private void Resetgender() { genderSpecified = false; }
    
    /// <summary>
    /// int members use the same varint format as the longs. A negative level is still sign-extended
    /// to ten bytes on the wire.
    /// </summary>
    private int? _level;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int level
    {
      get { return _level ?? default(int); }
      set { _level = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool levelSpecified
    {
      get { return _level != null; }
      // Example: after level = 0 the flag reads true and 0 is serialized. After levelSpecified =
      // false the getter still returns 0, but nothing is written.
      set { if (value == (_level == null)) _level = value ? this.level : (int?)null; }
    }
    private bool ShouldSerializelevel() { return levelSpecified; }
    private void Resetlevel() { levelSpecified = false; }
    
    /// <summary>
    /// birthday is carried as an opaque long. This class applies no conversion, range check or unit
    /// to it.
    /// </summary>
    private long? _birthday;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"birthday", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long birthday
    {
      get { return _birthday ?? default(long); }
      set { _birthday = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool birthdaySpecified
    {
      get { return _birthday != null; }
      set { if (value == (_birthday == null)) _birthday = value ? this.birthday : (long?)null; }
    }
    private bool ShouldSerializebirthday() { return birthdaySpecified; }
    private void Resetbirthday() { birthdaySpecified = false; }
    
    private string _address;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"address", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string address
    {
      get { return _address ?? ""; }
      set { _address = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool addressSpecified
    {
      get { return _address != null; }
      set { if (value == (_address == null)) _address = value ? this.address : (string)null; }
    }
    private bool ShouldSerializeaddress() { return addressSpecified; }
    private void Resetaddress() { addressSpecified = false; }
    
    /// <summary>
    /// label, like the other long members, is a 64-bit value with presence tracking. Assigning any
    /// value, including 0, marks it present.
    /// </summary>
    private long? _label;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"label", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long label
    {
      get { return _label ?? default(long); }
      set { _label = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool labelSpecified
    {
      get { return _label != null; }
      set { if (value == (_label == null)) _label = value ? this.label : (long?)null; }
    }
    private bool ShouldSerializelabel() { return labelSpecified; }
    private void Resetlabel() { labelSpecified = false; }
    
    /// <summary>
    /// friendType is a raw int here, not an enum, so any integer is accepted and round-tripped
    /// unchanged.
    /// </summary>
    private int? _friendType;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"friendType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int friendType
    {
      get { return _friendType ?? default(int); }
      set { _friendType = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool friendTypeSpecified
    {
      get { return _friendType != null; }
      set { if (value == (_friendType == null)) _friendType = value ? this.friendType : (int?)null; }
    }
    private bool ShouldSerializefriendType() { return friendTypeSpecified; }
    private void ResetfriendType() { friendTypeSpecified = false; }
    
    private int? _friendIntimacy;
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"friendIntimacy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int friendIntimacy
    {
      get { return _friendIntimacy ?? default(int); }
      set { _friendIntimacy = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool friendIntimacySpecified
    {
      get { return _friendIntimacy != null; }
      set { if (value == (_friendIntimacy == null)) _friendIntimacy = value ? this.friendIntimacy : (int?)null; }
    }
    private bool ShouldSerializefriendIntimacy() { return friendIntimacySpecified; }
    private void ResetfriendIntimacy() { friendIntimacySpecified = false; }
    
    private int? _intimacyLevel;
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"intimacyLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int intimacyLevel
    {
      get { return _intimacyLevel ?? default(int); }
      set { _intimacyLevel = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool intimacyLevelSpecified
    {
      get { return _intimacyLevel != null; }
      set { if (value == (_intimacyLevel == null)) _intimacyLevel = value ? this.intimacyLevel : (int?)null; }
    }
    private bool ShouldSerializeintimacyLevel() { return intimacyLevelSpecified; }
    private void ResetintimacyLevel() { intimacyLevelSpecified = false; }
    
    /// <summary>
    /// The wire name and property start with a capital letter, unlike their neighbours. The name
    /// here must stay as it is, because protobuf-net only matches ShouldSerialize and Specified
    /// members whose suffix is the exact property name.
    /// </summary>
    private string _IntimacyLevelTitle;
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"IntimacyLevelTitle", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string IntimacyLevelTitle
    {
      get { return _IntimacyLevelTitle ?? ""; }
      set { _IntimacyLevelTitle = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool IntimacyLevelTitleSpecified
    {
      get { return _IntimacyLevelTitle != null; }
      set { if (value == (_IntimacyLevelTitle == null)) _IntimacyLevelTitle = value ? this.IntimacyLevelTitle : (string)null; }
    }
    private bool ShouldSerializeIntimacyLevelTitle() { return IntimacyLevelTitleSpecified; }
    private void ResetIntimacyLevelTitle() { IntimacyLevelTitleSpecified = false; }
    
    private string _friendNickName;
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"friendNickName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string friendNickName
    {
      get { return _friendNickName ?? ""; }
      set { _friendNickName = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool friendNickNameSpecified
    {
      get { return _friendNickName != null; }
      set { if (value == (_friendNickName == null)) _friendNickName = value ? this.friendNickName : (string)null; }
    }
    private bool ShouldSerializefriendNickName() { return friendNickNameSpecified; }
    private void ResetfriendNickName() { friendNickNameSpecified = false; }
    
    /// <summary>
    /// groupID follows the same presence rules. Reading it when unset gives 0, which is
    /// indistinguishable from a real group 0 unless groupIDSpecified is checked.
    /// </summary>
    private int? _groupID;
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"groupID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int groupID
    {
      get { return _groupID ?? default(int); }
      set { _groupID = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool groupIDSpecified
    {
      get { return _groupID != null; }
      set { if (value == (_groupID == null)) _groupID = value ? this.groupID : (int?)null; }
    }
    private bool ShouldSerializegroupID() { return groupIDSpecified; }
    private void ResetgroupID() { groupIDSpecified = false; }
    
    private long? _establishTime;
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"establishTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long establishTime
    {
      get { return _establishTime ?? default(long); }
      set { _establishTime = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool establishTimeSpecified
    {
      get { return _establishTime != null; }
      set { if (value == (_establishTime == null)) _establishTime = value ? this.establishTime : (long?)null; }
    }
    private bool ShouldSerializeestablishTime() { return establishTimeSpecified; }
    private void ResetestablishTime() { establishTimeSpecified = false; }
    
    private long? _recentInteractionTime;
    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"recentInteractionTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long recentInteractionTime
    {
      get { return _recentInteractionTime ?? default(long); }
      set { _recentInteractionTime = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool recentInteractionTimeSpecified
    {
      get { return _recentInteractionTime != null; }
      set { if (value == (_recentInteractionTime == null)) _recentInteractionTime = value ? this.recentInteractionTime : (long?)null; }
    }
    private bool ShouldSerializerecentInteractionTime() { return recentInteractionTimeSpecified; }
    private void ResetrecentInteractionTime() { recentInteractionTimeSpecified = false; }
    
    /// <summary>
    /// rank, socialValue and socialValueLevel all share the int pattern, with 0 as the getter
    /// fallback.
    /// </summary>
    private int? _rank;
    [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int rank
    {
      get { return _rank ?? default(int); }
      set { _rank = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool rankSpecified
    {
      get { return _rank != null; }
      set { if (value == (_rank == null)) _rank = value ? this.rank : (int?)null; }
    }
    private bool ShouldSerializerank() { return rankSpecified; }
    private void Resetrank() { rankSpecified = false; }
    
    private int? _socialValue;
    [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"socialValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int socialValue
    {
      get { return _socialValue ?? default(int); }
      set { _socialValue = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool socialValueSpecified
    {
      get { return _socialValue != null; }
      set { if (value == (_socialValue == null)) _socialValue = value ? this.socialValue : (int?)null; }
    }
    private bool ShouldSerializesocialValue() { return socialValueSpecified; }
    private void ResetsocialValue() { socialValueSpecified = false; }
    
    private int? _socialValueLevel;
    [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"socialValueLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int socialValueLevel
    {
      get { return _socialValueLevel ?? default(int); }
      set { _socialValueLevel = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool socialValueLevelSpecified
    {
      get { return _socialValueLevel != null; }
      set { if (value == (_socialValueLevel == null)) _socialValueLevel = value ? this.socialValueLevel : (int?)null; }
    }
    private bool ShouldSerializesocialValueLevel() { return socialValueLevelSpecified; }
    private void ResetsocialValueLevel() { socialValueLevelSpecified = false; }
    
    private string _socialValueTitle;
    [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"socialValueTitle", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string socialValueTitle
    {
      get { return _socialValueTitle ?? ""; }
      set { _socialValueTitle = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool socialValueTitleSpecified
    {
      get { return _socialValueTitle != null; }
      set { if (value == (_socialValueTitle == null)) _socialValueTitle = value ? this.socialValueTitle : (string)null; }
    }
    private bool ShouldSerializesocialValueTitle() { return socialValueTitleSpecified; }
    private void ResetsocialValueTitle() { socialValueTitleSpecified = false; }
    
    private int? _likingValue;
    [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"likingValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int likingValue
    {
      get { return _likingValue ?? default(int); }
      set { _likingValue = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool likingValueSpecified
    {
      get { return _likingValue != null; }
      set { if (value == (_likingValue == null)) _likingValue = value ? this.likingValue : (int?)null; }
    }
    private bool ShouldSerializelikingValue() { return likingValueSpecified; }
    private void ResetlikingValue() { likingValueSpecified = false; }
    
    private int? _rolePicID;
    [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"rolePicID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int rolePicID
    {
      get { return _rolePicID ?? default(int); }
      set { _rolePicID = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool rolePicIDSpecified
    {
      get { return _rolePicID != null; }
      set { if (value == (_rolePicID == null)) _rolePicID = value ? this.rolePicID : (int?)null; }
    }
    private bool ShouldSerializerolePicID() { return rolePicIDSpecified; }
    private void ResetrolePicID() { rolePicIDSpecified = false; }
    
    /// <summary>
    /// picType uses the enum pattern, with its own named fallback instead of the numeric zero
    /// member.
    /// </summary>
    private PicType? _picType;
    [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name=@"picType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public PicType picType
    {
      // An absent picType reads as enmPicType_HeadGame, and turning picTypeSpecified on stores
      // that value explicitly.
      get { return _picType ?? PicType.enmPicType_HeadGame; }
      set { _picType = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool picTypeSpecified
    {
      get { return _picType != null; }
      set { if (value == (_picType == null)) _picType = value ? this.picType : (PicType?)null; }
    }
    private bool ShouldSerializepicType() { return picTypeSpecified; }
    private void ResetpicType() { picTypeSpecified = false; }
    
    /// <summary>
    /// A nullable bool gives this flag three states: absent, explicit false and explicit true. The
    /// getter collapses absent into false.
    /// </summary>
    private bool? _ifPulledBlack;
    /// <summary>
    /// DataFormat.Default encodes the bool as a varint 0 or 1.
    /// </summary>
    [global::ProtoBuf.ProtoMember(25, IsRequired = false, Name=@"ifPulledBlack", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool ifPulledBlack
    {
      get { return _ifPulledBlack ?? default(bool); }
      set { _ifPulledBlack = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool ifPulledBlackSpecified
    {
      get { return _ifPulledBlack != null; }
      // Setting the flag true when absent stores false explicitly, so a false value is then
      // written to the stream rather than omitted.
      set { if (value == (_ifPulledBlack == null)) _ifPulledBlack = value ? this.ifPulledBlack : (bool?)null; }
    }
    private bool ShouldSerializeifPulledBlack() { return ifPulledBlackSpecified; }
    private void ResetifPulledBlack() { ifPulledBlackSpecified = false; }
    
		/// <summary>
		/// The list is created once and is readonly, so it is never null. Callers and the
		/// deserializer add to this same instance rather than replacing it.
		/// </summary>
		private readonly global::System.Collections.Generic.List<RALSAVO.ItemBase> _arrFriendGift = new global::System.Collections.Generic.List<RALSAVO.ItemBase>();
    /// <summary>
    /// Without IsRequired or a Specified pair, presence is simply whether the list has items: an
    /// empty list writes nothing. Tag 28 is declared before tag 27. Wire order and identity come
    /// from the tag numbers, not from member order in the source.
    /// </summary>
    [global::ProtoBuf.ProtoMember(28, Name=@"arrFriendGift", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<RALSAVO.ItemBase> arrFriendGift
    {
      // With no setter, protobuf-net appends decoded items to the existing list. Deserializing
      // into an instance that already holds gifts therefore merges rather than replaces them.
      get { return _arrFriendGift; }
    }
  
    /// <summary>
    /// flower carries tag 27 and uses the same nullable-int pattern as the other counters.
    /// </summary>
    private int? _flower;
    /// <summary>
    /// Changing any tag number here or above breaks compatibility with data and peers that encode
    /// this message with the current numbers.
    /// </summary>
    [global::ProtoBuf.ProtoMember(27, IsRequired = false, Name=@"flower", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int flower
    {
      get { return _flower ?? default(int); }
      set { _flower = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool flowerSpecified
    {
      get { return _flower != null; }
      set { if (value == (_flower == null)) _flower = value ? this.flower : (int?)null; }
    }
    private bool ShouldSerializeflower() { return flowerSpecified; }
    private void Resetflower() { flowerSpecified = false; }
  
    /// <summary>
    /// Holds unrecognised fields met while reading. It stays null until something needs it, and
    /// protobuf-net writes its contents back out when serializing.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Extensible.GetExtensionObject creates and stores the holder through the ref field only when
    /// createIfMissing is true. Otherwise it returns whatever is already there, possibly null.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}

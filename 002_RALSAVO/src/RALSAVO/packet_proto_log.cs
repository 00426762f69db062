  /*
   * Defines protobuf-net message contracts for a channel and its room list, for a role's guild,
   * lover and friend records, and for the bundle of role data sent when a role enters a room.
   * EnterRoomInfo is the aggregate: it nests RoleGuildInfo, RoleLoverInfo and a list of
   * RoleFriendInfo next to other message types, so serializing it walks each nested object by
   * field number. Scalar fields use nullable backing fields so that "never set" and "set to zero"
   * stay distinct, and protobuf-net's ShouldSerialize naming convention writes only the set ones.
   * Each class keeps an extension object, so fields it does not declare are kept through a
   * read-then-write round trip.
   */
  using System;
  using System.Collections.Generic;

  namespace RALSAVO
  {
    /// <summary>
    /// 频道详细信息
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ChannelDetailInfo")]
    public class ChannelDetailInfo : global::ProtoBuf.IExtensible
    {
      /// <summary>
      /// Reference to a nested message. When it is null it is left off the wire, and after
      /// deserialization it stays null if field 1 was absent, so readers must null-check it.
      /// </summary>
      private ChannelStatus _stChannelStatus;
      /// <summary>
      /// Created once and readonly, so callers fill it with Add rather than replacing it.
      /// protobuf-net appends decoded entries into this same instance, and an empty list writes
      /// nothing.
      /// </summary>
      private readonly global::System.Collections.Generic.List<RoomListInfo> _arrRoomList = new global::System.Collections.Generic.List<RoomListInfo>();
      /// <summary>
      /// DefaultValue(null) marks null as the default, so a missing status and a null status look
      /// the same after a round trip.
      /// </summary>
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"stChannelStatus", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(null)]
      public ChannelStatus stChannelStatus
      {
        get { return _stChannelStatus; }
        set { _stChannelStatus = value; }
      }
      /// <summary>
      /// Repeated field 2. Entries are written in list order and read back in that order.
      /// </summary>
      [global::ProtoBuf.ProtoMember(2, Name = @"arrRoomList", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public global::System.Collections.Generic.List<RoomListInfo> arrRoomList
      {
        get { return _arrRoomList; }
      }
      private global::ProtoBuf.IExtension extensionObject;
      /// <summary>
      /// Explicit interface implementation, so it is reachable only through an IExtensible
      /// reference and stays off the class's public surface.
      /// </summary>
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// 玩家所在工会信息
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RoleGuildInfo")]
    public class RoleGuildInfo : global::ProtoBuf.IExtensible
    {
      /// <summary>
      /// Null means nGuildID was never set or was cleared. The public getter hides this by
      /// returning 0, so use nGuildIDSpecified to tell "no guild ID sent" from "guild ID 0".
      /// </summary>
      private uint? _nGuildID;
      /// <summary>
      /// Field number 1 is the wire identity. Renaming the property is harmless, but renumbering
      /// breaks compatibility with peers that still use the old number.
      /// </summary>
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"nGuildID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public uint nGuildID
      {
        get { return _nGuildID ?? default(uint); }
        set { _nGuildID = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool nGuildIDSpecified
      {
        get { return _nGuildID != null; }
        // Acts only when the requested state differs from the current one. Example: with _nGuildID
        // null, setting true assigns nGuildID, which reads 0, so field 1 is then sent as 0. With
        // _nGuildID 7, setting false stores null and drops the field, while setting true leaves 7
        // untouched.
        set { if (value == (_nGuildID == null)) _nGuildID = value ? nGuildID : (uint?)null; }
      }
      /// <summary>
      /// protobuf-net finds this private method by name and writes field 1 only when it returns
      /// true. Any value assigned through the setter, even 0, is therefore sent.
      /// </summary>
      private bool ShouldSerializenGuildID() { return nGuildIDSpecified; }
      /// <summary>
      /// Reset hook found by naming convention; it returns the field to unset, not to 0.
      /// </summary>
      private void ResetnGuildID() { nGuildIDSpecified = false; }

      private string _szGuildName;
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"szGuildName", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string szGuildName
      {
        // A null backing field reads as the empty string, so callers never see null here.
        // szGuildNameSpecified is the only way to tell an absent name from an empty one.
        get { return _szGuildName ?? string.Empty; }
        set { _szGuildName = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool szGuildNameSpecified
      {
        get { return _szGuildName != null; }
        // Setting true on an unset name stores string.Empty, so an empty string is then written.
        // Assigning null through szGuildName also makes the field unset.
        set { if (value == (_szGuildName == null)) _szGuildName = value ? szGuildName : null; }
      }
      private bool ShouldSerializeszGuildName() { return szGuildNameSpecified; }
      private void ResetszGuildName() { szGuildNameSpecified = false; }

      private int? _nGuildLevel;
      /// <summary>
      /// TwosComplement writes an int as a plain varint with no zigzag step. A non-negative level
      /// stays short, but a negative one takes ten bytes on the wire.
      /// </summary>
      [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"nGuildLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int nGuildLevel
      {
        get { return _nGuildLevel ?? default(int); }
        set { _nGuildLevel = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool nGuildLevelSpecified
      {
        get { return _nGuildLevel != null; }
        // Same toggle as the other Specified setters: true stores the current value (0 when
        // unset), false clears it to null.
        set { if (value == (_nGuildLevel == null)) _nGuildLevel = value ? nGuildLevel : (int?)null; }
      }
      private bool ShouldSerializenGuildLevel() { return nGuildLevelSpecified; }
      private void ResetnGuildLevel() { nGuildLevelSpecified = false; }

      /// <summary>
      /// Unknown-field store for this contract; each instance has its own, created lazily only when
      /// GetExtensionObject is called with createIfMissing true.
      /// </summary>
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// 配偶信息
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RoleLoverInfo")]
    public class RoleLoverInfo : global::ProtoBuf.IExtensible
    {
      /// <summary>
      /// While unset the getter returns 0, so a real lover ID of 0 can only be told apart through
      /// nLoverIDSpecified.
      /// </summary>
      private long? _nLoverID;
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"nLoverID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public long nLoverID
      {
        get { return _nLoverID ?? default(long); }
        set { _nLoverID = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool nLoverIDSpecified
      {
        get { return _nLoverID != null; }
        set { if (value == (_nLoverID == null)) _nLoverID = value ? nLoverID : (long?)null; }
      }
      private bool ShouldSerializenLoverID() { return nLoverIDSpecified; }
      private void ResetnLoverID() { nLoverIDSpecified = false; }

      /// <summary>
      /// Same null-to-empty rule as szGuildName: the getter never returns null, and the Specified
      /// flag tracks whether field 2 will be written.
      /// </summary>
      private string _szRoleName;
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"szRoleName", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string szRoleName
      {
        get { return _szRoleName ?? string.Empty; }
        set { _szRoleName = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool szRoleNameSpecified
      {
        get { return _szRoleName != null; }
        set { if (value == (_szRoleName == null)) _szRoleName = value ? szRoleName : null; }
      }
      private bool ShouldSerializeszRoleName() { return szRoleNameSpecified; }
      private void ResetszRoleName() { szRoleNameSpecified = false; }

      /// <summary>
      /// Field 3 here, although RoleFriendInfo declares a property with the same name as field 2.
      /// Field numbers are scoped to each message, so the two never collide.
      /// </summary>
      private int? _nLevel;
      [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"nLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
        set { if (value == (_nLevel == null)) _nLevel = value ? nLevel : (int?)null; }
      }
      private bool ShouldSerializenLevel() { return nLevelSpecified; }
      private void ResetnLevel() { nLevelSpecified = false; }

      /// <summary>
      /// The enum is stored nullable like the numbers. While unset, the getter returns
      /// Gender.enmGender_Unknown instead of signalling absence.
      /// </summary>
      private Gender? _gender;
      [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"gender", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public Gender gender
      {
        get { return _gender ?? Gender.enmGender_Unknown; }
        set { _gender = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool genderSpecified
      {
        get { return _gender != null; }
        // Example: on an unset gender, setting genderSpecified true stores
        // Gender.enmGender_Unknown, which is then written to field 4 as its numeric value.
        set { if (value == (_gender == null)) _gender = value ? gender : (Gender?)null; }
      }
      private bool ShouldSerializegender() { return genderSpecified; }
      private void Resetgender() { genderSpecified = false; }

      private int? _nLoveLevel;
      [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"nLoveLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int nLoveLevel
      {
        get { return _nLoveLevel ?? default(int); }
        set { _nLoveLevel = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool nLoveLevelSpecified
      {
        get { return _nLoveLevel != null; }
        set { if (value == (_nLoveLevel == null)) _nLoveLevel = value ? nLoveLevel : (int?)null; }
      }
      private bool ShouldSerializenLoveLevel() { return nLoveLevelSpecified; }
      private void ResetnLoveLevel() { nLoveLevelSpecified = false; }

      /// <summary>
      /// RoleFriendInfo declares a property with the same name as field 4, but here it is field 6.
      /// Moving values between the two classes must go through the properties, not the wire
      /// numbers.
      /// </summary>
      private int? _nFriendType;
      [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"nFriendType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int nFriendType
      {
        get { return _nFriendType ?? default(int); }
        set { _nFriendType = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool nFriendTypeSpecified
      {
        get { return _nFriendType != null; }
        set { if (value == (_nFriendType == null)) _nFriendType = value ? nFriendType : (int?)null; }
      }
      private bool ShouldSerializenFriendType() { return nFriendTypeSpecified; }
      private void ResetnFriendType() { nFriendTypeSpecified = false; }

      private int? _nKeepsakeLevel;
      [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"nKeepsakeLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int nKeepsakeLevel
      {
        get { return _nKeepsakeLevel ?? default(int); }
        set { _nKeepsakeLevel = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool nKeepsakeLevelSpecified
      {
        get { return _nKeepsakeLevel != null; }
        set { if (value == (_nKeepsakeLevel == null)) _nKeepsakeLevel = value ? nKeepsakeLevel : (int?)null; }
      }
      private bool ShouldSerializenKeepsakeLevel() { return nKeepsakeLevelSpecified; }
      private void ResetnKeepsakeLevel() { nKeepsakeLevelSpecified = false; }

      /// <summary>
      /// Fields 1 through 8 are used by this contract. A new member needs a number not taken here,
      /// or older readers will misread it.
      /// </summary>
      private int? _nKeepsakeSEID;
      [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"nKeepsakeSEID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int nKeepsakeSEID
      {
        get { return _nKeepsakeSEID ?? default(int); }
        set { _nKeepsakeSEID = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool nKeepsakeSEIDSpecified
      {
        get { return _nKeepsakeSEID != null; }
        // When the getter returns 0 because the field is unset, setting true stores that 0 so
        // field 8 gets sent.
        set { if (value == (_nKeepsakeSEID == null)) _nKeepsakeSEID = value ? nKeepsakeSEID : (int?)null; }
      }
      private bool ShouldSerializenKeepsakeSEID() { return nKeepsakeSEIDSpecified; }
      private void ResetnKeepsakeSEID() { nKeepsakeSEIDSpecified = false; }

      /// <summary>
      /// Keeps any fields beyond 1–8 that arrive from a peer, so re-serializing a received lover
      /// record does not lose them.
      /// </summary>
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }



    /// <summary>
    /// 好友信息
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RoleFriendInfo")]
    public class RoleFriendInfo : global::ProtoBuf.IExtensible
    {
      /// <summary>
      /// Instances are collected in EnterRoomInfo.arrRoleFriendInfo, and each one is written there
      /// as its own nested message.
      /// </summary>
      private long? _nFriendID;
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"nFriendID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public long nFriendID
      {
        get { return _nFriendID ?? default(long); }
        set { _nFriendID = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool nFriendIDSpecified
      {
        get { return _nFriendID != null; }
        set { if (value == (_nFriendID == null)) _nFriendID = value ? nFriendID : (long?)null; }
      }
      private bool ShouldSerializenFriendID() { return nFriendIDSpecified; }
      private void ResetnFriendID() { nFriendIDSpecified = false; }

      /// <summary>
      /// Field 2 in this message. The getter gives 0 while unset, so check nLevelSpecified before
      /// treating 0 as a real level.
      /// </summary>
      private int? _nLevel;
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"nLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
        set { if (value == (_nLevel == null)) _nLevel = value ? nLevel : (int?)null; }
      }
      private bool ShouldSerializenLevel() { return nLevelSpecified; }
      private void ResetnLevel() { nLevelSpecified = false; }

      /// <summary>
      /// Same nullable pattern as the other scalars: field 3 is written only when
      /// nSocialLevelSpecified is true.
      /// </summary>
      private int? _nSocialLevel;
      [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"nSocialLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int nSocialLevel
      {
        get { return _nSocialLevel ?? default(int); }
        set { _nSocialLevel = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool nSocialLevelSpecified
      {
        get { return _nSocialLevel != null; }
        set { if (value == (_nSocialLevel == null)) _nSocialLevel = value ? nSocialLevel : (int?)null; }
      }
      private bool ShouldSerializenSocialLevel() { return nSocialLevelSpecified; }
      private void ResetnSocialLevel() { nSocialLevelSpecified = false; }

      /// <summary>
      /// Field 4 here, unlike the property with the same name in RoleLoverInfo, which is field 6.
      /// </summary>
      private int? _nFriendType;
      [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"nFriendType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int nFriendType
      {
        get { return _nFriendType ?? default(int); }
        set { _nFriendType = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool nFriendTypeSpecified
      {
        get { return _nFriendType != null; }
        set { if (value == (_nFriendType == null)) _nFriendType = value ? nFriendType : (int?)null; }
      }
      private bool ShouldSerializenFriendType() { return nFriendTypeSpecified; }
      private void ResetnFriendType() { nFriendTypeSpecified = false; }

      /// <summary>
      /// Unknown-field store, so friend entries with fields added by a peer round-trip unchanged.
      /// </summary>
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// 玩法房间进入，通知新玩家玩法信息
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"EnterRoomInfo")]
    public class EnterRoomInfo : global::ProtoBuf.IExtensible
    {
      /// <summary>
      /// A long ID under TwosComplement. While unset the getter returns 0, so only nRoleIDSpecified
      /// tells whether the sender supplied it.
      /// </summary>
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

      /// <summary>
      /// Nested message. Null means the sender left out field 2, and the getter returns that null
      /// as is.
      /// </summary>
      private ConnUin _stConnUin;
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"stConnUin", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(null)]
      public ConnUin stConnUin
      {
        get { return _stConnUin; }
        set { _stConnUin = value; }
      }

      /// <summary>
      /// Unsigned and nullable. Setting nConnectionIndexSpecified true on an unset value stores and
      /// sends 0.
      /// </summary>
      private uint? _nConnectionIndex;
      [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"nConnectionIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public uint nConnectionIndex
      {
        get { return _nConnectionIndex ?? default(uint); }
        set { _nConnectionIndex = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool nConnectionIndexSpecified
      {
        get { return _nConnectionIndex != null; }
        set { if (value == (_nConnectionIndex == null)) _nConnectionIndex = value ? nConnectionIndex : (uint?)null; }
      }
      private bool ShouldSerializenConnectionIndex() { return nConnectionIndexSpecified; }
      private void ResetnConnectionIndex() { nConnectionIndexSpecified = false; }

      /// <summary>
      /// Follows the same set/unset rules as nConnectionIndex, with its own Specified flag and
      /// ShouldSerialize hook.
      /// </summary>
      private uint? _nSequence;
      [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"nSequence", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public uint nSequence
      {
        get { return _nSequence ?? default(uint); }
        set { _nSequence = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool nSequenceSpecified
      {
        get { return _nSequence != null; }
        set { if (value == (_nSequence == null)) _nSequence = value ? nSequence : (uint?)null; }
      }
      private bool ShouldSerializenSequence() { return nSequenceSpecified; }
      private void ResetnSequence() { nSequenceSpecified = false; }

      /// <summary>
      /// Fields 5 through 10 are nested message references that follow the null-means-absent rule.
      /// A receiver gets null for any block the sender left out, so each must be null-checked on
      /// its own.
      /// </summary>
      private RolePublicInfo _stRolePublicInfo;
      [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"stRolePublicInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(null)]
      public RolePublicInfo stRolePublicInfo
      {
        get { return _stRolePublicInfo; }
        set { _stRolePublicInfo = value; }
      }

      private RoleAttrInfo _stRoleAttrInfo;
      [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"stRoleAttrInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(null)]
      public RoleAttrInfo stRoleAttrInfo
      {
        get { return _stRoleAttrInfo; }
        set { _stRoleAttrInfo = value; }
      }

      private AvatarInfo _stAvatarInfo;
      [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"stAvatarInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(null)]
      public AvatarInfo stAvatarInfo
      {
        get { return _stAvatarInfo; }
        set { _stAvatarInfo = value; }
      }

      private RoleSkillInfo _stRoleSkillInfo;
      [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"stRoleSkillInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(null)]
      public RoleSkillInfo stRoleSkillInfo
      {
        get { return _stRoleSkillInfo; }
        set { _stRoleSkillInfo = value; }
      }

      private RoleItemBuffer _stRoleItemBuffer;
      [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"stRoleItemBuffer", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(null)]
      public RoleItemBuffer stRoleItemBuffer
      {
        get { return _stRoleItemBuffer; }
        set { _stRoleItemBuffer = value; }
      }

      private RoleRoomGeneralInfo _stRoleRoomGeneralInfo;
      [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"stRoleRoomGeneralInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(null)]
      public RoleRoomGeneralInfo stRoleRoomGeneralInfo
      {
        get { return _stRoleRoomGeneralInfo; }
        set { _stRoleRoomGeneralInfo = value; }
      }

      /// <summary>
      /// A scalar between the message references. Like the other scalars, it reads 0 while unset,
      /// and only nChannelIDSpecified shows whether field 11 was present.
      /// </summary>
      private int? _nChannelID;
      [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"nChannelID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int nChannelID
      {
        get { return _nChannelID ?? default(int); }
        set { _nChannelID = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool nChannelIDSpecified
      {
        get { return _nChannelID != null; }
        set { if (value == (_nChannelID == null)) _nChannelID = value ? nChannelID : (int?)null; }
      }
      private bool ShouldSerializenChannelID() { return nChannelIDSpecified; }
      private void ResetnChannelID() { nChannelIDSpecified = false; }

      /// <summary>
      /// Nests RoleGuildInfo, whose fields each carry their own Specified flag. A present guild
      /// block can therefore still have every field unset and read as 0 or empty.
      /// </summary>
      private RoleGuildInfo _stRoleGuildInfo;
      [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"stRoleGuildInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(null)]
      public RoleGuildInfo stRoleGuildInfo
      {
        get { return _stRoleGuildInfo; }
        set { _stRoleGuildInfo = value; }
      }

      /// <summary>
      /// Nests RoleLoverInfo under field 13. A null reference and a present lover with unset fields
      /// encode differently and must be handled separately by readers.
      /// </summary>
      private RoleLoverInfo _stRoleLoverInfo;
      [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"stRoleLoverInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(null)]
      public RoleLoverInfo stRoleLoverInfo
      {
        get { return _stRoleLoverInfo; }
        set { _stRoleLoverInfo = value; }
      }
      /// <summary>
      /// Readonly like arrRoomList. Deserialization appends into this instance, and an empty list
      /// writes nothing for field 14.
      /// </summary>
      private readonly global::System.Collections.Generic.List<RoleFriendInfo> _arrRoleFriendInfo = new global::System.Collections.Generic.List<RoleFriendInfo>();
      [global::ProtoBuf.ProtoMember(14, Name = @"arrRoleFriendInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public global::System.Collections.Generic.List<RoleFriendInfo> arrRoleFriendInfo
      {
        get { return _arrRoleFriendInfo; }
      }

      /// <summary>
      /// Holds fields beyond 1–14 that arrive with an enter-room message, so forwarding the object
      /// after reading keeps them.
      /// </summary>
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  }

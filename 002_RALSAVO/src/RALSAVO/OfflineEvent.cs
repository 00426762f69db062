/*
 * Defines protobuf-net message contracts for five events: going offline, an asset update, a rank
 * key/value entry, a game end, and an avatar grade change. Each scalar field is stored in a
 * nullable backing field, so "never set" can be told apart from "set to the default". A public
 * property reads that field and falls back to a default value. A paired Specified flag and the
 * private ShouldSerialize and Reset methods let serializers see and clear that presence. Repeated
 * fields are read-only lists that callers fill in place, and each class keeps an extension object
 * so that fields it does not know are carried along.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
namespace RALSAVO
{
  /// <summary>
  /// The ProtoContract name is the message name on the wire. Each ProtoMember number is the field's
  /// identity in encoded data, so renumbering a member breaks reading data written before the
  /// change.
  /// </summary>
  [Serializable, ProtoContract(Name=@"OfflineEvent")]
  public class OfflineEvent : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Null means the field was never set or was cleared. When null, the field is left out of the
    /// encoded output, while readers still see the default value through the property.
    /// </summary>
    private LogoutReason? _logoutReason;
    [ProtoMember(1, IsRequired = false, Name=@"logoutReason", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public LogoutReason logoutReason
    {
      // An unset value reads as enmLogoutReason_Normal, so a reader cannot tell an explicit Normal
      // from an absent field without checking logoutReasonSpecified.
      get { return this._logoutReason ?? LogoutReason.enmLogoutReason_Normal; }
      set { this._logoutReason = value; }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool logoutReasonSpecified
    {
      get { return this._logoutReason != null; }
      set
      {
        // The setter acts only when the requested presence differs from the current one. Setting
        // true on an unset field stores the current default, so the field becomes present and is
        // written. Setting false clears a set value. Setting true on an already set field keeps
        // its value.
        if (value == (this._logoutReason == null))
          this._logoutReason = value ? this.logoutReason : (LogoutReason?)null;
      }
    }
    /// <summary>
    /// protobuf-net finds ShouldSerializeX and ResetX by naming convention, so renaming these
    /// methods or the property silently changes whether the field is written.
    /// </summary>
    private bool ShouldSerializelogoutReason() { return this.logoutReasonSpecified; }
    /// <summary>
    /// Reset goes through the Specified setter, which nulls the backing field and so returns the
    /// property to its default.
    /// </summary>
    private void ResetlogoutReason() { this.logoutReasonSpecified = false; }
    
    /// <summary>
    /// This field is a nested message held by reference. A null reference leaves the field out of
    /// the encoded output, which DefaultValue(null) matches. Setting it stores the given instance
    /// without copying it.
    /// </summary>
    private RALSAVO.RolePublicInfo _stRolePublicInfo;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"stRolePublicInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public RALSAVO.RolePublicInfo stRolePublicInfo
    {
      get { return this._stRolePublicInfo; }
      set { this._stRolePublicInfo = value; }
    }
    /// <summary>
    /// The extension object holds fields read from the wire that this contract does not declare, so
    /// they can be written back out unchanged.
    /// </summary>
    private IExtension extensionObject;
    /// <summary>
    /// Extensible.GetExtensionObject creates the store lazily. When createIfMissing is false and
    /// nothing is stored, it returns null.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Besides the two reference lists, every field here is a nullable scalar with the presence
  /// pattern. Enum fields fall back to their None members when unset.
  /// </summary>
  [Serializable, ProtoContract(Name=@"AssetUpdatedEvent")]
  public class AssetUpdatedEvent : global::ProtoBuf.IExtensible
  {
    private EntityType? _sourceType;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"sourceType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public EntityType sourceType
    {
      get { return this._sourceType ?? EntityType.enmEntityType_None; }
      set { this._sourceType = value; }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool sourceTypeSpecified
    {
      get { return this._sourceType != null; }
      set
      {
        if (value == (this._sourceType == null))
          this._sourceType = value ? this.sourceType : (EntityType?)null;
      }
    }
    private bool ShouldSerializesourceType() { return this.sourceTypeSpecified; }
    private void ResetsourceType() { this.sourceTypeSpecified = false; }
    
    private RALSAVO.RolePublicInfo _stRolePublicInfo;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"stRolePublicInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public RALSAVO.RolePublicInfo stRolePublicInfo
    {
      get { return this._stRolePublicInfo; }
      set { this._stRolePublicInfo = value; }
    }
    private SourceChannel? _sourceChannel;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"sourceChannel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public SourceChannel sourceChannel
    {
      get { return this._sourceChannel ?? SourceChannel.enmSourceChannel_None; }
      set { this._sourceChannel = value; }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool sourceChannelSpecified
    {
      get { return this._sourceChannel != null; }
      set
      {
        if (value == (this._sourceChannel == null))
          this._sourceChannel = value ? this.sourceChannel : (SourceChannel?)null;
      }
    }
    private bool ShouldSerializesourceChannel() { return this.sourceChannelSpecified; }
    private void ResetsourceChannel() { this.sourceChannelSpecified = false; }
    
    /// <summary>
    /// An unset nAssetType reads as 0, so a genuine 0 can only be told apart through
    /// nAssetTypeSpecified.
    /// </summary>
    private int? _nAssetType;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"nAssetType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nAssetType
    {
      get { return this._nAssetType ?? default(int); }
      set { this._nAssetType = value; }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool nAssetTypeSpecified
    {
      get { return this._nAssetType != null; }
      set
      {
        if (value == (this._nAssetType == null))
          this._nAssetType = value ? this.nAssetType : (int?)null;
      }
    }
    private bool ShouldSerializenAssetType() { return this.nAssetTypeSpecified; }
    private void ResetnAssetType() { this.nAssetTypeSpecified = false; }
    
    /// <summary>
    /// The list is created once and has no setter. Callers add to or clear it in place, and
    /// deserializing appends the decoded items to it. An empty list writes nothing, because
    /// repeated fields have no presence flag.
    /// </summary>
    private readonly List<int> _arrOldAsset = new List<int>();
    [global::ProtoBuf.ProtoMember(5, Name=@"arrOldAsset", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public List<int> arrOldAsset
    {
      get { return this._arrOldAsset; }
    }
  
    /// <summary>
    /// arrNewAsset follows the same rules as arrOldAsset. The code never checks that the two lists
    /// have equal length or matching order.
    /// </summary>
    private readonly List<int> _arrNewAsset = new List<int>();
    [global::ProtoBuf.ProtoMember(6, Name=@"arrNewAsset", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public List<int> arrNewAsset
    {
      get { return this._arrNewAsset; }
    }
  
    private int? _nRMB;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"nRMB", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nRMB
    {
      get { return this._nRMB ?? default(int); }
      set { this._nRMB = value; }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool nRMBSpecified
    {
      get { return this._nRMB != null; }
      set
      {
        // For example, if _nRMB is null and nRMBSpecified is set to true, _nRMB becomes 0 and a
        // zero is written. Setting it back to false restores null.
        if (value == (this._nRMB == null))
          this._nRMB = value ? this.nRMB : (int?)null;
      }
    }
    private bool ShouldSerializenRMB() { return this.nRMBSpecified; }
    private void ResetnRMB() { this.nRMBSpecified = false; }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// This class carries a rank type, a role id and three integer keys, each with its own presence
  /// flag, so a reader can tell which keys were actually sent.
  /// </summary>
  [Serializable, ProtoContract(Name=@"RankKeyValueEvent")]
  public class RankKeyValueEvent : global::ProtoBuf.IExtensible
  {
    private RankType? _rankType;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"rankType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public RankType rankType
    {
      get { return this._rankType ?? RankType.enmRankType_None; }
      set { this._rankType = value; }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool rankTypeSpecified
    {
      get { return this._rankType != null; }
      set
      {
        if (value == (this._rankType == null))
          this._rankType = value ? this.rankType : (RankType?)null;
      }
    }
    private bool ShouldSerializerankType() { return this.rankTypeSpecified; }
    private void ResetrankType() { this.rankTypeSpecified = false; }
    
    /// <summary>
    /// TwosComplement writes the long as a plain varint. A negative id therefore takes ten bytes on
    /// the wire rather than a zigzag-encoded form.
    /// </summary>
    private long? _roleID;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"roleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long roleID
    {
      get { return this._roleID ?? default(long); }
      set { this._roleID = value; }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool roleIDSpecified
    {
      get { return this._roleID != null; }
      set
      {
        if (value == (this._roleID == null))
          this._roleID = value ? this.roleID : (long?)null;
      }
    }
    private bool ShouldSerializeroleID() { return this.roleIDSpecified; }
    private void ResetroleID() { this.roleIDSpecified = false; }
    
    /// <summary>
    /// Each key defaults to 0 when absent, so consumers that treat 0 as a real key need
    /// key1Specified rather than the value itself.
    /// </summary>
    private int? _key1;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"key1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int key1
    {
      get { return this._key1 ?? default(int); }
      set { this._key1 = value; }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool key1Specified
    {
      get { return this._key1 != null; }
      set
      {
        if (value == (this._key1 == null))
          this._key1 = value ? this.key1 : (int?)null;
      }
    }
    private bool ShouldSerializekey1() { return this.key1Specified; }
    private void Resetkey1() { this.key1Specified = false; }
    
    private int? _key2;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"key2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int key2
    {
      get { return this._key2 ?? default(int); }
      set { this._key2 = value; }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool key2Specified
    {
      get { return this._key2 != null; }
      set
      {
        if (value == (this._key2 == null))
          this._key2 = value ? this.key2 : (int?)null;
      }
    }
    private bool ShouldSerializekey2() { return this.key2Specified; }
    private void Resetkey2() { this.key2Specified = false; }
    
    private int? _key3;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"key3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int key3
    {
      get { return this._key3 ?? default(int); }
      set { this._key3 = value; }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool key3Specified
    {
      get { return this._key3 != null; }
      set
      {
        if (value == (this._key3 == null))
          this._key3 = value ? this.key3 : (int?)null;
      }
    }
    private bool ShouldSerializekey3() { return this.key3Specified; }
    private void Resetkey3() { this.key3Specified = false; }
    /// <summary>
    /// Unknown fields are kept per instance, so a copy that skips this object loses them.
    /// </summary>
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// The three player lists use tags 6 to 8 and the scalar fields use tags 2 to 5. Only these
  /// numbers matter on the wire, not the order the members are declared in.
  /// </summary>
  [Serializable, ProtoContract(Name=@"GameEndEvent")]
  public class GameEndEvent : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// All three lists hold GameEndPlayer items and differ only by tag. Putting an entry in the
    /// wrong list changes which field it is encoded under.
    /// </summary>
    private readonly List<RALSAVO.GameEndPlayer> _arrGameEndPlayer = new List<RALSAVO.GameEndPlayer>();
    [global::ProtoBuf.ProtoMember(6, Name=@"arrGameEndPlayer", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<RALSAVO.GameEndPlayer> arrGameEndPlayer
    {
      get { return this._arrGameEndPlayer; }
    }
  
    /// <summary>
    /// This list follows the same read-only, fill-in-place rule as arrGameEndPlayer.
    /// </summary>
    private readonly List<RALSAVO.GameEndPlayer> _arrGameEndObserver = new List<RALSAVO.GameEndPlayer>();
    [global::ProtoBuf.ProtoMember(7, Name=@"arrGameEndObserver", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<RALSAVO.GameEndPlayer> arrGameEndObserver
    {
      get { return this._arrGameEndObserver; }
    }
  
    /// <summary>
    /// This list follows the same rule. An empty list is simply omitted from the output.
    /// </summary>
    private readonly List<RALSAVO.GameEndPlayer> _arrGameEndNPC = new List<RALSAVO.GameEndPlayer>();
    [global::ProtoBuf.ProtoMember(8, Name=@"arrGameEndNPC", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<RALSAVO.GameEndPlayer> arrGameEndNPC
    {
      get { return this._arrGameEndNPC; }
    }
  
    /// <summary>
    /// A null reference leaves tag 2 out of the output, and readers then see null rather than an
    /// empty object.
    /// </summary>
    private RALSAVO.RoomGeneralInfo _stRoomGeneralInfo;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"stRoomGeneralInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public RALSAVO.RoomGeneralInfo stRoomGeneralInfo
    {
      get { return this._stRoomGeneralInfo; }
      set { this._stRoomGeneralInfo = value; }
    }
    private int? _nSceneID;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"nSceneID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nSceneID
    {
      get { return this._nSceneID ?? default(int); }
      set { this._nSceneID = value; }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool nSceneIDSpecified
    {
      get { return this._nSceneID != null; }
      set
      {
        if (value == (this._nSceneID == null))
          this._nSceneID = value ? this.nSceneID : (int?)null;
      }
    }
    private bool ShouldSerializenSceneID() { return this.nSceneIDSpecified; }
    private void ResetnSceneID() { this.nSceneIDSpecified = false; }
    
    private int? _nMusicID;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"nMusicID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nMusicID
    {
      get { return this._nMusicID ?? default(int); }
      set { this._nMusicID = value; }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool nMusicIDSpecified
    {
      get { return this._nMusicID != null; }
      set
      {
        if (value == (this._nMusicID == null))
          this._nMusicID = value ? this.nMusicID : (int?)null;
      }
    }
    private bool ShouldSerializenMusicID() { return this.nMusicIDSpecified; }
    private void ResetnMusicID() { this.nMusicIDSpecified = false; }
    
    /// <summary>
    /// nDuring is a plain int with no unit or range check, and it defaults to 0 when unset.
    /// </summary>
    private int? _nDuring;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"nDuring", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nDuring
    {
      get { return this._nDuring ?? default(int); }
      set { this._nDuring = value; }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool nDuringSpecified
    {
      get { return this._nDuring != null; }
      set
      {
        if (value == (this._nDuring == null))
          this._nDuring = value ? this.nDuring : (int?)null;
      }
    }
    private bool ShouldSerializenDuring() { return this.nDuringSpecified; }
    private void ResetnDuring() { this.nDuringSpecified = false; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// This class pairs a role id, a source channel and an integer id with an optional nested
  /// AvatarInfo message.
  /// </summary>
  [Serializable, ProtoContract(Name=@"GradeAvatarEvent")]
  public class GradeAvatarEvent : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// As in RankKeyValueEvent, the 64-bit role id is stored as a nullable long and written as a
    /// varint.
    /// </summary>
    private long? _nRoleID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nRoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long nRoleID
    {
      get { return this._nRoleID ?? default(long); }
      set { this._nRoleID = value; }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool nRoleIDSpecified
    {
      get { return this._nRoleID != null; }
      set
      {
        if (value == (this._nRoleID == null))
          this._nRoleID = value ? this.nRoleID : (long?)null;
      }
    }
    private bool ShouldSerializenRoleID() { return this.nRoleIDSpecified; }
    private void ResetnRoleID() { this.nRoleIDSpecified = false; }
    
    /// <summary>
    /// This property uses the same SourceChannel enum as AssetUpdatedEvent.sourceChannel but is
    /// named differently, and it defaults to enmSourceChannel_None when unset.
    /// </summary>
    private SourceChannel? _source;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"source", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public SourceChannel source
    {
      get { return this._source ?? SourceChannel.enmSourceChannel_None; }
      set { this._source = value; }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool sourceSpecified
    {
      get { return this._source != null; }
      set
      {
        if (value == (this._source == null))
          this._source = value ? this.source : (SourceChannel?)null;
      }
    }
    private bool ShouldSerializesource() { return this.sourceSpecified; }
    private void Resetsource() { this.sourceSpecified = false; }
    
    private int? _nID;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"nID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nID
    {
      get { return this._nID ?? default(int); }
      set { this._nID = value; }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool nIDSpecified
    {
      get { return this._nID != null; }
      set
      {
        if (value == (this._nID == null))
          this._nID = value ? this.nID : (int?)null;
      }
    }
    private bool ShouldSerializenID() { return this.nIDSpecified; }
    private void ResetnID() { this.nIDSpecified = false; }
    
    /// <summary>
    /// This nested message is stored by reference without copying, so changes to the passed
    /// instance show up when it is later serialized.
    /// </summary>
    private RALSAVO.AvatarInfo _stAvatarInfo;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"stAvatarInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public RALSAVO.AvatarInfo stAvatarInfo
    {
      get { return this._stAvatarInfo; }
      set { this._stAvatarInfo = value; }
    }
    /// <summary>
    /// Each event class keeps its own extension store, and they are not shared between messages.
    /// </summary>
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

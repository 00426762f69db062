/*
 * Holds one room's summary as a protobuf-net message: room, server, zone and channel identifiers,
 * name, type, mode, state, owner and host, player and observer counts, level limits, prices and
 * times, and wedding data. Each optional scalar sits in a nullable backing field, so the class can
 * tell "never set" apart from "set to the default value". The public property reads a fallback
 * while the field is null, and the matching Specified property and ShouldSerialize method report
 * presence, so protobuf-net writes only fields that were set. Assigning a value marks a field
 * present; setting its Specified flag to false, calling its Reset method, or assigning null to a
 * string clears it. The wedding item list is the only repeated field, and incoming fields with no
 * matching member are kept in the extension object.
 */
namespace RALSAVO {

  /// <summary>
  /// protobuf-net uses the contract name set here when it describes the message, and the
  /// IExtensible interface on the class lets protobuf-net hand it fields that have no member here
  /// instead of dropping them.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RoomGeneralInfo")]
  public class RoomGeneralInfo : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// protobuf-net creates instances through this parameterless constructor before it fills
    /// members from the stream; a fresh instance has every optional field absent and an empty
    /// wedding item list.
    /// </summary>
    public RoomGeneralInfo() {}
    
    /// <summary>
    /// Null means the field was absent from the message or was cleared. This is the only numeric
    /// field here whose property falls back to -1 rather than 0, so an absent index reads as -1.
    /// </summary>
    private int? _nRoomIndex = default(int?);
    /// <summary>
    /// With TwosComplement the value is a plain varint under tag 1, so a negative value such as -1
    /// takes ten bytes on the wire; the fallback itself is written only once the field has been
    /// marked present.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nRoomIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nRoomIndex
    {
      // Reading never changes presence: a fresh object returns -1 here while nRoomIndexSpecified
      // stays false.
      get { return _nRoomIndex ?? -1; }
      // Any assignment, even of -1 or 0, makes the field present, so it will then be serialized
      // under tag 1.
      set { _nRoomIndex = value; }
    }
    /// <summary>
    /// XmlIgnore keeps this flag out of XML output as an element of its own, and Browsable(false)
    /// hides it from property grids. Its value comes only from the backing field being non-null, so
    /// there is no separate flag to keep in step.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nRoomIndexSpecified
    {
      get { return _nRoomIndex != null; }
      // The assignment runs only when the requested state differs from the current one. With the
      // field null, setting true assigns this.nRoomIndex, which reads -1, so the field becomes
      // present holding -1. With the field at 7, setting false nulls it and the getter returns -1
      // again. Setting true while the field is already present keeps 7.
      set { if (value == (_nRoomIndex == null)) _nRoomIndex = value ? this.nRoomIndex : (int?)null; }
    }
    /// <summary>
    /// protobuf-net finds ShouldSerialize methods by name through reflection, private ones
    /// included, and skips tag 1 when this returns false.
    /// </summary>
    private bool ShouldSerializenRoomIndex() { return nRoomIndexSpecified; }
    /// <summary>
    /// Reset follows the System.ComponentModel naming pattern and only clears presence, which
    /// brings back the -1 fallback for readers.
    /// </summary>
    private void ResetnRoomIndex() { nRoomIndexSpecified = false; }
    
    /// <summary>
    /// Like the other int fields below, an absent server ID reads as 0, so an explicit 0 cannot be
    /// told apart from absence without checking nServerIDSpecified.
    /// </summary>
    private int? _nServerID = default(int?);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nServerID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nServerID
    {
      get { return _nServerID ?? default(int); }
      set { _nServerID = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nServerIDSpecified
    {
      get { return _nServerID != null; }
      // Follows the same transition rule as nRoomIndexSpecified, except that turning presence on
      // from absent stores 0.
      set { if (value == (_nServerID == null)) _nServerID = value ? this.nServerID : (int?)null; }
    }
    private bool ShouldSerializenServerID() { return nServerIDSpecified; }
    private void ResetnServerID() { nServerIDSpecified = false; }
    
    private int? _nZoneID = default(int?);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"nZoneID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nZoneID
    {
      get { return _nZoneID ?? default(int); }
      set { _nZoneID = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nZoneIDSpecified
    {
      get { return _nZoneID != null; }
      // The flag setter does not write when the state already matches, so setting nZoneIDSpecified
      // to true on a present value of 12 leaves 12 in place.
      set { if (value == (_nZoneID == null)) _nZoneID = value ? this.nZoneID : (int?)null; }
    }
    private bool ShouldSerializenZoneID() { return nZoneIDSpecified; }
    private void ResetnZoneID() { nZoneIDSpecified = false; }
    
    private int? _nChannelID = default(int?);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"nChannelID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
      set { if (value == (_nChannelID == null)) _nChannelID = value ? this.nChannelID : (int?)null; }
    }
    private bool ShouldSerializenChannelID() { return nChannelIDSpecified; }
    private void ResetnChannelID() { nChannelIDSpecified = false; }
    
    /// <summary>
    /// nRoomID is a separate field from nRoomIndex at tag 1, and the two have different fallbacks
    /// (0 here, -1 there). Code that tests for an unset value must use the Specified flags rather
    /// than compare both against one sentinel.
    /// </summary>
    private int? _nRoomID = default(int?);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"nRoomID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nRoomID
    {
      get { return _nRoomID ?? default(int); }
      set { _nRoomID = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nRoomIDSpecified
    {
      get { return _nRoomID != null; }
      set { if (value == (_nRoomID == null)) _nRoomID = value ? this.nRoomID : (int?)null; }
    }
    private bool ShouldSerializenRoomID() { return nRoomIDSpecified; }
    private void ResetnRoomID() { nRoomIDSpecified = false; }
    
    /// <summary>
    /// Strings use null as the absent marker. An empty string assigned explicitly counts as present
    /// and is written as a zero-length tag 6 field, while a null one is not written at all.
    /// </summary>
    private string _szRoomName = default(string);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"szRoomName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string szRoomName
    {
      // Readers never see null: an absent name reads as string.Empty, so a null check on the
      // property is never true.
      get { return _szRoomName ?? string.Empty; }
      // Assigning null here clears presence, the same as setting szRoomNameSpecified to false.
      set { _szRoomName = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool szRoomNameSpecified
    {
      get { return _szRoomName != null; }
      // Turning presence on from absent stores string.Empty, because this.szRoomName reads as
      // empty while the backing field is null.
      set { if (value == (_szRoomName == null)) _szRoomName = value ? this.szRoomName : (string)null; }
    }
    private bool ShouldSerializeszRoomName() { return szRoomNameSpecified; }
    private void ResetszRoomName() { szRoomNameSpecified = false; }
    
    /// <summary>
    /// Enum fields are written as the varint of their underlying integer value. An absent roomType
    /// reads as enmRoomType_Common, so a reader cannot tell an absent roomType from an explicit
    /// Common without roomTypeSpecified.
    /// </summary>
    private RoomType? _roomType = default(RoomType?);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"roomType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public RoomType roomType
    {
      get { return _roomType ?? RoomType.enmRoomType_Common; }
      set { _roomType = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool roomTypeSpecified
    {
      get { return _roomType != null; }
      // Turning presence on while absent stores enmRoomType_Common, the value the getter falls
      // back to.
      set { if (value == (_roomType == null)) _roomType = value ? this.roomType : (RoomType?)null; }
    }
    private bool ShouldSerializeroomType() { return roomTypeSpecified; }
    private void ResetroomType() { roomTypeSpecified = false; }
    
    /// <summary>
    /// gameMode and gamePlay (tags 8 and 9) both fall back to their Invalid members when absent,
    /// unlike roomType, whose fallback is an ordinary member.
    /// </summary>
    private GameMode? _gameMode = default(GameMode?);
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"gameMode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GameMode gameMode
    {
      get { return _gameMode ?? GameMode.enmGameMode_Invalid; }
      set { _gameMode = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool gameModeSpecified
    {
      get { return _gameMode != null; }
      // From absent, setting gameModeSpecified to true stores enmGameMode_Invalid as a present
      // value, which is then serialized under tag 8.
      set { if (value == (_gameMode == null)) _gameMode = value ? this.gameMode : (GameMode?)null; }
    }
    private bool ShouldSerializegameMode() { return gameModeSpecified; }
    private void ResetgameMode() { gameModeSpecified = false; }
    
    private GamePlay? _gamePlay = default(GamePlay?);
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"gamePlay", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GamePlay gamePlay
    {
      get { return _gamePlay ?? GamePlay.enmGamePlay_Invalid; }
      set { _gamePlay = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool gamePlaySpecified
    {
      get { return _gamePlay != null; }
      set { if (value == (_gamePlay == null)) _gamePlay = value ? this.gamePlay : (GamePlay?)null; }
    }
    private bool ShouldSerializegamePlay() { return gamePlaySpecified; }
    private void ResetgamePlay() { gamePlaySpecified = false; }
    
    /// <summary>
    /// When deserializing, protobuf-net assigns through the public setter, so any source value
    /// found on the wire ends up marked present, including one equal to the CreateRoom fallback.
    /// </summary>
    private SourceChannel? _source = default(SourceChannel?);
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"source", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public SourceChannel source
    {
      get { return _source ?? SourceChannel.enmSourceChannel_CreateRoom; }
      set { _source = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool sourceSpecified
    {
      get { return _source != null; }
      // Setting sourceSpecified to true while absent stores enmSourceChannel_CreateRoom, so the
      // object then sends that value explicitly.
      set { if (value == (_source == null)) _source = value ? this.source : (SourceChannel?)null; }
    }
    private bool ShouldSerializesource() { return sourceSpecified; }
    private void Resetsource() { sourceSpecified = false; }
    
    /// <summary>
    /// Owner IDs are 64-bit varints under TwosComplement: a value up to 127 takes one byte and each
    /// further seven bits adds one, so 300 takes two bytes.
    /// </summary>
    private long? _nOwnerID = default(long?);
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"nOwnerID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long nOwnerID
    {
      get { return _nOwnerID ?? default(long); }
      set { _nOwnerID = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nOwnerIDSpecified
    {
      get { return _nOwnerID != null; }
      set { if (value == (_nOwnerID == null)) _nOwnerID = value ? this.nOwnerID : (long?)null; }
    }
    private bool ShouldSerializenOwnerID() { return nOwnerIDSpecified; }
    private void ResetnOwnerID() { nOwnerIDSpecified = false; }
    
    private RoomState? _roomState = default(RoomState?);
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"roomState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public RoomState roomState
    {
      get { return _roomState ?? RoomState.enmRoomState_None; }
      set { _roomState = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool roomStateSpecified
    {
      get { return _roomState != null; }
      set { if (value == (_roomState == null)) _roomState = value ? this.roomState : (RoomState?)null; }
    }
    private bool ShouldSerializeroomState() { return roomStateSpecified; }
    /// <summary>
    /// Calling Reset returns readers to enmRoomState_None and leaves tag 12 out of the next
    /// serialization.
    /// </summary>
    private void ResetroomState() { roomStateSpecified = false; }
    
    /// <summary>
    /// Counts are unsigned and read as 0 when absent. Nothing here checks that nCurPlayerCount
    /// stays at or below nMaxPlayerCount, or that nFemaleCount stays at or below nCurPlayerCount;
    /// each is stored as given.
    /// </summary>
    private uint? _nMaxPlayerCount = default(uint?);
    /// <summary>
    /// For uint, TwosComplement is a plain unsigned varint, so a count of 200 is written as two
    /// bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"nMaxPlayerCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nMaxPlayerCount
    {
      get { return _nMaxPlayerCount ?? default(uint); }
      set { _nMaxPlayerCount = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nMaxPlayerCountSpecified
    {
      get { return _nMaxPlayerCount != null; }
      set { if (value == (_nMaxPlayerCount == null)) _nMaxPlayerCount = value ? this.nMaxPlayerCount : (uint?)null; }
    }
    private bool ShouldSerializenMaxPlayerCount() { return nMaxPlayerCountSpecified; }
    private void ResetnMaxPlayerCount() { nMaxPlayerCountSpecified = false; }
    
    private uint? _nCurPlayerCount = default(uint?);
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"nCurPlayerCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nCurPlayerCount
    {
      get { return _nCurPlayerCount ?? default(uint); }
      set { _nCurPlayerCount = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nCurPlayerCountSpecified
    {
      get { return _nCurPlayerCount != null; }
      // Clearing nCurPlayerCountSpecified drops the count from output, and readers then see 0
      // whatever value was last assigned.
      set { if (value == (_nCurPlayerCount == null)) _nCurPlayerCount = value ? this.nCurPlayerCount : (uint?)null; }
    }
    private bool ShouldSerializenCurPlayerCount() { return nCurPlayerCountSpecified; }
    private void ResetnCurPlayerCount() { nCurPlayerCountSpecified = false; }
    
    private uint? _nFemaleCount = default(uint?);
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"nFemaleCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nFemaleCount
    {
      get { return _nFemaleCount ?? default(uint); }
      set { _nFemaleCount = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nFemaleCountSpecified
    {
      get { return _nFemaleCount != null; }
      set { if (value == (_nFemaleCount == null)) _nFemaleCount = value ? this.nFemaleCount : (uint?)null; }
    }
    private bool ShouldSerializenFemaleCount() { return nFemaleCountSpecified; }
    private void ResetnFemaleCount() { nFemaleCountSpecified = false; }
    
    /// <summary>
    /// Follows the same presence rules as szRoomName: absent reads as an empty string and an
    /// assigned empty string counts as present, so szPasswordSpecified is the only way to tell
    /// absent from empty.
    /// </summary>
    private string _szPassword = default(string);
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"szPassword", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string szPassword
    {
      get { return _szPassword ?? string.Empty; }
      set { _szPassword = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool szPasswordSpecified
    {
      get { return _szPassword != null; }
      set { if (value == (_szPassword == null)) _szPassword = value ? this.szPassword : (string)null; }
    }
    private bool ShouldSerializeszPassword() { return szPasswordSpecified; }
    private void ResetszPassword() { szPasswordSpecified = false; }
    
    private RoomOption? _roomOption = default(RoomOption?);
    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"roomOption", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public RoomOption roomOption
    {
      get { return _roomOption ?? RoomOption.enmRoomOption_Normal; }
      set { _roomOption = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool roomOptionSpecified
    {
      get { return _roomOption != null; }
      // From absent, setting the flag to true stores enmRoomOption_Normal, the getter's fallback.
      set { if (value == (_roomOption == null)) _roomOption = value ? this.roomOption : (RoomOption?)null; }
    }
    private bool ShouldSerializeroomOption() { return roomOptionSpecified; }
    private void ResetroomOption() { roomOptionSpecified = false; }
    
    /// <summary>
    /// nSceneID, nStageID, nMusicID and nBackgroundID all read as 0 when absent, so a 0 from any of
    /// them means either absent or an explicit 0; only their Specified flags tell the two apart.
    /// </summary>
    private int? _nSceneID = default(int?);
    [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"nSceneID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nSceneID
    {
      get { return _nSceneID ?? default(int); }
      set { _nSceneID = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nSceneIDSpecified
    {
      get { return _nSceneID != null; }
      set { if (value == (_nSceneID == null)) _nSceneID = value ? this.nSceneID : (int?)null; }
    }
    private bool ShouldSerializenSceneID() { return nSceneIDSpecified; }
    private void ResetnSceneID() { nSceneIDSpecified = false; }
    
    private int? _nStageID = default(int?);
    [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"nStageID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nStageID
    {
      get { return _nStageID ?? default(int); }
      set { _nStageID = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nStageIDSpecified
    {
      get { return _nStageID != null; }
      set { if (value == (_nStageID == null)) _nStageID = value ? this.nStageID : (int?)null; }
    }
    private bool ShouldSerializenStageID() { return nStageIDSpecified; }
    private void ResetnStageID() { nStageIDSpecified = false; }
    
    private int? _nMusicID = default(int?);
    [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"nMusicID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nMusicID
    {
      get { return _nMusicID ?? default(int); }
      set { _nMusicID = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nMusicIDSpecified
    {
      get { return _nMusicID != null; }
      set { if (value == (_nMusicID == null)) _nMusicID = value ? this.nMusicID : (int?)null; }
    }
    private bool ShouldSerializenMusicID() { return nMusicIDSpecified; }
    private void ResetnMusicID() { nMusicIDSpecified = false; }
    
    /// <summary>
    /// An absent musicLevel reads as enmMusicLevel_Easy rather than an invalid member, so a room
    /// with no level set reads as Easy to code that ignores musicLevelSpecified.
    /// </summary>
    private MusicLevel? _musicLevel = default(MusicLevel?);
    [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"musicLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public MusicLevel musicLevel
    {
      get { return _musicLevel ?? MusicLevel.enmMusicLevel_Easy; }
      set { _musicLevel = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool musicLevelSpecified
    {
      get { return _musicLevel != null; }
      set { if (value == (_musicLevel == null)) _musicLevel = value ? this.musicLevel : (MusicLevel?)null; }
    }
    private bool ShouldSerializemusicLevel() { return musicLevelSpecified; }
    private void ResetmusicLevel() { musicLevelSpecified = false; }
    
    /// <summary>
    /// A signed int with a 0 fallback; under TwosComplement a negative value is written as a
    /// ten-byte varint.
    /// </summary>
    private int? _nMusicStar = default(int?);
    [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"nMusicStar", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nMusicStar
    {
      get { return _nMusicStar ?? default(int); }
      set { _nMusicStar = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nMusicStarSpecified
    {
      get { return _nMusicStar != null; }
      set { if (value == (_nMusicStar == null)) _nMusicStar = value ? this.nMusicStar : (int?)null; }
    }
    private bool ShouldSerializenMusicStar() { return nMusicStarSpecified; }
    private void ResetnMusicStar() { nMusicStarSpecified = false; }
    
    /// <summary>
    /// A 64-bit ID like nOwnerID, but a separate field under tag 23; nothing here ties the two
    /// together.
    /// </summary>
    private long? _nHostID = default(long?);
    [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"nHostID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long nHostID
    {
      get { return _nHostID ?? default(long); }
      set { _nHostID = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nHostIDSpecified
    {
      get { return _nHostID != null; }
      set { if (value == (_nHostID == null)) _nHostID = value ? this.nHostID : (long?)null; }
    }
    private bool ShouldSerializenHostID() { return nHostIDSpecified; }
    private void ResetnHostID() { nHostIDSpecified = false; }
    
    /// <summary>
    /// An absent hostGender reads as enmGender_Unknown, the same fallback as loverGender at tag 40.
    /// </summary>
    private Gender? _hostGender = default(Gender?);
    [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name=@"hostGender", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public Gender hostGender
    {
      get { return _hostGender ?? Gender.enmGender_Unknown; }
      set { _hostGender = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool hostGenderSpecified
    {
      get { return _hostGender != null; }
      set { if (value == (_hostGender == null)) _hostGender = value ? this.hostGender : (Gender?)null; }
    }
    private bool ShouldSerializehostGender() { return hostGenderSpecified; }
    private void ResethostGender() { hostGenderSpecified = false; }
    
    private string _szHostName = default(string);
    [global::ProtoBuf.ProtoMember(25, IsRequired = false, Name=@"szHostName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string szHostName
    {
      get { return _szHostName ?? string.Empty; }
      set { _szHostName = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool szHostNameSpecified
    {
      get { return _szHostName != null; }
      set { if (value == (_szHostName == null)) _szHostName = value ? this.szHostName : (string)null; }
    }
    private bool ShouldSerializeszHostName() { return szHostNameSpecified; }
    private void ResetszHostName() { szHostNameSpecified = false; }
    
    /// <summary>
    /// Tag numbers jump from 25 to 28 here. Tags 26 and 27 have no member in this class, so values
    /// arriving under them are kept in extensionObject by protobuf-net rather than mapped to a
    /// property.
    /// </summary>
    private uint? _nMaxObserverCount = default(uint?);
    [global::ProtoBuf.ProtoMember(28, IsRequired = false, Name=@"nMaxObserverCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nMaxObserverCount
    {
      get { return _nMaxObserverCount ?? default(uint); }
      set { _nMaxObserverCount = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nMaxObserverCountSpecified
    {
      get { return _nMaxObserverCount != null; }
      set { if (value == (_nMaxObserverCount == null)) _nMaxObserverCount = value ? this.nMaxObserverCount : (uint?)null; }
    }
    private bool ShouldSerializenMaxObserverCount() { return nMaxObserverCountSpecified; }
    private void ResetnMaxObserverCount() { nMaxObserverCountSpecified = false; }
    
    private uint? _nCurObserverCount = default(uint?);
    [global::ProtoBuf.ProtoMember(29, IsRequired = false, Name=@"nCurObserverCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nCurObserverCount
    {
      get { return _nCurObserverCount ?? default(uint); }
      set { _nCurObserverCount = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nCurObserverCountSpecified
    {
      get { return _nCurObserverCount != null; }
      set { if (value == (_nCurObserverCount == null)) _nCurObserverCount = value ? this.nCurObserverCount : (uint?)null; }
    }
    private bool ShouldSerializenCurObserverCount() { return nCurObserverCountSpecified; }
    private void ResetnCurObserverCount() { nCurObserverCountSpecified = false; }
    
    /// <summary>
    /// Nothing here relates nValidPlaceCount to nMaxPlayerCount, or nValidObserveCount to
    /// nMaxObserverCount; each value is stored as given.
    /// </summary>
    private uint? _nValidPlaceCount = default(uint?);
    [global::ProtoBuf.ProtoMember(30, IsRequired = false, Name=@"nValidPlaceCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nValidPlaceCount
    {
      get { return _nValidPlaceCount ?? default(uint); }
      set { _nValidPlaceCount = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nValidPlaceCountSpecified
    {
      get { return _nValidPlaceCount != null; }
      set { if (value == (_nValidPlaceCount == null)) _nValidPlaceCount = value ? this.nValidPlaceCount : (uint?)null; }
    }
    private bool ShouldSerializenValidPlaceCount() { return nValidPlaceCountSpecified; }
    private void ResetnValidPlaceCount() { nValidPlaceCountSpecified = false; }
    
    private uint? _nValidObserveCount = default(uint?);
    [global::ProtoBuf.ProtoMember(31, IsRequired = false, Name=@"nValidObserveCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nValidObserveCount
    {
      get { return _nValidObserveCount ?? default(uint); }
      set { _nValidObserveCount = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nValidObserveCountSpecified
    {
      get { return _nValidObserveCount != null; }
      set { if (value == (_nValidObserveCount == null)) _nValidObserveCount = value ? this.nValidObserveCount : (uint?)null; }
    }
    private bool ShouldSerializenValidObserveCount() { return nValidObserveCountSpecified; }
    private void ResetnValidObserveCount() { nValidObserveCountSpecified = false; }
    
    private int? _nBackgroundID = default(int?);
    [global::ProtoBuf.ProtoMember(32, IsRequired = false, Name=@"nBackgroundID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nBackgroundID
    {
      get { return _nBackgroundID ?? default(int); }
      set { _nBackgroundID = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nBackgroundIDSpecified
    {
      get { return _nBackgroundID != null; }
      set { if (value == (_nBackgroundID == null)) _nBackgroundID = value ? this.nBackgroundID : (int?)null; }
    }
    private bool ShouldSerializenBackgroundID() { return nBackgroundIDSpecified; }
    private void ResetnBackgroundID() { nBackgroundIDSpecified = false; }
    
    /// <summary>
    /// The minimum and maximum join levels are independent unsigned fields. Both read 0 when
    /// absent, and no order between them is checked here.
    /// </summary>
    private uint? _nJoinRoomMinLevel = default(uint?);
    [global::ProtoBuf.ProtoMember(33, IsRequired = false, Name=@"nJoinRoomMinLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nJoinRoomMinLevel
    {
      get { return _nJoinRoomMinLevel ?? default(uint); }
      set { _nJoinRoomMinLevel = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nJoinRoomMinLevelSpecified
    {
      get { return _nJoinRoomMinLevel != null; }
      set { if (value == (_nJoinRoomMinLevel == null)) _nJoinRoomMinLevel = value ? this.nJoinRoomMinLevel : (uint?)null; }
    }
    private bool ShouldSerializenJoinRoomMinLevel() { return nJoinRoomMinLevelSpecified; }
    private void ResetnJoinRoomMinLevel() { nJoinRoomMinLevelSpecified = false; }
    
    private uint? _nJoinRoomMaxLevel = default(uint?);
    [global::ProtoBuf.ProtoMember(34, IsRequired = false, Name=@"nJoinRoomMaxLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nJoinRoomMaxLevel
    {
      get { return _nJoinRoomMaxLevel ?? default(uint); }
      set { _nJoinRoomMaxLevel = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nJoinRoomMaxLevelSpecified
    {
      get { return _nJoinRoomMaxLevel != null; }
      set { if (value == (_nJoinRoomMaxLevel == null)) _nJoinRoomMaxLevel = value ? this.nJoinRoomMaxLevel : (uint?)null; }
    }
    private bool ShouldSerializenJoinRoomMaxLevel() { return nJoinRoomMaxLevelSpecified; }
    private void ResetnJoinRoomMaxLevel() { nJoinRoomMaxLevelSpecified = false; }
    
    /// <summary>
    /// An explicitly assigned price of 0 is still written under tag 35, because the assignment
    /// marks the field present even though it equals the fallback.
    /// </summary>
    private uint? _nCreateRoomPrice = default(uint?);
    [global::ProtoBuf.ProtoMember(35, IsRequired = false, Name=@"nCreateRoomPrice", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nCreateRoomPrice
    {
      get { return _nCreateRoomPrice ?? default(uint); }
      set { _nCreateRoomPrice = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nCreateRoomPriceSpecified
    {
      get { return _nCreateRoomPrice != null; }
      set { if (value == (_nCreateRoomPrice == null)) _nCreateRoomPrice = value ? this.nCreateRoomPrice : (uint?)null; }
    }
    private bool ShouldSerializenCreateRoomPrice() { return nCreateRoomPriceSpecified; }
    private void ResetnCreateRoomPrice() { nCreateRoomPriceSpecified = false; }
    
    /// <summary>
    /// nCreateRoomTime, nRoomTopTime and nTimeLimit are uint, so they range from 0 to 4294967295
    /// and cannot hold negative values; each reads as 0 when absent.
    /// </summary>
    private uint? _nCreateRoomTime = default(uint?);
    [global::ProtoBuf.ProtoMember(36, IsRequired = false, Name=@"nCreateRoomTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nCreateRoomTime
    {
      get { return _nCreateRoomTime ?? default(uint); }
      set { _nCreateRoomTime = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nCreateRoomTimeSpecified
    {
      get { return _nCreateRoomTime != null; }
      set { if (value == (_nCreateRoomTime == null)) _nCreateRoomTime = value ? this.nCreateRoomTime : (uint?)null; }
    }
    private bool ShouldSerializenCreateRoomTime() { return nCreateRoomTimeSpecified; }
    private void ResetnCreateRoomTime() { nCreateRoomTimeSpecified = false; }
    
    private uint? _nRoomTopTime = default(uint?);
    [global::ProtoBuf.ProtoMember(37, IsRequired = false, Name=@"nRoomTopTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nRoomTopTime
    {
      get { return _nRoomTopTime ?? default(uint); }
      set { _nRoomTopTime = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nRoomTopTimeSpecified
    {
      get { return _nRoomTopTime != null; }
      set { if (value == (_nRoomTopTime == null)) _nRoomTopTime = value ? this.nRoomTopTime : (uint?)null; }
    }
    private bool ShouldSerializenRoomTopTime() { return nRoomTopTimeSpecified; }
    private void ResetnRoomTopTime() { nRoomTopTimeSpecified = false; }
    
    private uint? _nTimeLimit = default(uint?);
    [global::ProtoBuf.ProtoMember(38, IsRequired = false, Name=@"nTimeLimit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nTimeLimit
    {
      get { return _nTimeLimit ?? default(uint); }
      set { _nTimeLimit = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nTimeLimitSpecified
    {
      get { return _nTimeLimit != null; }
      set { if (value == (_nTimeLimit == null)) _nTimeLimit = value ? this.nTimeLimit : (uint?)null; }
    }
    private bool ShouldSerializenTimeLimit() { return nTimeLimitSpecified; }
    private void ResetnTimeLimit() { nTimeLimitSpecified = false; }
    
    /// <summary>
    /// A 64-bit ID under tag 39, encoded like nOwnerID and nHostID, with a 0 fallback.
    /// </summary>
    private long? _nLoverID = default(long?);
    [global::ProtoBuf.ProtoMember(39, IsRequired = false, Name=@"nLoverID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
      set { if (value == (_nLoverID == null)) _nLoverID = value ? this.nLoverID : (long?)null; }
    }
    private bool ShouldSerializenLoverID() { return nLoverIDSpecified; }
    private void ResetnLoverID() { nLoverIDSpecified = false; }
    
    private Gender? _loverGender = default(Gender?);
    [global::ProtoBuf.ProtoMember(40, IsRequired = false, Name=@"loverGender", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public Gender loverGender
    {
      get { return _loverGender ?? Gender.enmGender_Unknown; }
      set { _loverGender = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool loverGenderSpecified
    {
      get { return _loverGender != null; }
      set { if (value == (_loverGender == null)) _loverGender = value ? this.loverGender : (Gender?)null; }
    }
    private bool ShouldSerializeloverGender() { return loverGenderSpecified; }
    private void ResetloverGender() { loverGenderSpecified = false; }
    
    /// <summary>
    /// nWeddingID and nLuxury are signed ints that read as 0 when absent and follow the same
    /// presence rules as the other int fields.
    /// </summary>
    private int? _nWeddingID = default(int?);
    [global::ProtoBuf.ProtoMember(41, IsRequired = false, Name=@"nWeddingID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nWeddingID
    {
      get { return _nWeddingID ?? default(int); }
      set { _nWeddingID = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nWeddingIDSpecified
    {
      get { return _nWeddingID != null; }
      set { if (value == (_nWeddingID == null)) _nWeddingID = value ? this.nWeddingID : (int?)null; }
    }
    private bool ShouldSerializenWeddingID() { return nWeddingIDSpecified; }
    private void ResetnWeddingID() { nWeddingIDSpecified = false; }
    
    private int? _nLuxury = default(int?);
    [global::ProtoBuf.ProtoMember(42, IsRequired = false, Name=@"nLuxury", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nLuxury
    {
      get { return _nLuxury ?? default(int); }
      set { _nLuxury = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nLuxurySpecified
    {
      get { return _nLuxury != null; }
      set { if (value == (_nLuxury == null)) _nLuxury = value ? this.nLuxury : (int?)null; }
    }
    private bool ShouldSerializenLuxury() { return nLuxurySpecified; }
    private void ResetnLuxury() { nLuxurySpecified = false; }
    
    /// <summary>
    /// The list is readonly and created with the object, so the property is never null; callers
    /// change its contents with Add, Clear and similar calls rather than by assigning a new list.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _arrWeddingItem = new global::System.Collections.Generic.List<int>();
    /// <summary>
    /// No IsPacked is set, so each element is written as its own tag 43 entry, and an empty list
    /// writes nothing. There is no Specified flag, because an empty list and an absent field look
    /// the same on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(43, Name=@"arrWeddingItem", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> arrWeddingItem
    {
      // protobuf-net fills this same instance when deserializing and appends the items it reads.
      // Deserializing into an object that already holds items, as when merging, keeps the old
      // items ahead of the new ones.
      get { return _arrWeddingItem; }
    }
    /// <summary>
    /// Starts null and is created only on demand. protobuf-net stores here the fields it read but
    /// has no member for, such as tags 26 and 27, so they are written back when the object is
    /// serialized again.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// This is an explicit interface implementation, so it is reachable only through an IExtensible
    /// reference. Extensible.GetExtensionObject fills extensionObject through the ref when
    /// createIfMissing is true and the field is null; otherwise it returns the current value, which
    /// may be null.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}

/*
 * Carries one room entry as a protobuf-net message of 21 optional fields, tagged 1 to 21. Every
 * field uses the same pattern: a nullable backing field, a getter that substitutes a fallback, a
 * setter that marks the field present, and a Specified flag. protobuf-net reads the Specified flag
 * through a private ShouldSerialize method, so absent fields are left off the wire, and a private
 * Reset method returns a field to absent. Presence survives a round trip: a field that arrived is
 * re-sent even when it holds its fallback value. Wire fields with undeclared tags are carried
 * through the extension object.
 */
namespace RALSAVO
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RoomListInfo")]
  public class RoomListInfo : global::ProtoBuf.IExtensible
  {
    public RoomListInfo() {}
    
    private int? _nRoomIndex = null;
    /// <summary>
    /// TwosComplement writes a plain varint, so a negative value such as -1 is sign-extended to 64
    /// bits and costs ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nRoomIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nRoomIndex
    {
      // Unlike the other integers, the index falls back to -1 rather than 0, so a reader that
      // skips nRoomIndexSpecified sees -1 for an index that never arrived.
      get { return _nRoomIndex ?? -1; }
      set { _nRoomIndex = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nRoomIndexSpecified
    {
      get { return _nRoomIndex != null; }
      // Setting the flag to true on an unset index stores -1, the fallback, which is then sent as
      // an explicit -1. Setting it to false clears the value, and calls that would not change
      // presence do nothing.
      set { if (value == (_nRoomIndex == null)) _nRoomIndex = value ? this.nRoomIndex : (int?)null; }
    }
    /// <summary>
    /// protobuf-net finds this private method by name and skips tag 1 when it returns false.
    /// </summary>
    private bool ShouldSerializenRoomIndex() { return nRoomIndexSpecified; }
    /// <summary>
    /// protobuf-net can call this by name to put the member back in its absent state.
    /// </summary>
    private void ResetnRoomIndex() { nRoomIndexSpecified = false; }
    private int? _nRoomID = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nRoomID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nRoomID
    {
      // An unset id reads as 0; check nRoomIDSpecified to tell that apart from a real room id of
      // 0.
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
    private string _szRoomName = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"szRoomName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string szRoomName
    {
      // An unset name reads as an empty string, never null, so callers can use it without a null
      // check.
      get { return _szRoomName ?? ""; }
      // Because a string can hold null, assigning null here clears the name and makes
      // szRoomNameSpecified false. The value-type properties in this class can be made absent only
      // through their Specified flag or Reset.
      set { _szRoomName = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool szRoomNameSpecified
    {
      get { return _szRoomName != null; }
      // Turning the flag on for an unset name stores "", which is then sent as an empty string
      // field.
      set { if (value == (_szRoomName == null)) _szRoomName = value ? this.szRoomName : (string)null; }
    }
    private bool ShouldSerializeszRoomName() { return szRoomNameSpecified; }
    private void ResetszRoomName() { szRoomNameSpecified = false; }
    private RoomType? _roomType = null;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"roomType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public RoomType roomType
    {
      // Each enum field falls back to a named member of its enum when absent: enmRoomType_None
      // here, and enmGameMode_Invalid, enmGamePlay_Invalid, enmRoomState_None and
      // enmRoomOption_Normal below.
      get { return _roomType ?? RoomType.enmRoomType_None; }
      set { _roomType = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool roomTypeSpecified
    {
      get { return _roomType != null; }
      set { if (value == (_roomType == null)) _roomType = value ? this.roomType : (RoomType?)null; }
    }
    private bool ShouldSerializeroomType() { return roomTypeSpecified; }
    private void ResetroomType() { roomTypeSpecified = false; }
    private bool? _bLocked = null;
    /// <summary>
    /// bool uses DataFormat.Default, which protobuf-net writes as a varint of 0 or 1.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"bLocked", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool bLocked
    {
      // Reads false when unset; only bLockedSpecified distinguishes an explicit false from a
      // missing field.
      get { return _bLocked ?? default(bool); }
      set { _bLocked = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool bLockedSpecified
    {
      get { return _bLocked != null; }
      // Turning the flag on for an unset lock stores false, which is then written explicitly as 0.
      set { if (value == (_bLocked == null)) _bLocked = value ? this.bLocked : (bool?)null; }
    }
    private bool ShouldSerializebLocked() { return bLockedSpecified; }
    private void ResetbLocked() { bLockedSpecified = false; }
    private GameMode? _gameMode = null;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"gameMode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GameMode gameMode
    {
      // A message without tag 6 reads as enmGameMode_Invalid, so a missing mode and an explicitly
      // invalid one look the same here.
      get { return _gameMode ?? GameMode.enmGameMode_Invalid; }
      set { _gameMode = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool gameModeSpecified
    {
      get { return _gameMode != null; }
      set { if (value == (_gameMode == null)) _gameMode = value ? this.gameMode : (GameMode?)null; }
    }
    private bool ShouldSerializegameMode() { return gameModeSpecified; }
    private void ResetgameMode() { gameModeSpecified = false; }
    private GamePlay? _gamePlay = null;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"gamePlay", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GamePlay gamePlay
    {
      // A message without tag 7 likewise reads as enmGamePlay_Invalid.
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
    private RoomState? _roomState = null;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"roomState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
    private void ResetroomState() { roomStateSpecified = false; }
    /// <summary>
    /// The counts, price and times from here to tag 15 are unsigned. TwosComplement encodes them as
    /// plain varints, so a count of 5 takes a single payload byte.
    /// </summary>
    private uint? _nCurPlayerCount = null;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"nCurPlayerCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nCurPlayerCount
    {
      // Reads 0 when unset, which looks like an explicit count of 0 unless
      // nCurPlayerCountSpecified is checked.
      get { return _nCurPlayerCount ?? default(uint); }
      set { _nCurPlayerCount = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nCurPlayerCountSpecified
    {
      get { return _nCurPlayerCount != null; }
      // Setting the flag to true on a field that is already set changes nothing. For example,
      // after nCurPlayerCount = 7, nCurPlayerCountSpecified = true leaves 7 in place rather than
      // resetting it to 0.
      set { if (value == (_nCurPlayerCount == null)) _nCurPlayerCount = value ? this.nCurPlayerCount : (uint?)null; }
    }
    private bool ShouldSerializenCurPlayerCount() { return nCurPlayerCountSpecified; }
    private void ResetnCurPlayerCount() { nCurPlayerCountSpecified = false; }
    private uint? _nCurObserverCount = null;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"nCurObserverCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
    private uint? _nFemaleCount = null;
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"nFemaleCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
    private uint? _nValidPlaceCount = null;
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"nValidPlaceCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
    /// <summary>
    /// Stored as uint, so values above int.MaxValue fit here and encode as up to five varint bytes.
    /// </summary>
    private uint? _nCreateRoomPrice = null;
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"nCreateRoomPrice", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
    /// Both time fields are 32-bit unsigned; the class puts no unit or range on them beyond the
    /// uint range.
    /// </summary>
    private uint? _nCreateRoomTime = null;
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"nCreateRoomTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
    private uint? _nRoomTopTime = null;
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"nRoomTopTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
    private RoomOption? _roomOption = null;
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"roomOption", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public RoomOption roomOption
    {
      // Falls back to enmRoomOption_Normal when tag 16 is absent.
      get { return _roomOption ?? RoomOption.enmRoomOption_Normal; }
      set { _roomOption = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool roomOptionSpecified
    {
      get { return _roomOption != null; }
      set { if (value == (_roomOption == null)) _roomOption = value ? this.roomOption : (RoomOption?)null; }
    }
    private bool ShouldSerializeroomOption() { return roomOptionSpecified; }
    private void ResetroomOption() { roomOptionSpecified = false; }
    private string _szRoleName = null;
    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"szRoleName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string szRoleName
    {
      // Like szRoomName, tag 17 falls back to "" and can be cleared by assigning null.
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
    /// A signed int separate from the roomOption enum at tag 16; under TwosComplement, negative
    /// values take ten bytes on the wire.
    /// </summary>
    private int? _nOption = null;
    [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"nOption", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nOption
    {
      get { return _nOption ?? default(int); }
      set { _nOption = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nOptionSpecified
    {
      get { return _nOption != null; }
      set { if (value == (_nOption == null)) _nOption = value ? this.nOption : (int?)null; }
    }
    private bool ShouldSerializenOption() { return nOptionSpecified; }
    private void ResetnOption() { nOptionSpecified = false; }
    /// <summary>
    /// Both host ids are 64-bit and fall back to 0 when absent; check their Specified flags before
    /// treating 0 as a real id.
    /// </summary>
    private long? _nHostID = null;
    [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"nHostID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
    private long? _nHostLoverID = null;
    [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"nHostLoverID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long nHostLoverID
    {
      // Unset reads as 0, the same fallback as nHostID, with presence tracked separately by
      // nHostLoverIDSpecified.
      get { return _nHostLoverID ?? default(long); }
      set { _nHostLoverID = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nHostLoverIDSpecified
    {
      get { return _nHostLoverID != null; }
      set { if (value == (_nHostLoverID == null)) _nHostLoverID = value ? this.nHostLoverID : (long?)null; }
    }
    private bool ShouldSerializenHostLoverID() { return nHostLoverIDSpecified; }
    private void ResetnHostLoverID() { nHostLoverIDSpecified = false; }
    private int? _nLuxury = null;
    [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"nLuxury", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nLuxury
    {
      // A signed int that reads as 0 when tag 21 is absent.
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
    /// Holds fields read from the wire whose tags this class does not declare, so serialising the
    /// object again writes them back out. It stays null until first needed.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Forwards to protobuf-net's Extensible helper, which creates the extension object only when
    /// createIfMissing is true.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}

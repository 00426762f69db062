/*
 * Defines protocol buffer message contracts for room traffic, serialized with protobuf-net. There
 * are two request/response pairs, a fixup exchange and a room-detail lookup, and five
 * notifications about room data, state, deletion and messages. Each optional scalar has a nullable
 * backing field, so a value that was never set can be told apart from a set 0 or from the first
 * enum value. The matching Specified property and the ShouldSerialize/Reset methods, which
 * protobuf-net finds by naming convention, decide whether a field is written. Repeated fields are
 * get-only lists that the serializer fills in place, and each class keeps an extension object so
 * unknown fields survive a read-and-write round trip.
 */
using System.ComponentModel;
using System;
using System.Collections.Generic;
using ProtoBuf;
using global::RALSAVO;

namespace RALSAVO
{
  /// <summary>
  /// Request message with general room info under tag 1, a star range under tags 2 and 3, and lists
  /// of entering players, observers and NPC attributes under tags 4 to 6.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GASFixupReq")]
  public class GASFixupReq : IExtensible, IReq
  {
    public GASFixupReq() {}
    
    /// <summary>
    /// Null by default, and protobuf-net leaves a null reference member off the wire. On read it
    /// stays null when the sender omitted tag 1, so callers must check it before use.
    /// </summary>
    private RoomGeneralInfo _stRoomGeneralInfo = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"stRoomGeneralInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RoomGeneralInfo stRoomGeneralInfo
    {
      get { return _stRoomGeneralInfo; }
      set { _stRoomGeneralInfo = value; }
    }

    /// <summary>
    /// Null means the field was never set or received. Reading minStar then gives 0, which cannot
    /// be told from a real 0 unless minStarSpecified is checked. Any assignment through the
    /// property, even 0, marks the field present.
    /// </summary>
    private int? _minStar = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"minStar", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int minStar
    {
      get { return _minStar ?? default(int); }
      set { _minStar = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool minStarSpecified
    {
      get { return _minStar != null; }
      // Acts only when the requested state differs from the current one. While unset, setting true
      // stores minStar's fallback 0, so a 0 is then sent. While set to 5, setting false clears it
      // to null. Setting true while it is already 5 leaves the 5 alone.
      set { if (value == (_minStar == null)) _minStar = value ? this.minStar : (int?)null; }
    }
    /// <summary>
    /// protobuf-net calls ShouldSerializeX by name to decide whether to write tag 2, so only a
    /// present value is sent. ResetminStar clears the field under the same convention.
    /// </summary>
    private bool ShouldSerializeminStar() { return minStarSpecified; }
    private void ResetminStar() { minStarSpecified = false; }

    /// <summary>
    /// maxStar follows the same presence pattern as minStar under tag 3. This class does not check
    /// any ordering between the two bounds.
    /// </summary>
    private int? _maxStar = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"maxStar", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int maxStar
    {
      get { return _maxStar ?? default(int); }
      set { _maxStar = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool maxStarSpecified
    {
      get { return _maxStar != null; }
      set { if (value == (_maxStar == null)) _maxStar = value ? this.maxStar : (int?)null; }
    }
    private bool ShouldSerializemaxStar() { return maxStarSpecified; }
    private void ResetmaxStar() { maxStarSpecified = false; }

    /// <summary>
    /// Readonly with no setter, so protobuf-net appends decoded items to this existing list and
    /// callers fill it with Add instead of replacing it. An empty list writes nothing for tag 4, so
    /// a receiver cannot tell an empty list from an absent one.
    /// </summary>
    private readonly List<EnterRoomInfo> _arrEnterRoomPlayerInfo = new List<EnterRoomInfo>();
    [global::ProtoBuf.ProtoMember(4, Name=@"arrEnterRoomPlayerInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<EnterRoomInfo> arrEnterRoomPlayerInfo
    {
      get { return _arrEnterRoomPlayerInfo; }
    }

    /// <summary>
    /// Observers are kept apart from players under tag 5, with the same list rules.
    /// </summary>
    private readonly List<EnterRoomInfo> _arrEnterRoomObserverInfo = new List<EnterRoomInfo>();
    [global::ProtoBuf.ProtoMember(5, Name=@"arrEnterRoomObserverInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<EnterRoomInfo> arrEnterRoomObserverInfo
    {
      get { return _arrEnterRoomObserverInfo; }
    }

    /// <summary>
    /// NPC attributes under tag 6. The list is readonly and filled in place.
    /// </summary>
    private readonly List<NPCAttrInfo> _arrNPCAttrInfo = new List<NPCAttrInfo>();
    [global::ProtoBuf.ProtoMember(6, Name=@"arrNPCAttrInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<NPCAttrInfo> arrNPCAttrInfo
    {
      get { return _arrNPCAttrInfo; }
    }

    /// <summary>
    /// Holds fields this contract does not know, captured on read. Extensible.GetExtensionObject
    /// creates it lazily only when createIfMissing is true and may otherwise return null.
    /// protobuf-net writes its contents back out when serializing, so newer fields pass through
    /// unchanged.
    /// </summary>
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Response message with an error code under tag 1, room details under tag 2, scene, music and
  /// difficulty under tags 3 to 5, round goals under tag 6 and match start info under tag 7.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GASFixupResp")]
  public class GASFixupResp : IExtensible, IResp
  {
    public GASFixupResp() {}

    private int? _nErrorCode = null;
    /// <summary>
    /// ZigZag maps signed values to small unsigned varints (0→0, -1→1, 1→2, -2→3), so negative
    /// error codes take one or two bytes instead of the ten that a TwosComplement varint spends on
    /// any negative int. The format must match the peer's field type, or values decode wrongly.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nErrorCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int nErrorCode
    {
      // Reads as 0 when unset. Check nErrorCodeSpecified to tell a missing code from an explicit
      // 0.
      get { return _nErrorCode ?? default(int); }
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

    private RoomDetailInfo _stRoomDetailInfo = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"stRoomDetailInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RoomDetailInfo stRoomDetailInfo
    {
      get { return _stRoomDetailInfo; }
      set { _stRoomDetailInfo = value; }
    }

    /// <summary>
    /// nSceneID and nMusicID use TwosComplement, so a negative id would take ten bytes on the wire,
    /// while a non-negative id is an ordinary varint.
    /// </summary>
    private int? _nSceneID = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"nSceneID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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

    private int? _nMusicID = null;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"nMusicID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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

    private MusicLevel? _musicLevel = null;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"musicLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public MusicLevel musicLevel
    {
      // When unset this falls back to enmMusicLevel_Easy, not default(MusicLevel). That fallback
      // is also what musicLevelSpecified's setter stores when it marks an unset field as present.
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
    /// Repeated tag 6. The list is readonly and is filled in place by the serializer or by callers
    /// through Add.
    /// </summary>
    private readonly List<RoundGoal> _arrRoundGoal = new List<RoundGoal>();
    [global::ProtoBuf.ProtoMember(6, Name = @"arrRoundGoal", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<RoundGoal> arrRoundGoal
    {
      get { return _arrRoundGoal; }
    }

    /// <summary>
    /// Null unless the sender included tag 7, so check it before dereferencing.
    /// </summary>
    private MatchStartInfo _stMatchStartInfo = null;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"stMatchStartInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MatchStartInfo stMatchStartInfo
    {
      get { return _stMatchStartInfo; }
      set { _stMatchStartInfo = value; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Request holding only a room index under tag 1. An unset index reads as 0, so check
  /// nRoomIndexSpecified before treating 0 as a real room.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GASGetRoomDetailReq")]
  public class GASGetRoomDetailReq : IExtensible, IReq
  {
    public GASGetRoomDetailReq() {}

    private int? _nRoomIndex = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"nRoomIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nRoomIndex
    {
      get { return _nRoomIndex ?? default(int); }
      set { _nRoomIndex = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nRoomIndexSpecified
    {
      get { return _nRoomIndex != null; }
      set { if (value == (_nRoomIndex == null)) _nRoomIndex = value ? this.nRoomIndex : (int?)null; }
    }
    private bool ShouldSerializenRoomIndex() { return nRoomIndexSpecified; }
    private void ResetnRoomIndex() { nRoomIndexSpecified = false; }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Reply with an error code under tag 1 and, under tag 2, room details that are null when
  /// omitted. These are the same tags and formats as the first two fields of GASFixupResp.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GASGetRoomDetailResp")]
  public class GASGetRoomDetailResp : IExtensible, IResp
  {
    public GASGetRoomDetailResp() {}

    private int? _nErrorCode = null;
    /// <summary>
    /// ZigZag, as in GASFixupResp, so negative codes stay short on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"nErrorCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int nErrorCode
    {
      get { return _nErrorCode ?? default(int); }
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
    /// Null when the sender left tag 2 out, which may happen alongside a non-zero error code. Check
    /// before use.
    /// </summary>
    private RoomDetailInfo _stRoomDetailInfo = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"stRoomDetailInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RoomDetailInfo stRoomDetailInfo
    {
      get { return _stRoomDetailInfo; }
      set { _stRoomDetailInfo = value; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Notification with an unsigned key under tag 1 and a repeated list of room data under tag 2.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GASReportNoti")]
  public class GASReportNoti : IExtensible, INoti
  {
    public GASReportNoti() {}

    private uint? _nKey = null;
    /// <summary>
    /// For an unsigned field TwosComplement is a plain varint: values up to 127 take one byte and
    /// the top of the uint range takes five.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"nKey", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nKey
    {
      get { return _nKey ?? default(uint); }
      set { _nKey = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nKeySpecified
    {
      get { return _nKey != null; }
      set { if (value == (_nKey == null)) _nKey = value ? this.nKey : (uint?)null; }
    }
    private bool ShouldSerializenKey() { return nKeySpecified; }
    private void ResetnKey() { nKeySpecified = false; }

    /// <summary>
    /// Repeated room data. The list is readonly and appended to in place, and an empty list writes
    /// nothing.
    /// </summary>
    private readonly List<RoomData> _arrRoomData = new List<RoomData>();
    [global::ProtoBuf.ProtoMember(2, Name=@"arrRoomData", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<RoomData> arrRoomData
    {
      get { return _arrRoomData; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Notification for a single room, with its index under tag 1 and its updated RoomData under tag
  /// 2.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GASRoomDataUpdatedNoti")]
  public class GASRoomDataUpdatedNoti : IExtensible, INoti
  {
    public GASRoomDataUpdatedNoti() {}

    private int? _nRoomIndex = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nRoomIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nRoomIndex
    {
      get { return _nRoomIndex ?? default(int); }
      set { _nRoomIndex = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nRoomIndexSpecified
    {
      get { return _nRoomIndex != null; }
      set { if (value == (_nRoomIndex == null)) _nRoomIndex = value ? this.nRoomIndex : (int?)null; }
    }
    private bool ShouldSerializenRoomIndex() { return nRoomIndexSpecified; }
    private void ResetnRoomIndex() { nRoomIndexSpecified = false; }

    /// <summary>
    /// Null when omitted. Receivers must check it as well as nRoomIndexSpecified.
    /// </summary>
    private RoomData _stRoomData = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"stRoomData", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RoomData stRoomData
    {
      get { return _stRoomData; }
      set { _stRoomData = value; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Notification with a room index plus state, time limit and luxury values. Each field is
  /// optional, and each is present or absent on its own.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GASRoomInfoUpdatedNoti")]
  public class GASRoomInfoUpdatedNoti : IExtensible, INoti
  {
    public GASRoomInfoUpdatedNoti() {}

    private int? _nRoomIndex = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nRoomIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nRoomIndex
    {
      get { return _nRoomIndex ?? default(int); }
      set { _nRoomIndex = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nRoomIndexSpecified
    {
      get { return _nRoomIndex != null; }
      set { if (value == (_nRoomIndex == null)) _nRoomIndex = value ? this.nRoomIndex : (int?)null; }
    }
    private bool ShouldSerializenRoomIndex() { return nRoomIndexSpecified; }
    private void ResetnRoomIndex() { nRoomIndexSpecified = false; }

    private RoomState? _roomState = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"roomState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public RoomState roomState
    {
      // When unset this reads as enmRoomState_Waiting, so a message without tag 2 looks like a
      // waiting room unless roomStateSpecified is checked.
      get { return _roomState ?? RoomState.enmRoomState_Waiting; }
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
    /// Reads as 0 when unset. nTimeLimitSpecified separates an absent value from an explicit 0.
    /// </summary>
    private int? _nTimeLimit = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"nTimeLimit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nTimeLimit
    {
      get { return _nTimeLimit ?? default(int); }
      set { _nTimeLimit = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nTimeLimitSpecified
    {
      get { return _nTimeLimit != null; }
      set { if (value == (_nTimeLimit == null)) _nTimeLimit = value ? this.nTimeLimit : (int?)null; }
    }
    private bool ShouldSerializenTimeLimit() { return nTimeLimitSpecified; }
    private void ResetnTimeLimit() { nTimeLimitSpecified = false; }

    /// <summary>
    /// Same presence pattern under tag 4: an unset value reads as 0 and is written only once it has
    /// been assigned.
    /// </summary>
    private int? _nLuxury = null;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"nLuxury", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Notification that the room at the given index was deleted, with an optional reason.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GASRoomDeleteNoti")]
  public class GASRoomDeleteNoti : IExtensible, INoti
  {
    public GASRoomDeleteNoti() {}

    private int? _nRoomIndex = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nRoomIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nRoomIndex
    {
      get { return _nRoomIndex ?? default(int); }
      set { _nRoomIndex = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nRoomIndexSpecified
    {
      get { return _nRoomIndex != null; }
      set { if (value == (_nRoomIndex == null)) _nRoomIndex = value ? this.nRoomIndex : (int?)null; }
    }
    private bool ShouldSerializenRoomIndex() { return nRoomIndexSpecified; }
    private void ResetnRoomIndex() { nRoomIndexSpecified = false; }

    private RoomDeleteReason? _reason = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"reason", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public RoomDeleteReason reason
    {
      // When unset this falls back to enmDeletedReason_Normal. reasonSpecified tells whether the
      // sender actually gave a reason.
      get { return _reason ?? RoomDeleteReason.enmDeletedReason_Normal; }
      set { _reason = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool reasonSpecified
    {
      get { return _reason != null; }
      set { if (value == (_reason == null)) _reason = value ? this.reason : (RoomDeleteReason?)null; }
    }
    private bool ShouldSerializereason() { return reasonSpecified; }
    private void Resetreason() { reasonSpecified = false; }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Notification whose only content is a repeated list of room messages under tag 1.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GASRoomMsgNoti")]
  public class GASRoomMsgNoti : IExtensible, INoti
  {
    public GASRoomMsgNoti() {}

    /// <summary>
    /// Readonly list filled in place. An empty list gives an empty message body, which still
    /// decodes to an empty list, not to null.
    /// </summary>
    private readonly List<RoomMsgInfo> _arrRoomMsg = new List<RoomMsgInfo>();
    [global::ProtoBuf.ProtoMember(1, Name = @"arrRoomMsg", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<RoomMsgInfo> arrRoomMsg
    {
      get { return _arrRoomMsg; }
    }

    /// <summary>
    /// Same lazy extension storage as the other contracts, so unknown fields are kept across a
    /// decode and re-encode.
    /// </summary>
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

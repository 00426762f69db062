/*
 * Defines the protocol-buffer message contracts that protobuf-net reads and writes for a game
 * session: a start-play notice, a commit-operation request with its response and broadcast notice,
 * round, match and game end notices, and a skill-cast request. Each optional scalar is kept in a
 * nullable field. A public property reads it, with a fallback value when the field is absent. A
 * paired Specified flag and the private ShouldSerialize and Reset methods let the serializer skip
 * absent fields. Repeated fields are read-only lists that decoding fills in place. Every class
 * keeps unknown wire fields in a lazily created extension object. Warnings CS1591 (missing XML doc
 * comment) and CS0612 (use of an obsolete member) are silenced across the file and restored at its
 * end.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

namespace RALSAVO {
  #region Messages
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name=@"GASStartPlayNoti")]
  public partial class GASStartPlayNoti : global::ProtoBuf.IExtensible, global::ProtoBuf.INoti {
    /// <summary>
    /// A new instance has every optional scalar unset and both lists empty, so serializing it
    /// straight away writes nothing but what is assigned afterwards.
    /// </summary>
    public GASStartPlayNoti() { }

    /// <summary>
    /// The list is created once and exposed without a setter, so decoding appends elements to this
    /// same instance; reusing an object for a second decode needs an explicit Clear() first, or old
    /// entries stay in front of new ones.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _arrTimeoutPlayers = new global::System.Collections.Generic.List<int>();
    private readonly global::System.Collections.Generic.List<int> _arrTimeoutObservers = new global::System.Collections.Generic.List<int>();
    private long? _nTimeTick;
    /// <summary>
    /// Stays null until the extension object is requested with createIfMissing set; it then holds
    /// any fields on the wire that this class does not declare, so they survive a decode and
    /// re-encode.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// Field numbers, not member order, identify values on the wire; this message uses tags 2, 3
    /// and 4 and no tag 1, and changing a tag breaks compatibility with any peer built from the
    /// same schema. No IsPacked is set, so each element is written as its own tagged entry.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"arrTimeoutPlayers", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> arrTimeoutPlayers {
      get { return _arrTimeoutPlayers; }
    }

    [global::ProtoBuf.ProtoMember(3, Name=@"arrTimeoutObservers", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> arrTimeoutObservers {
      get { return _arrTimeoutObservers; }
    }
    
    /// <summary>
    /// Encoded as a plain varint; IsRequired = false means decoding succeeds when the tag is
    /// missing, leaving the backing field null.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"nTimeTick", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long nTimeTick {
      // An absent value reads as 0, which is indistinguishable from a transmitted 0; code that
      // must tell the two apart has to check nTimeTickSpecified instead.
      get { return _nTimeTick ?? default(long); }
      set { _nTimeTick = value; }
    }
    /// <summary>
    /// XmlIgnore and Browsable(false) keep the presence flag out of XML serialization and property
    /// grids, so only the value property appears there.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nTimeTickSpecified {
      get { return _nTimeTick != null; }
      set {
        // The branch runs only when the flag would change. For example, setting true while the
        // field is null stores the getter's fallback, so the field becomes 0 and counts as
        // present. Setting true when it already holds 5 does nothing. Setting false when it holds
        // 5 makes it null again.
        if (value == (_nTimeTick == null))
          _nTimeTick = value ? nTimeTick : (long?)null;
      }
    }
    /// <summary>
    /// protobuf-net calls this by naming convention before writing the member; because it tests for
    /// null rather than zero, an explicitly assigned 0 is still sent.
    /// </summary>
    private bool ShouldSerializenTimeTick() { return nTimeTickSpecified; }
    /// <summary>
    /// Also found by naming convention; it clears the value through the flag setter, leaving the
    /// field null rather than zero.
    /// </summary>
    private void ResetnTimeTick() { nTimeTickSpecified = false; }

    /// <summary>
    /// Implemented explicitly, so the extension store is reachable only through an IExtensible
    /// reference and not as a public member of the message.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      // The ref lets the library create the store and write it back into extensionObject on first
      // use with createIfMissing true; with false, a message that never held unknown fields yields
      // no store.
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
  
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name=@"GASCommitOperationReq")]
  public partial class GASCommitOperationReq : global::ProtoBuf.IExtensible, global::ProtoBuf.IReq {
    /// <summary>
    /// Carries one role's submission for a round: a role id, a key, a round index and a list of
    /// KeyCommit entries, each optional scalar following the same null-means-absent pattern as
    /// above.
    /// </summary>
    public GASCommitOperationReq() { }
    
    /// <summary>
    /// Filled in place by decoding in the same way as the lists above; each element is decoded into
    /// a new KeyCommit that is added to this list.
    /// </summary>
    private readonly global::System.Collections.Generic.List<KeyCommit> _arrKeyCommit = new global::System.Collections.Generic.List<KeyCommit>();
    private long? _nRoleID;
    /// <summary>
    /// A uint written with TwosComplement is an ordinary unsigned varint, so values up to
    /// uint.MaxValue take at most 5 bytes.
    /// </summary>
    private uint? _nKey;
    private uint? _nRoundIndex;
    private global::ProtoBuf.IExtension extensionObject;
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nRoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long nRoleID {
      get { return _nRoleID ?? default(long); }
      set { _nRoleID = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nRoleIDSpecified {
      get { return _nRoleID != null; }
      set {
        // For example, after nRoleID = 7, setting nRoleIDSpecified to false nulls the field;
        // nRoleID then reads 0 and the member is no longer written.
        if (value == (_nRoleID == null))
          _nRoleID = value ? nRoleID : (long?)null;
      }
    }
    private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }
    private void ResetnRoleID() { nRoleIDSpecified = false; }
    
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nKey", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nKey {
      get { return _nKey ?? default(uint); }
      set { _nKey = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nKeySpecified {
      get { return _nKey != null; }
      set {
        if (value == (_nKey == null))
          _nKey = value ? nKey : (uint?)null;
      }
    }
    private bool ShouldSerializenKey() { return nKeySpecified; }
    private void ResetnKey() { nKeySpecified = false; }
    
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"nRoundIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nRoundIndex {
      // An unset round index reads as 0, so a receiver cannot tell round 0 from an omitted round
      // without nRoundIndexSpecified.
      get { return _nRoundIndex ?? default(uint); }
      set { _nRoundIndex = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nRoundIndexSpecified {
      get { return _nRoundIndex != null; }
      set {
        if (value == (_nRoundIndex == null))
          _nRoundIndex = value ? nRoundIndex : (uint?)null;
      }
    }
    private bool ShouldSerializenRoundIndex() { return nRoundIndexSpecified; }
    private void ResetnRoundIndex() { nRoundIndexSpecified = false; }
    
    /// <summary>
    /// DataFormat.Default for a class element type means each KeyCommit is written as a
    /// length-delimited nested message under tag 4.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, Name=@"arrKeyCommit", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<KeyCommit> arrKeyCommit {
      get { return _arrKeyCommit; }
    }
    
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
  
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name=@"GASCommitOperationResp")]
  public partial class GASCommitOperationResp : global::ProtoBuf.IExtensible, global::ProtoBuf.IResp {
    /// <summary>
    /// The response to GASCommitOperationReq carries only an error code and the role id; both are
    /// optional and read 0 when absent.
    /// </summary>
    public GASCommitOperationResp() { }
    
    private int? _nErrorCode;
    private long? _nRoleID;
    private global::ProtoBuf.IExtension extensionObject;
    
    /// <summary>
    /// ZigZag keeps negative codes short: -1 maps to 1 and takes one byte, whereas a
    /// two's-complement varint of -1 takes ten. A peer must use the same encoding, or the values it
    /// decodes come out altered.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nErrorCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int nErrorCode {
      // A missing error code reads as 0, so any check on this value alone treats "not sent" and
      // "sent as 0" alike; use nErrorCodeSpecified when the difference matters.
      get { return _nErrorCode ?? default(int); }
      set { _nErrorCode = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nErrorCodeSpecified {
      get { return _nErrorCode != null; }
      set {
        if (value == (_nErrorCode == null))
          _nErrorCode = value ? nErrorCode : (int?)null;
      }
    }
    private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
    private void ResetnErrorCode() { nErrorCodeSpecified = false; }
    
    /// <summary>
    /// Tags are scoped to each message, so nRoleID is tag 2 here but tag 1 in the request; copying
    /// values between the two types must go through the properties, not the wire bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nRoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long nRoleID {
      get { return _nRoleID ?? default(long); }
      set { _nRoleID = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nRoleIDSpecified {
      get { return _nRoleID != null; }
      set {
        if (value == (_nRoleID == null))
          _nRoleID = value ? nRoleID : (long?)null;
      }
    }
    private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }
    private void ResetnRoleID() { nRoleIDSpecified = false; }
    
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
  
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name=@"GASCommitOperationNoti")]
  public partial class GASCommitOperationNoti : global::ProtoBuf.IExtensible, global::ProtoBuf.INoti {
    public GASCommitOperationNoti() { }
    
    private long? _nRoleID;
    private uint? _nRoundIndex;
    /// <summary>
    /// Enums are held as nullable values so that absence can be kept apart from the enum's first
    /// named member.
    /// </summary>
    private OperationResult? _operationResult;
    private global::ProtoBuf.IExtension extensionObject;
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nRoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long nRoleID {
      get { return _nRoleID ?? default(long); }
      set { _nRoleID = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nRoleIDSpecified {
      get { return _nRoleID != null; }
      set {
        if (value == (_nRoleID == null))
          _nRoleID = value ? nRoleID : (long?)null;
      }
    }
    private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }
    private void ResetnRoleID() { nRoleIDSpecified = false; }
    
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nRoundIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nRoundIndex {
      get { return _nRoundIndex ?? default(uint); }
      set { _nRoundIndex = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nRoundIndexSpecified {
      get { return _nRoundIndex != null; }
      set {
        if (value == (_nRoundIndex == null))
          _nRoundIndex = value ? nRoundIndex : (uint?)null;
      }
    }
    private bool ShouldSerializenRoundIndex() { return nRoundIndexSpecified; }
    private void ResetnRoundIndex() { nRoundIndexSpecified = false; }
    
    /// <summary>
    /// The enum travels as its numeric value in a varint, so renumbering OperationResult members
    /// changes what peers decode.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"operationResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public OperationResult operationResult {
      // When no result was sent the property reports enmOperationResult_Miss, so a receiver
      // reading only this property cannot tell an absent result from an explicit Miss.
      get { return _operationResult ?? OperationResult.enmOperationResult_Miss; }
      set { _operationResult = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool operationResultSpecified {
      get { return _operationResult != null; }
      set {
        // Setting the flag to true on an empty field stores enmOperationResult_Miss, because that
        // is what the getter returns at that moment.
        if (value == (_operationResult == null))
          _operationResult = value ? operationResult : (OperationResult?)null;
      }
    }
    private bool ShouldSerializeoperationResult() { return operationResultSpecified; }
    private void ResetoperationResult() { operationResultSpecified = false; }
    
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
  
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name=@"GASRoundEndNoti")]
  public partial class GASRoundEndNoti : global::ProtoBuf.IExtensible, global::ProtoBuf.INoti {
    public GASRoundEndNoti() { }
    
    /// <summary>
    /// A reference-typed member needs no nullable wrapper or Specified pair: null itself marks the
    /// field as absent.
    /// </summary>
    private RoundEndInfo _stRoundEndInfo = null;
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// DefaultValue(null) tells the serializer that null is the default, so a null round-end info
    /// is skipped when writing, and decoding leaves it null when tag 1 is missing.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(null)]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"stRoundEndInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public RoundEndInfo stRoundEndInfo {
      get { return _stRoundEndInfo; }
      set { _stRoundEndInfo = value; }
    }
    
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
  
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name=@"GASMatchEndNoti")]
  public partial class GASMatchEndNoti : global::ProtoBuf.IExtensible, global::ProtoBuf.INoti {
    public GASMatchEndNoti() { }
    
    /// <summary>
    /// A repeated nested message decoded by appending to this fixed list, as with the other lists
    /// in this file.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ItemBase> _arrFlopItem = new global::System.Collections.Generic.List<ItemBase>();
    /// <summary>
    /// Null until assigned or decoded; readers must check for null before using it, since no
    /// fallback object is supplied.
    /// </summary>
    private MatchEndInfo _stMatchEndInfo = null;
    private int? _nChance;
    private global::ProtoBuf.IExtension extensionObject;
    
    [global::System.ComponentModel.DefaultValue(null)]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"stMatchEndInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public MatchEndInfo stMatchEndInfo {
      get { return _stMatchEndInfo; }
      set { _stMatchEndInfo = value; }
    }
    
    [global::ProtoBuf.ProtoMember(2, Name=@"arrFlopItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ItemBase> arrFlopItem {
      get { return _arrFlopItem; }
    }
    
    /// <summary>
    /// An int with TwosComplement is sign-extended to 64 bits on the wire, so a negative nChance
    /// such as -1 costs ten bytes, while small positive values cost one.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"nChance", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nChance {
      // An absent chance value reads as 0; nChanceSpecified distinguishes that from a sent 0.
      get { return _nChance ?? default(int); }
      set { _nChance = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nChanceSpecified {
      get { return _nChance != null; }
      set {
        if (value == (_nChance == null))
          _nChance = value ? nChance : (int?)null;
      }
    }
    private bool ShouldSerializenChance() { return nChanceSpecified; }
    private void ResetnChance() { nChanceSpecified = false; }
    
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
  
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name=@"GASGameEndNoti")]
  public partial class GASGameEndNoti : global::ProtoBuf.IExtensible, global::ProtoBuf.INoti {
    /// <summary>
    /// Combines a role id, an end reason, a room index and an optional room detail object; the
    /// three scalars are independently optional.
    /// </summary>
    public GASGameEndNoti() { }
    
    private long? _nRoleID;
    private GameEndReason? _reason;
    private int? _nRoomIndex;
    private RoomDetailInfo _stRoomDetailInfo = null;
    private global::ProtoBuf.IExtension extensionObject;
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nRoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long nRoleID {
      get { return _nRoleID ?? default(long); }
      set { _nRoleID = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nRoleIDSpecified {
      get { return _nRoleID != null; }
      set {
        if (value == (_nRoleID == null))
          _nRoleID = value ? nRoleID : (long?)null;
      }
    }
    private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }
    private void ResetnRoleID() { nRoleIDSpecified = false; }
    
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"reason", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GameEndReason reason {
      // When no reason is sent the property reports enmGameEndReason_Normal, so an omitted reason
      // reads exactly like an explicit normal end.
      get { return _reason ?? GameEndReason.enmGameEndReason_Normal; }
      set { _reason = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool reasonSpecified {
      get { return _reason != null; }
      set {
        if (value == (_reason == null))
          _reason = value ? reason : (GameEndReason?)null;
      }
    }
    private bool ShouldSerializereason() { return reasonSpecified; }
    private void Resetreason() { reasonSpecified = false; }
    
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"nRoomIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nRoomIndex {
      // A missing room index reads as 0, which coincides with the first index if indices start at
      // zero; nRoomIndexSpecified tells the cases apart.
      get { return _nRoomIndex ?? default(int); }
      set { _nRoomIndex = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nRoomIndexSpecified {
      get { return _nRoomIndex != null; }
      set {
        if (value == (_nRoomIndex == null))
          _nRoomIndex = value ? nRoomIndex : (int?)null;
      }
    }
    private bool ShouldSerializenRoomIndex() { return nRoomIndexSpecified; }
    private void ResetnRoomIndex() { nRoomIndexSpecified = false; }
    
    /// <summary>
    /// Like the other reference members, a null detail object is simply not written, and the
    /// receiver sees null.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(null)]
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"stRoomDetailInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public RoomDetailInfo stRoomDetailInfo {
      get { return _stRoomDetailInfo; }
      set { _stRoomDetailInfo = value; }
    }
    
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
  
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name=@"GASCastSkillReq")]
  public partial class GASCastSkillReq : global::ProtoBuf.IExtensible, global::ProtoBuf.IReq {
    /// <summary>
    /// Describes a skill cast by a role against a target in a room; the skill id and cast type are
    /// enums whose fallbacks apply when they are not sent.
    /// </summary>
    public GASCastSkillReq() { }
    
    private long? _nRoleID;
    /// <summary>
    /// Stored separately from nRoleID, so a cast aimed at the caster itself must set both fields;
    /// an unset target reads 0.
    /// </summary>
    private long? _nTargetID;
    private int? _nRoomIndex;
    private GameSkillID? _gameSkillID;
    private CastType? _castType;
    private global::ProtoBuf.IExtension extensionObject;
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nRoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long nRoleID {
      get { return _nRoleID ?? default(long); }
      set { _nRoleID = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nRoleIDSpecified {
      get { return _nRoleID != null; }
      set {
        if (value == (_nRoleID == null))
          _nRoleID = value ? nRoleID : (long?)null;
      }
    }
    private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }
    private void ResetnRoleID() { nRoleIDSpecified = false; }
    
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nTargetID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long nTargetID {
      get { return _nTargetID ?? default(long); }
      set { _nTargetID = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nTargetIDSpecified {
      get { return _nTargetID != null; }
      set {
        if (value == (_nTargetID == null))
          _nTargetID = value ? nTargetID : (long?)null;
      }
    }
    private bool ShouldSerializenTargetID() { return nTargetIDSpecified; }
    private void ResetnTargetID() { nTargetIDSpecified = false; }
    
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"nRoomIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nRoomIndex {
      get { return _nRoomIndex ?? default(int); }
      set { _nRoomIndex = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nRoomIndexSpecified {
      get { return _nRoomIndex != null; }
      set {
        if (value == (_nRoomIndex == null))
          _nRoomIndex = value ? nRoomIndex : (int?)null;
      }
    }
    private bool ShouldSerializenRoomIndex() { return nRoomIndexSpecified; }
    private void ResetnRoomIndex() { nRoomIndexSpecified = false; }
    
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"gameSkillID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GameSkillID gameSkillID {
      // An absent skill id reads as enmSkillID_None rather than failing, so code that handles the
      // request should treat None as "no skill given".
      get { return _gameSkillID ?? GameSkillID.enmSkillID_None; }
      set { _gameSkillID = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool gameSkillIDSpecified {
      get { return _gameSkillID != null; }
      set {
        if (value == (_gameSkillID == null))
          _gameSkillID = value ? gameSkillID : (GameSkillID?)null;
      }
    }
    private bool ShouldSerializegameSkillID() { return gameSkillIDSpecified; }
    private void ResetgameSkillID() { gameSkillIDSpecified = false; }
    
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"castType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public CastType castType {
      // An absent cast type reads as enmCastType_All. For example, a request that sets only
      // nRoleID and gameSkillID, when decoded with this class, reports castType All, with
      // castTypeSpecified false.
      get { return _castType ?? CastType.enmCastType_All; }
      set { _castType = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool castTypeSpecified {
      get { return _castType != null; }
      set {
        // Turning the flag on for an empty field stores enmCastType_All, the getter's fallback,
        // which is then written explicitly on the next serialize.
        if (value == (_castType == null))
          _castType = value ? castType : (CastType?)null;
      }
    }
    private bool ShouldSerializecastType() { return castTypeSpecified; }
    private void ResetcastType() { castTypeSpecified = false; }
    
    /// <summary>
    /// Gives unknown fields from newer peers a place to live, so forwarding this request re-emits
    /// them instead of dropping them.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
  
  #endregion
}

#pragma warning restore 1591, 0612
#endregion

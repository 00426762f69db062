using System;
using ProtoBuf;
using System.Security.Cryptography;
using System.Collections.Generic;

namespace RALSAVO
{
/// <summary>
/// Contract whose members map to wire fields 1 to 13 by the number in each ProtoMember attribute.
/// Those numbers, not the property names, identify a field on the wire, so changing or reusing one
/// makes existing encoded data read into the wrong member. Each optional scalar keeps a nullable
/// backing field so "never set" can be told apart from a set default. Its Specified property and
/// ShouldSerialize method let the serializer skip unset fields.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"QuestionInfo")]
  public class QuestionInfo : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Repeated field 2 has no setter. The list exists from construction, so it is never null, and
    /// deserializing fills this same instance by adding items. Merging a second message into an
    /// existing object therefore appends its answers after the current ones.
    /// </summary>
    private readonly global::System.Collections.Generic.List<string> _arrAnswer = new global::System.Collections.Generic.List<string>();
    /// <summary>
    /// Repeated int field 3, kept like arrAnswer: a readonly list filled in place and written as
    /// one entry per element, with an empty list writing nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _arrKey = new global::System.Collections.Generic.List<int>();
    /// <summary>
    /// Null means field 1 was never set, or the message it was read from lacked it; szAskSpecified
    /// and ShouldSerializeszAsk both test exactly this.
    /// </summary>
    private string _szAsk;
    /// <summary>
    /// IsRequired = false lets a message without field 1 be read without error, leaving the backing
    /// field null.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"szAsk", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string szAsk
    {
      // Reading an unset question yields an empty string instead of null, so callers that must
      // tell "absent" from "set to empty" have to check szAskSpecified.
      get { return _szAsk ?? ""; }
      set { _szAsk = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool szAskSpecified
    {
      get { return _szAsk != null; }
      // The assignment runs only when the requested state differs from the current one, since
      // value equals (field == null) exactly then. Setting true on an unset field stores the
      // getter's fallback, an empty string, so the field becomes present and is written. Setting
      // false clears it to null. Setting the state it already has changes nothing and keeps any
      // existing text.
      set { if (value == (_szAsk == null))_szAsk = value ? this.szAsk : (string)null; }
    }
    /// <summary>
    /// protobuf-net finds ShouldSerialize and Reset members by this naming pattern even though they
    /// are private; returning false makes the writer skip field 1 entirely.
    /// </summary>
    private bool ShouldSerializeszAsk() { return szAskSpecified; }
    private void ResetszAsk() { szAskSpecified = false; }

    /// <summary>
    /// DataFormat.Default on strings means each answer is written as length-prefixed UTF-8 text
    /// under field 2.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"arrAnswer", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> arrAnswer
    {
      get { return _arrAnswer; }
    }
    

    /// <summary>
    /// TwosComplement writes each int as a plain varint. Small non-negative numbers take one or two
    /// bytes, while any negative number takes ten bytes, unlike a ZigZag encoding.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, Name=@"arrKey", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> arrKey
    {
      get { return _arrKey; }
    }
    
    /// <summary>
    /// Nullable so that an explicit 0 and an absent field 4 stay distinct; the public getter hides
    /// this by returning 0 in both cases.
    /// </summary>
    private int? _nCorrect;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"nCorrect", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nCorrect
    {
      get { return _nCorrect ?? default(int); }
      set { _nCorrect = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nCorrectSpecified
    {
      get { return _nCorrect != null; }
      // Same toggle as szAskSpecified. For example, with _nCorrect null, setting nCorrectSpecified
      // = true stores 0, after which nCorrect reads 0 and field 4 is serialized as 0. Setting it
      // false again restores null and drops the field from output.
      set { if (value == (_nCorrect == null))_nCorrect = value ? this.nCorrect : (int?)null; }
    }
    private bool ShouldSerializenCorrect() { return nCorrectSpecified; }
    private void ResetnCorrect() { nCorrectSpecified = false; }

    private int? _nIndex;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"nIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nIndex
    {
      get { return _nIndex ?? default(int); }
      set { _nIndex = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nIndexSpecified
    {
      get { return _nIndex != null; }
      set { if (value == (_nIndex == null))_nIndex = value ? this.nIndex : (int?)null; }
    }
    private bool ShouldSerializenIndex() { return nIndexSpecified; }
    private void ResetnIndex() { nIndexSpecified = false; }

    private int? _nBeAnswered;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"nBeAnswered", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nBeAnswered
    {
      get { return _nBeAnswered ?? default(int); }
      set { _nBeAnswered = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nBeAnsweredSpecified
    {
      get { return _nBeAnswered != null; }
      set { if (value == (_nBeAnswered == null))_nBeAnswered = value ? this.nBeAnswered : (int?)null; }
    }
    private bool ShouldSerializenBeAnswered() { return nBeAnsweredSpecified; }
    private void ResetnBeAnswered() { nBeAnsweredSpecified = false; }

    private int? _nLastAnswer;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"nLastAnswer", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nLastAnswer
    {
      get { return _nLastAnswer ?? default(int); }
      set { _nLastAnswer = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nLastAnswerSpecified
    {
      get { return _nLastAnswer != null; }
      set { if (value == (_nLastAnswer == null))_nLastAnswer = value ? this.nLastAnswer : (int?)null; }
    }
    private bool ShouldSerializenLastAnswer() { return nLastAnswerSpecified; }
    private void ResetnLastAnswer() { nLastAnswerSpecified = false; }

    private int? _nType;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"nType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nType
    {
      get { return _nType ?? default(int); }
      set { _nType = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nTypeSpecified
    {
      get { return _nType != null; }
      set { if (value == (_nType == null))_nType = value ? this.nType : (int?)null; }
    }
    private bool ShouldSerializenType() { return nTypeSpecified; }
    private void ResetnType() { nTypeSpecified = false; }

    /// <summary>
    /// Repeated field 9. Unlike the scalar members it has no Specified flag, since an empty list
    /// already means nothing is written.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _nOptional = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(9, Name=@"nOptional", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> nOptional
    {
      get { return _nOptional; }
    }
    

    private int? _nExpiredTime;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"nExpiredTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nExpiredTime
    {
      get { return _nExpiredTime ?? default(int); }
      set { _nExpiredTime = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nExpiredTimeSpecified
    {
      get { return _nExpiredTime != null; }
      set { if (value == (_nExpiredTime == null))_nExpiredTime = value ? this.nExpiredTime : (int?)null; }
    }
    private bool ShouldSerializenExpiredTime() { return nExpiredTimeSpecified; }
    private void ResetnExpiredTime() { nExpiredTimeSpecified = false; }

    private int? _nUniqueID;
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"nUniqueID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nUniqueID
    {
      get { return _nUniqueID ?? default(int); }
      set { _nUniqueID = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nUniqueIDSpecified
    {
      get { return _nUniqueID != null; }
      set { if (value == (_nUniqueID == null))_nUniqueID = value ? this.nUniqueID : (int?)null; }
    }
    private bool ShouldSerializenUniqueID() { return nUniqueIDSpecified; }
    private void ResetnUniqueID() { nUniqueIDSpecified = false; }

    private int? _nIfSentForHelp;
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"nIfSentForHelp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nIfSentForHelp
    {
      get { return _nIfSentForHelp ?? default(int); }
      set { _nIfSentForHelp = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nIfSentForHelpSpecified
    {
      get { return _nIfSentForHelp != null; }
      set { if (value == (_nIfSentForHelp == null))_nIfSentForHelp = value ? this.nIfSentForHelp : (int?)null; }
    }
    private bool ShouldSerializenIfSentForHelp() { return nIfSentForHelpSpecified; }
    private void ResetnIfSentForHelp() { nIfSentForHelpSpecified = false; }

    private int? _nMode;
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"nMode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nMode
    {
      get { return _nMode ?? default(int); }
      set { _nMode = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nModeSpecified
    {
      get { return _nMode != null; }
      set { if (value == (_nMode == null))_nMode = value ? this.nMode : (int?)null; }
    }
    private bool ShouldSerializenMode() { return nModeSpecified; }
    private void ResetnMode() { nModeSpecified = false; }

    /// <summary>
    /// Holds wire fields this contract does not declare, so data read with unknown field numbers
    /// can be written back out instead of being dropped; it stays null until something asks for it
    /// to be created.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Explicit IExtensible implementation that delegates to protobuf-net's helper. The helper
    /// creates the extension store lazily when createIfMissing is true; otherwise it may return
    /// null.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

/// <summary>
/// Contract for nine optional fields. Each follows the same pattern as QuestionInfo: a nullable
/// backing field, a Specified property and a ShouldSerialize method. An enum sits at field 9.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChainTaskInfo")]
  public class ChainTaskInfo : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The only 64-bit member in this contract; as a varint a long keeps its full range, so values
    /// above int.MaxValue round-trip without truncation.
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
      // As with the other Specified setters, true on an unset role ID stores 0L so field 1 becomes
      // present, and false removes it from output.
      set { if (value == (_nRoleID == null))_nRoleID = value ? this.nRoleID : (long?)null; }
    }
    private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }
    private void ResetnRoleID() { nRoleIDSpecified = false; }

    private int? _nLoop;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nLoop", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nLoop
    {
      get { return _nLoop ?? default(int); }
      set { _nLoop = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nLoopSpecified
    {
      get { return _nLoop != null; }
      set { if (value == (_nLoop == null))_nLoop = value ? this.nLoop : (int?)null; }
    }
    private bool ShouldSerializenLoop() { return nLoopSpecified; }
    private void ResetnLoop() { nLoopSpecified = false; }

    private int? _nTaskID;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"nTaskID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nTaskID
    {
      get { return _nTaskID ?? default(int); }
      set { _nTaskID = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nTaskIDSpecified
    {
      get { return _nTaskID != null; }
      set { if (value == (_nTaskID == null))_nTaskID = value ? this.nTaskID : (int?)null; }
    }
    private bool ShouldSerializenTaskID() { return nTaskIDSpecified; }
    private void ResetnTaskID() { nTaskIDSpecified = false; }

    private int? _nType;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"nType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nType
    {
      get { return _nType ?? default(int); }
      set { _nType = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nTypeSpecified
    {
      get { return _nType != null; }
      set { if (value == (_nType == null))_nType = value ? this.nType : (int?)null; }
    }
    private bool ShouldSerializenType() { return nTypeSpecified; }
    private void ResetnType() { nTypeSpecified = false; }

    private int? _nCurValue;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"nCurValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nCurValue
    {
      get { return _nCurValue ?? default(int); }
      set { _nCurValue = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nCurValueSpecified
    {
      get { return _nCurValue != null; }
      set { if (value == (_nCurValue == null))_nCurValue = value ? this.nCurValue : (int?)null; }
    }
    private bool ShouldSerializenCurValue() { return nCurValueSpecified; }
    private void ResetnCurValue() { nCurValueSpecified = false; }

    private int? _nSubType;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"nSubType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nSubType
    {
      get { return _nSubType ?? default(int); }
      set { _nSubType = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nSubTypeSpecified
    {
      get { return _nSubType != null; }
      set { if (value == (_nSubType == null))_nSubType = value ? this.nSubType : (int?)null; }
    }
    private bool ShouldSerializenSubType() { return nSubTypeSpecified; }
    private void ResetnSubType() { nSubTypeSpecified = false; }

    private int? _nMTD;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"nMTD", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nMTD
    {
      get { return _nMTD ?? default(int); }
      set { _nMTD = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nMTDSpecified
    {
      get { return _nMTD != null; }
      set { if (value == (_nMTD == null))_nMTD = value ? this.nMTD : (int?)null; }
    }
    private bool ShouldSerializenMTD() { return nMTDSpecified; }
    private void ResetnMTD() { nMTDSpecified = false; }

    private int? _nStdValue;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"nStdValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nStdValue
    {
      get { return _nStdValue ?? default(int); }
      set { _nStdValue = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nStdValueSpecified
    {
      get { return _nStdValue != null; }
      set { if (value == (_nStdValue == null))_nStdValue = value ? this.nStdValue : (int?)null; }
    }
    private bool ShouldSerializenStdValue() { return nStdValueSpecified; }
    private void ResetnStdValue() { nStdValueSpecified = false; }

    /// <summary>
    /// Nullable enum, written on the wire as its underlying integer value under the same
    /// TwosComplement varint rule as the int fields.
    /// </summary>
    private ChainTaskState? _State;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"State", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ChainTaskState State
    {
      // An unset State reads as enmChainTaskState_UnRecieve, so a message lacking field 9 and one
      // holding that member look the same through this getter; only StateSpecified tells them
      // apart.
      get { return _State ?? ChainTaskState.enmChainTaskState_UnRecieve; }
      set { _State = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool StateSpecified
    {
      get { return _State != null; }
      // Setting StateSpecified = true on an unset object stores enmChainTaskState_UnRecieve, the
      // getter's fallback, which is then written as field 9.
      set { if (value == (_State == null))_State = value ? this.State : (ChainTaskState?)null; }
    }
    private bool ShouldSerializeState() { return StateSpecified; }
    private void ResetState() { StateSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

/// <summary>
/// Pairs a nested RolePublicInfo message with a ulong at field 2. The nested member is a reference
/// type, so null alone marks it absent and it needs no Specified pair.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NearbyPeopleInfo")]
  public class NearbyPeopleInfo : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Null when field 1 is missing; the getter offers no fallback object, so readers must check
    /// for null before using it.
    /// </summary>
    private RolePublicInfo _stRolePublicInfo;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"stRolePublicInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RolePublicInfo stRolePublicInfo
    {
      get { return _stRolePublicInfo; }
      set { _stRolePublicInfo = value; }
    }
    /// <summary>
    /// Unsigned 64-bit varint. The whole range up to ulong.MaxValue round-trips, and an unset value
    /// reads as 0 through nDistance.
    /// </summary>
    private ulong? _nDistance;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nDistance", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong nDistance
    {
      get { return _nDistance ?? default(ulong); }
      set { _nDistance = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nDistanceSpecified
    {
      get { return _nDistance != null; }
      set { if (value == (_nDistance == null))_nDistance = value ? this.nDistance : (ulong?)null; }
    }
    private bool ShouldSerializenDistance() { return nDistanceSpecified; }
    private void ResetnDistance() { nDistanceSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

/// <summary>
/// Holds a repeated list of ItemBase messages plus two optional ints at fields 2 and 3, using the
/// same list and Specified patterns as the other contracts here.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SignData")]
  public class SignData : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Each ItemBase element is written as its own length-delimited entry for field 1. The list has
    /// no setter, so reading a message adds to this instance, and items from a merged message are
    /// appended.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ItemBase> _prizeList = new global::System.Collections.Generic.List<ItemBase>();
    [global::ProtoBuf.ProtoMember(1, Name=@"prizeList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ItemBase> prizeList
    {
      get { return _prizeList; }
    }

    private int? _state;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int state
    {
      // Unset state reads as 0, the same as an explicit 0; stateSpecified separates the two.
      get { return _state ?? default(int); }
      set { _state = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool stateSpecified
    {
      get { return _state != null; }
      set { if (value == (_state == null))_state = value ? this.state : (int?)null; }
    }
    private bool ShouldSerializestate() { return stateSpecified; }
    private void Resetstate() { stateSpecified = false; }

    private int? _multiple;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"multiple", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int multiple
    {
      get { return _multiple ?? default(int); }
      set { _multiple = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool multipleSpecified
    {
      get { return _multiple != null; }
      // Toggle example: with _multiple null, multipleSpecified = true stores 0, so the message now
      // carries field 3 with value 0; false removes it again.
      set { if (value == (_multiple == null))_multiple = value ? this.multiple : (int?)null; }
    }
    private bool ShouldSerializemultiple() { return multipleSpecified; }
    private void Resetmultiple() { multipleSpecified = false; }

    /// <summary>
    /// Store for undeclared wire fields of SignData, playing the same role as extensionObject in
    /// the other contracts.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

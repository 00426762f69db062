/*
 * A protobuf-net message contract for one task's progress record: thirteen optional fields on wire
 * tags 1 to 13, twelve ints and one TaskType enum. As in the other contracts, each field sits in a
 * nullable backing store. The property getter substitutes a default for null. The Specified
 * property, ShouldSerialize and Reset methods report or clear presence, so only fields that were
 * read or assigned are written back. Unknown tags are kept in the extension object for round
 * trips.
 */
namespace RALSAVO
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TaskInfo")]
  public class TaskInfo : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// A null field was absent on the wire or never assigned. Assigning any value, 0 included,
    /// marks it present and causes it to be serialized.
    /// </summary>
    private int? _taskID;
    private int? _taskGate;
    private int? _taskStar;
    private int? _state;
    private int? _frontCondState;
    private int? _BigCond1Value;
    private int? _BigCond1Cnt;
    private int? _BigCond2Value;
    private int? _BigCond2Cnt;
    /// <summary>
    /// Nullable enum, so "no task type sent" is kept apart from any declared TaskType value.
    /// </summary>
    private TaskType? _taskType;
    private int? _nTaskScore;
    private int? _nTodayCompletedCnt;
    private int? _nTodayResetCnt;
    /// <summary>
    /// Unknown wire fields are parked here and written out again on the next serialization. It
    /// stays null until GetExtensionObject creates it.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;

    public TaskInfo() {}
    
    /// <summary>
    /// The tag number, not the property name, identifies the field on the wire; renumbering breaks
    /// compatibility with existing data. TwosComplement is a plain varint, so negative values take
    /// ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"taskID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int taskID
    {
      // Yields 0 for an absent ID, so code that treats 0 as valid must consult taskIDSpecified.
      get { return _taskID ?? default(int); }
      set { _taskID = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool taskIDSpecified
    {
      get { return _taskID != null; }
      // Changes state only when presence actually flips. For example, with taskID holding 5,
      // setting false gives false == false, so the field is nulled and reads back as 0. Setting
      // true on an absent field stores 0 as an explicit value.
      set { if (value == (_taskID == null)) _taskID = value ? this.taskID : (int?)null; }
    }
    /// <summary>
    /// protobuf-net calls this by naming convention to skip writing an absent field; reflection
    /// allows it to be private.
    /// </summary>
    private bool ShouldSerializetaskID() { return taskIDSpecified; }
    /// <summary>
    /// Clears presence through the Specified setter, so the field reverts to null and drops out of
    /// the output.
    /// </summary>
    private void ResettaskID() { taskIDSpecified = false; }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"taskGate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int taskGate
    {
      get { return _taskGate ?? default(int); }
      set { _taskGate = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool taskGateSpecified
    {
      get { return _taskGate != null; }
      set { if (value == (_taskGate == null)) _taskGate = value ? this.taskGate : (int?)null; }
    }
    private bool ShouldSerializetaskGate() { return taskGateSpecified; }
    private void ResettaskGate() { taskGateSpecified = false; }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"taskStar", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int taskStar
    {
      get { return _taskStar ?? default(int); }
      set { _taskStar = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool taskStarSpecified
    {
      get { return _taskStar != null; }
      set { if (value == (_taskStar == null)) _taskStar = value ? this.taskStar : (int?)null; }
    }
    private bool ShouldSerializetaskStar() { return taskStarSpecified; }
    private void ResettaskStar() { taskStarSpecified = false; }

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int state
    {
      get { return _state ?? default(int); }
      set { _state = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool stateSpecified
    {
      get { return _state != null; }
      set { if (value == (_state == null)) _state = value ? this.state : (int?)null; }
    }
    private bool ShouldSerializestate() { return stateSpecified; }
    private void Resetstate() { stateSpecified = false; }

    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"frontCondState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int frontCondState
    {
      get { return _frontCondState ?? default(int); }
      set { _frontCondState = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool frontCondStateSpecified
    {
      get { return _frontCondState != null; }
      set { if (value == (_frontCondState == null)) _frontCondState = value ? this.frontCondState : (int?)null; }
    }
    private bool ShouldSerializefrontCondState() { return frontCondStateSpecified; }
    private void ResetfrontCondState() { frontCondStateSpecified = false; }

    /// <summary>
    /// The same presence pattern applies here; a 0 read from the wire still counts as specified and
    /// is kept distinct from an absent value.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"BigCond1Value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int BigCond1Value
    {
      get { return _BigCond1Value ?? default(int); }
      set { _BigCond1Value = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool BigCond1ValueSpecified
    {
      get { return _BigCond1Value != null; }
      set { if (value == (_BigCond1Value == null)) _BigCond1Value = value ? this.BigCond1Value : (int?)null; }
    }
    private bool ShouldSerializeBigCond1Value() { return BigCond1ValueSpecified; }
    private void ResetBigCond1Value() { BigCond1ValueSpecified = false; }

    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"BigCond1Cnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int BigCond1Cnt
    {
      get { return _BigCond1Cnt ?? default(int); }
      set { _BigCond1Cnt = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool BigCond1CntSpecified
    {
      get { return _BigCond1Cnt != null; }
      set { if (value == (_BigCond1Cnt == null)) _BigCond1Cnt = value ? this.BigCond1Cnt : (int?)null; }
    }
    private bool ShouldSerializeBigCond1Cnt() { return BigCond1CntSpecified; }
    private void ResetBigCond1Cnt() { BigCond1CntSpecified = false; }

    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"BigCond2Value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int BigCond2Value
    {
      get { return _BigCond2Value ?? default(int); }
      set { _BigCond2Value = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool BigCond2ValueSpecified
    {
      get { return _BigCond2Value != null; }
      set { if (value == (_BigCond2Value == null)) _BigCond2Value = value ? this.BigCond2Value : (int?)null; }
    }
    private bool ShouldSerializeBigCond2Value() { return BigCond2ValueSpecified; }
    private void ResetBigCond2Value() { BigCond2ValueSpecified = false; }

    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"BigCond2Cnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int BigCond2Cnt
    {
      get { return _BigCond2Cnt ?? default(int); }
      set { _BigCond2Cnt = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool BigCond2CntSpecified
    {
      get { return _BigCond2Cnt != null; }
      set { if (value == (_BigCond2Cnt == null)) _BigCond2Cnt = value ? this.BigCond2Cnt : (int?)null; }
    }
    private bool ShouldSerializeBigCond2Cnt() { return BigCond2CntSpecified; }
    private void ResetBigCond2Cnt() { BigCond2CntSpecified = false; }

    /// <summary>
    /// The enum is written as its underlying integer in varint form. An integer with no matching
    /// TaskType member can still come through and be stored.
    /// </summary>
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"taskType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public TaskType taskType
    {
      // Absence maps to enmTaskType_None rather than default(TaskType). Reading an unset field
      // therefore reports that member even if it is not the enum's zero value.
      get { return _taskType ?? TaskType.enmTaskType_None; }
      set { _taskType = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool taskTypeSpecified
    {
      get { return _taskType != null; }
      // On an unset field, setting true goes through the getter and stores enmTaskType_None as an
      // explicit value that will be serialized. Setting false on a present value nulls it.
      set { if (value == (_taskType == null)) _taskType = value ? this.taskType : (TaskType?)null; }
    }
    private bool ShouldSerializetaskType() { return taskTypeSpecified; }
    private void ResettaskType() { taskTypeSpecified = false; }

    /// <summary>
    /// Tags 11 to 13 follow the same optional, varint-encoded pattern as the earlier int fields.
    /// </summary>
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"nTaskScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nTaskScore
    {
      get { return _nTaskScore ?? default(int); }
      set { _nTaskScore = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nTaskScoreSpecified
    {
      get { return _nTaskScore != null; }
      set { if (value == (_nTaskScore == null)) _nTaskScore = value ? this.nTaskScore : (int?)null; }
    }
    private bool ShouldSerializenTaskScore() { return nTaskScoreSpecified; }
    private void ResetnTaskScore() { nTaskScoreSpecified = false; }

    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"nTodayCompletedCnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nTodayCompletedCnt
    {
      get { return _nTodayCompletedCnt ?? default(int); }
      set { _nTodayCompletedCnt = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nTodayCompletedCntSpecified
    {
      get { return _nTodayCompletedCnt != null; }
      set { if (value == (_nTodayCompletedCnt == null)) _nTodayCompletedCnt = value ? this.nTodayCompletedCnt : (int?)null; }
    }
    private bool ShouldSerializenTodayCompletedCnt() { return nTodayCompletedCntSpecified; }
    private void ResetnTodayCompletedCnt() { nTodayCompletedCntSpecified = false; }

    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"nTodayResetCnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nTodayResetCnt
    {
      // Returns 0 when the count was never sent, so a count that is truly zero and an absent count
      // read the same unless nTodayResetCntSpecified is checked.
      get { return _nTodayResetCnt ?? default(int); }
      set { _nTodayResetCnt = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nTodayResetCntSpecified
    {
      get { return _nTodayResetCnt != null; }
      set { if (value == (_nTodayResetCnt == null)) _nTodayResetCnt = value ? this.nTodayResetCnt : (int?)null; }
    }
    private bool ShouldSerializenTodayResetCnt() { return nTodayResetCntSpecified; }
    private void ResetnTodayResetCnt() { nTodayResetCntSpecified = false; }

    /// <summary>
    /// The explicit interface implementation keeps the hook off the public surface. The library
    /// helper fills extensionObject through the ref on first request when createIfMissing is true.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}

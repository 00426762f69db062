/*
 * Response to a sweep. It holds an error code, the task, gate and count as optional ints, and a
 * list of ItemBase prizes. The scalars use nullable fields with Specified flags, while the prize
 * list is always present and may be empty. Tags run from 1 to 5 but do not follow declaration
 * order: the list is tag 4 and the count is tag 5. Only the ProtoMember numbers decide the wire
 * layout.
 */
using System;
using System.Collections.Generic;
namespace RALSAVO
{
  [global::ProtoBuf.ProtoContract(Name="TSKSweepTaskResp")]
  [global::System.Serializable]
  public class TSKSweepTaskResp : global::ProtoBuf.IExtensible, global::ProtoBuf.IResp
  {
    /// <summary>
    /// Never reassigned and never null. Prizes are added to this instance, and deserialization
    /// appends each ItemBase read at tag 4.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ItemBase> _arrPrizeList = new global::System.Collections.Generic.List<ItemBase>();
    private global::System.Nullable<int> _nErrorCode;
    private global::System.Nullable<int> _nTaskID;
    private global::System.Nullable<int> _nTaskGate;
    private global::System.Nullable<int> _nTimes;
    private global::ProtoBuf.IExtension extensionObject;
    public TSKSweepTaskResp()
    {
    }
    
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
    	return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// The error code is ZigZag while the other ints are plain varints; for example, -2 encodes as
    /// 3, in one byte.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="nErrorCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int nErrorCode
    {
      get { return _nErrorCode ?? default(int); }
      set { _nErrorCode = value; }
    }
    
    [global::System.ComponentModel.Browsable(false)]
    [global::System.Xml.Serialization.XmlIgnore]
    public bool nErrorCodeSpecified
    {
      get { return _nErrorCode != null; }
      set
      {
        bool val = value;
        if (val == (_nErrorCode == null))
          _nErrorCode = value ? this.nErrorCode : (global::System.Nullable<int> )null;
      }
    }
    
    private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
    private void ResetnErrorCode() { nErrorCodeSpecified = false; }
    
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="nTaskID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nTaskID
    {
      // An unset task ID reads as 0; nTaskIDSpecified tells whether one was actually sent.
      get { return _nTaskID ?? default(int); }
      set { _nTaskID = value; }
    }
    
    [global::System.ComponentModel.Browsable(false)]
    [global::System.Xml.Serialization.XmlIgnore]
    public bool nTaskIDSpecified
    {
      get { return _nTaskID != null; }
      set
      {
        bool val = value;
        if (val == (_nTaskID == null))
          _nTaskID = value ? this.nTaskID : (global::System.Nullable<int> )null;
      }
    }
    
    private bool ShouldSerializenTaskID() { return nTaskIDSpecified; }
    private void ResetnTaskID() { nTaskIDSpecified = false; }
    
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="nTaskGate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nTaskGate
    {
      get { return _nTaskGate ?? default(int); }
      set { _nTaskGate = value; }
    }
    
    [global::System.ComponentModel.Browsable(false)]
    [global::System.Xml.Serialization.XmlIgnore]
    public bool nTaskGateSpecified
    {
      get { return _nTaskGate != null; }
      set
      {
        bool val = value;
        // Flips presence only when the requested state differs; true on an absent gate stores 0
        // and makes it present.
        if (val == (_nTaskGate == null))
          _nTaskGate = value ? this.nTaskGate : (global::System.Nullable<int> )null;
      }
    }
    
    private bool ShouldSerializenTaskGate() { return nTaskGateSpecified; }
    private void ResetnTaskGate() { nTaskGateSpecified = false; }
    
    /// <summary>
    /// Each ItemBase is written as its own nested message; with no prizes, nothing appears at tag
    /// 4.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, Name="arrPrizeList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<ItemBase> arrPrizeList
    {
    	get { return _arrPrizeList; }
    }

    /// <summary>
    /// Protobuf readers match fields by tag number, so tag 5 may appear anywhere in the stream and
    /// still land here.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="nTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nTimes
    {
      get { return _nTimes ?? default(int); }
      set { _nTimes = value; }
    }
    
    [global::System.ComponentModel.Browsable(false)]
    [global::System.Xml.Serialization.XmlIgnore]
    public bool nTimesSpecified
    {
      get { return _nTimes != null; }
      set
      {
        bool val = value;
        if (val == (_nTimes == null))
          _nTimes = value ? this.nTimes : (global::System.Nullable<int> )null;
      }
    }
    
    /// <summary>
    /// Returns nTimesSpecified, so a count left unset is omitted while an explicit 0 is written.
    /// </summary>
    private bool ShouldSerializenTimes() { return nTimesSpecified; }
    private void ResetnTimes() { nTimesSpecified = false; }

  }
}

/*
 * Request naming a task, a gate and a repeat count, as optional ints at tags 1, 2 and 3. Each has
 * its own nullable field and Specified flag, so any subset can be sent. For example, a request
 * with only nTaskID set writes just tag 1. The receiver then reads nTaskGate and nTimes as 0, with
 * their Specified flags false.
 */
using System;
namespace RALSAVO
{
  [global::ProtoBuf.ProtoContract(Name="TSKSweepTaskReq")]
  [global::System.Serializable]
  public class TSKSweepTaskReq : global::ProtoBuf.IExtensible, global::ProtoBuf.IReq
  {
    private global::System.Nullable<int> _nTaskID;
    private global::System.Nullable<int> _nTaskGate;
    private global::System.Nullable<int> _nTimes;
    private global::ProtoBuf.IExtension extensionObject;
    public TSKSweepTaskReq()
    {
    }
    
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
    	return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="nTaskID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nTaskID
    {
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
    
    /// <summary>
    /// Written as a plain varint; a negative gate still encodes, but takes ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="nTaskGate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
        if (val == (_nTaskGate == null))
          _nTaskGate = value ? this.nTaskGate : (global::System.Nullable<int> )null;
      }
    }
    
    private bool ShouldSerializenTaskGate() { return nTaskGateSpecified; }
    private void ResetnTaskGate() { nTaskGateSpecified = false; }
    
    /// <summary>
    /// Tag 3 here, while the count in TSKSweepTaskResp uses tag 5. Tags are per message and cannot
    /// be carried from one message to the other.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="nTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
        // Setting nTimesSpecified true on an unset field stores 0 and makes it present; setting it
        // false on a set field drops the count.
        if (val == (_nTimes == null))
          _nTimes = value ? this.nTimes : (global::System.Nullable<int> )null;
      }
    }
    
    /// <summary>
    /// Skipping absent fields keeps unsent values distinct from an explicit 0 on the receiving
    /// side.
    /// </summary>
    private bool ShouldSerializenTimes() { return nTimesSpecified; }
    private void ResetnTimes() { nTimesSpecified = false; }

  }
}

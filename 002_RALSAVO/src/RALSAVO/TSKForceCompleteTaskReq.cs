/*
 * Request message carrying a role ID and a task ID, written by protobuf-net as tags 1 and 2. Each
 * value sits in a nullable backing field so that "never set" stays distinct from "set to 0". The
 * public property hides that difference by returning 0. The Specified property exposes it, and
 * ShouldSerialize and Reset let the serializer skip or clear absent fields.
 */
using System;
namespace RALSAVO
{
  [global::ProtoBuf.ProtoContract(Name="TSKForceCompleteTaskReq")]
  [global::System.Serializable]
  public class TSKForceCompleteTaskReq : global::ProtoBuf.IExtensible, global::ProtoBuf.IReq
  {
    private global::System.Nullable<long> _nRoleID;
    private global::System.Nullable<int> _nTaskID;
    /// <summary>
    /// Holds fields read from the wire that this contract does not define, so they survive a
    /// read-then-write round trip.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    public TSKForceCompleteTaskReq()
    {
    }
    
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
    	return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="nRoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long nRoleID
    {
      get { return _nRoleID ?? default(long); }
      set { _nRoleID = value; }
    }
    
    [global::System.ComponentModel.Browsable(false)]
    [global::System.Xml.Serialization.XmlIgnore]
    public bool nRoleIDSpecified
    {
      get { return _nRoleID != null; }
      set
      {
        bool val = value;
        // Changes state only when asked to flip it. True on an absent field stores the getter's
        // current value, 0, and makes the field present. False on a present field clears it. Any
        // other call does nothing.
        if (val == (_nRoleID == null))
          _nRoleID = value ? this.nRoleID : (global::System.Nullable<long>) null;
      }
    }
    
    /// <summary>
    /// protobuf-net finds this method by its name; returning false leaves tag 1 off the wire.
    /// </summary>
    private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }
    private void ResetnRoleID() { nRoleIDSpecified = false; }
    
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="nTaskID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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

  }
}

/*
 * Request naming a task ID and a list of role IDs. The list is a repeated field at tag 1, and the
 * task ID is an optional scalar at tag 2.
 */
using System;
using System.Collections.Generic;
namespace RALSAVO
{
  [global::ProtoBuf.ProtoContract(Name="TSKGetTaskRecordReq")]
  [global::System.Serializable]
  public class TSKGetTaskRecordReq : global::ProtoBuf.IExtensible, global::ProtoBuf.IReq
  {
    /// <summary>
    /// Created once and never replaced, so arrRoleID is never null. Callers add IDs to it, and
    /// deserialization appends to it rather than swapping in a new list.
    /// </summary>
    private readonly global::System.Collections.Generic.List<long> _arrRoleID = new global::System.Collections.Generic.List<long>();
    private global::System.Nullable<int> _nTaskID;
    private global::ProtoBuf.IExtension extensionObject;
    public TSKGetTaskRecordReq()
    {
    }
    
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
    	return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// There is no IsRequired or Specified pair here: presence is given by the list count, and an
    /// empty list writes nothing at tag 1.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name="arrRoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public List<long> arrRoleID
    {
    	get { return _arrRoleID; }
    }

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
    
    /// <summary>
    /// Returns false while nTaskID was never set, so tag 2 is then omitted.
    /// </summary>
    private bool ShouldSerializenTaskID() { return nTaskIDSpecified; }
    private void ResetnTaskID() { nTaskIDSpecified = false; }

  }
}

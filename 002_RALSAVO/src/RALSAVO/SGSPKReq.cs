/*
 * Request carrying one optional long, oppoID, as field 1. Left unassigned, it is not written and
 * reads as 0.
 */
namespace RALSAVO
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SGSPKReq")]
  public class SGSPKReq : global::ProtoBuf.IExtensible, global::ProtoBuf.IReq
  {
    public SGSPKReq() {}
    
    private long? _oppoID;
    /// <summary>
    /// TwosComplement sends the long as a plain varint, so a negative id would take ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"oppoID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long oppoID
    {
      get { return _oppoID ?? default(long); }
      set { _oppoID = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool oppoIDSpecified
    {
      get { return _oppoID != null; }
      // Only a change of state acts: true stores 0 into an unset id, and false clears a set one.
      set { if (value == (_oppoID == null)) _oppoID = value ? this.oppoID : (long?)null; }
    }
    private bool ShouldSerializeoppoID() { return oppoIDSpecified; }
    private void ResetoppoID() { oppoIDSpecified = false; }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}

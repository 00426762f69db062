/*
 * Request carrying one optional 64-bit roleID as field 1, nullable-backed so an unassigned id is
 * left off the wire and reads back as 0.
 */
namespace RALSAVO
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SGSGetOpponentsReq")]
  public class SGSGetOpponentsReq : global::ProtoBuf.IExtensible, global::ProtoBuf.IReq
  {
    public SGSGetOpponentsReq() {}
    
    private long? _roleID;
    /// <summary>
    /// TwosComplement writes a long as a plain varint: ids below 128 take one byte, and negatives
    /// take ten.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"roleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long roleID
    {
      get { return _roleID ?? default(long); }
      set { _roleID = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool roleIDSpecified
    {
      get { return _roleID != null; }
      // True on an unset id stores 0, and false on a set id clears it. Any other call changes
      // nothing.
      set { if (value == (_roleID == null)) _roleID = value ? this.roleID : (long?)null; }
    }
    private bool ShouldSerializeroleID() { return roleIDSpecified; }
    private void ResetroleID() { roleIDSpecified = false; }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}

/*
 * Describes a request carrying one optional role ID for protobuf-net.
 */
namespace RALSAVO {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ACSGetSignInfoReq")]
  public class ACSGetSignInfoReq : global::ProtoBuf.IExtensible, global::ProtoBuf.IReq {
    private long? _roleID;
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"roleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long roleID {
      get { return _roleID ?? default(long); }
      set { _roleID = value; }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool roleIDSpecified {
      get { return _roleID != null; }
      // Acts only when the requested state differs from the current one: true on an unset ID
      // stores 0, and false on a set ID clears it.
      set { if (value == (_roleID == null)) _roleID = value ? this.roleID : (long?)null; }
    }
    /// <summary>
    /// The serializer calls this to decide whether to write field 1, so an ID that was never set or
    /// marked specified is left out.
    /// </summary>
    private bool ShouldSerializeroleID() { return roleIDSpecified; }
    private void ResetroleID() { roleIDSpecified = false; }
  }
}

/*
 * Describes a request carrying one optional role ID for protobuf-net, stored nullable so that
 * ShouldSerializenRoleID can skip it until it is set.
 */
namespace RALSAVO {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ACSGetActivityInfoReq")]
  public class ACSGetActivityInfoReq : global::ProtoBuf.IExtensible, global::ProtoBuf.IReq {
    private long? _nRoleID;
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nRoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long nRoleID {
      // Reads as 0 when unset; check nRoleIDSpecified to tell that apart from a role ID explicitly
      // set to 0.
      get { return _nRoleID ?? default(long); }
      set { _nRoleID = value; }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nRoleIDSpecified {
      get { return _nRoleID != null; }
      set { if (value == (_nRoleID == null)) _nRoleID = value ? this.nRoleID : (long?)null; }
    }
    private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }
    /// <summary>
    /// Clears the ID back to unset, so it is no longer written.
    /// </summary>
    private void ResetnRoleID() { nRoleIDSpecified = false; }
  }
}

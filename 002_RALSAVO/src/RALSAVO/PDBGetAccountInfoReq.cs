/*
 * A field-less protobuf-net request: serializing it writes no bytes of payload, so the receiver
 * learns what is asked from the message type alone.
 */
namespace RALSAVO
{
  /// <summary>
  /// Request registered in MsgRegist; its callers set no fields.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PDBGetAccountInfoReq")]
  public class PDBGetAccountInfoReq : global::ProtoBuf.IExtensible, global::ProtoBuf.IReq
  {
    public PDBGetAccountInfoReq() {}

    /// <summary>
    /// Stays null until protobuf-net requests it with createIfMissing true, for example to keep
    /// unknown fields.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

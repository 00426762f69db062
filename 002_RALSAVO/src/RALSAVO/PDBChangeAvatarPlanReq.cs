/*
 * Declares a protobuf-net request contract with no members, so an instance serializes to an empty
 * body and carries its meaning only through its type.
 */
namespace RALSAVO
{
  /// <summary>
  /// Request registered in MsgRegist; its callers set no fields.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PDBChangeAvatarPlanReq")]
  public class PDBChangeAvatarPlanReq : global::ProtoBuf.IExtensible, global::ProtoBuf.IReq
  {
    public PDBChangeAvatarPlanReq() {}

    /// <summary>
    /// Starts null and is filled only when protobuf-net asks with createIfMissing true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

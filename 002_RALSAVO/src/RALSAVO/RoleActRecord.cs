/*
 * Declares a protobuf-net message with no fields of its own; whatever it receives is kept only in
 * the extension object and written back unchanged.
 */
namespace RALSAVO
{
  /// <summary>
  /// A role's activity record.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RoleActRecord")]
  public class RoleActRecord : global::ProtoBuf.IExtensible
  {
    public RoleActRecord() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

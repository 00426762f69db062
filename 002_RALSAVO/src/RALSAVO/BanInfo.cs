/*
 * Declares no fields of its own, so every field read for this message lands in extensionObject and
 * is kept for writing back out.
 */
namespace RALSAVO
{
  /// <summary>
  /// A ban on a role.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BanInfo")]
  public class BanInfo : global::ProtoBuf.IExtensible
  {
    public BanInfo() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

/*
 * A field-less protobuf-net request contract, so serializing it writes only whatever extension
 * data it carries.
 */
namespace RALSAVO
{
  /// <summary>
  /// Request registered in MsgRegist; its callers set no fields.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GASAnalyticCompleteReq")]
  public class GASAnalyticCompleteReq : global::ProtoBuf.IExtensible, global::ProtoBuf.IReq
  {
    public GASAnalyticCompleteReq() {}

    /// <summary>
    /// Starts null; any unknown fields read during deserialization are kept here.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

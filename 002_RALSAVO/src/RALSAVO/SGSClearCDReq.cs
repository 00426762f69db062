/*
 * Request with no fields of its own, serialized as an empty body apart from any unknown fields
 * kept in extensionObject from a prior read.
 */
namespace RALSAVO
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SGSClearCDReq")]
  public class SGSClearCDReq : global::ProtoBuf.IExtensible, global::ProtoBuf.IReq
  {
    public SGSClearCDReq() {}
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}

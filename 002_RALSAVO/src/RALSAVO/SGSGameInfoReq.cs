/*
 * Request with no fields of its own, sent as an empty message body; only extensionObject can carry
 * unknown fields through a round trip.
 */
namespace RALSAVO
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SGSGameInfoReq")]
  public class SGSGameInfoReq : global::ProtoBuf.IExtensible, global::ProtoBuf.IReq
  {
    public SGSGameInfoReq() {}
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}

/*
 * Request with no fields. Its body is empty except for any unknown fields held in extensionObject,
 * which are written back if the instance was itself read from a message.
 */
namespace RALSAVO
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SGSGetPKRecordReq")]
  public class SGSGetPKRecordReq : global::ProtoBuf.IExtensible, global::ProtoBuf.IReq
  {
    public SGSGetPKRecordReq() {}
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}

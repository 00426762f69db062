namespace RALSAVO
{
  /// <summary>
  /// The authentication server's push-auth-info request; the client sends it to no server (nothing calls MsgRegist_authserver.init), so it carries no fields.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AUSPushAuthInfoReq")]
  public class AUSPushAuthInfoReq : global::ProtoBuf.IExtensible, global::ProtoBuf.IReq
  {
    public AUSPushAuthInfoReq() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

namespace RALSAVO
{
  /// <summary>
  /// The authentication server's login-session request; the client sends it to no server (nothing calls MsgRegist_authserver.init), so it carries no fields.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AUSGenerateLoginSessionReq")]
  public class AUSGenerateLoginSessionReq : global::ProtoBuf.IExtensible, global::ProtoBuf.IReq
  {
    public AUSGenerateLoginSessionReq() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

namespace RALSAVO
{
  /// <summary>
  /// The admin server's server-control request; the client sends it to no server (nothing calls MsgRegist_gmserver.init), so it carries no fields.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GMSServerControlReq")]
  public class GMSServerControlReq : global::ProtoBuf.IExtensible, global::ProtoBuf.IReq
  {
    public GMSServerControlReq() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

namespace RALSAVO
{
  /// <summary>
  /// Request registered in MsgRegist; its callers set no fields.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CDSGetRoleDataReq")]
  public class CDSGetRoleDataReq : global::ProtoBuf.IExtensible, global::ProtoBuf.IReq
  {
    public CDSGetRoleDataReq() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

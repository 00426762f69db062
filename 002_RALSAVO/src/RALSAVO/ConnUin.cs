namespace RALSAVO
{
  /// <summary>
  /// The connection a role came in on, as the server logs it.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ConnUin")]
  public class ConnUin : global::ProtoBuf.IExtensible
  {
    public ConnUin() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

namespace RALSAVO
{
  /// <summary>
  /// Push registered in MsgRegist; no caller reads a field.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CHSBroadCastChatNoti")]
  public class CHSBroadCastChatNoti : global::ProtoBuf.IExtensible, global::ProtoBuf.INoti
  {
    public CHSBroadCastChatNoti() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

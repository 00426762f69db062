/*
 * A reply to a stored-messages fetch, holding an error code, one ChatMsgInfo per other role, and a
 * ways int.
 */
namespace RALSAVO
{
  /// <summary>
  /// Stored chat lines, grouped by the other role.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CHSGetMsgResp")]
  public class CHSGetMsgResp : global::ProtoBuf.IExtensible, global::ProtoBuf.IResp
  {
    public CHSGetMsgResp() {}

    private int _nErrorCode = default(int);
    /// <summary>
    /// ZigZag keeps negative codes short on the wire: -1 becomes 1 and fits in one byte, where
    /// TwosComplement would take ten. Both ends must use the same format for tag 1.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nErrorCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int nErrorCode
    {
      get { return _nErrorCode; }
      set { _nErrorCode = value; }
    }

    /// <summary>
    /// Read-only and created up front, so it is never null. On reading, protobuf-net adds the
    /// decoded entries to this same list, and an empty list writes nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ChatMsgInfo> _chatMsgInfoList = new global::System.Collections.Generic.List<ChatMsgInfo>();
    [global::ProtoBuf.ProtoMember(2, Name=@"chatMsgInfoList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ChatMsgInfo> chatMsgInfoList
    {
      get { return _chatMsgInfoList; }
    }

    private int _ways = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"ways", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int ways
    {
      get { return _ways; }
      set { _ways = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

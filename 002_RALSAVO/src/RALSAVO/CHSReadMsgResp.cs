/*
 * A reply holding an error code and the chat id it refers to.
 */
namespace RALSAVO
{
  /// <summary>
  /// Reply to CHSReadMsgReq.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CHSReadMsgResp")]
  public class CHSReadMsgResp : global::ProtoBuf.IExtensible, global::ProtoBuf.IResp
  {
    public CHSReadMsgResp() {}

    private int _nErrorCode = default(int);
    /// <summary>
    /// This field is ZigZag but chatID is TwosComplement. Each tag keeps its own format, and
    /// changing either one breaks the reading of data written with the old one.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nErrorCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int nErrorCode
    {
      get { return _nErrorCode; }
      set { _nErrorCode = value; }
    }

    /// <summary>
    /// chatID is a long, so ids beyond the int range survive; 0 is not written and reads back as 0.
    /// </summary>
    private long _chatID = default(long);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"chatID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long chatID
    {
      get { return _chatID; }
      set { _chatID = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

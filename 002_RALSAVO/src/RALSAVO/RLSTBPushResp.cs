/*
 * Returns a protobuf-net reply holding two ints, an error code and a separate ret value; each is
 * skipped on the wire when it is 0 because of its DefaultValue.
 */
namespace RALSAVO
{
  /// <summary>
  /// Reply to RLSTBPushReq; ret below 0 is a refusal.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RLSTBPushResp")]
  public class RLSTBPushResp : global::ProtoBuf.IExtensible, global::ProtoBuf.IResp
  {
    public RLSTBPushResp() {}

    private int _nErrorCode = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nErrorCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int nErrorCode
    {
      get { return _nErrorCode; }
      set { _nErrorCode = value; }
    }

    private int _ret = default(int);
    /// <summary>
    /// Unlike nErrorCode, ret uses TwosComplement, so a ret of -1 is written as a ten-byte varint
    /// while an nErrorCode of -1 takes one byte.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"ret", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int ret
    {
      get { return _ret; }
      set { _ret = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

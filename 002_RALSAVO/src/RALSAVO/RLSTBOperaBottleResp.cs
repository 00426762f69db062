/*
 * Returns the outcome of a bottle operation as a protobuf-net message, with an error code in field
 * 1 and a bottle id in field 2; each is skipped when it is 0.
 */
namespace RALSAVO
{
  /// <summary>
  /// Reply to RLSTBOperaBottleReq.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RLSTBOperaBottleResp")]
  public class RLSTBOperaBottleResp : global::ProtoBuf.IExtensible, global::ProtoBuf.IResp
  {
    public RLSTBOperaBottleResp() {}

    private int _nErrorCode = default(int);
    /// <summary>
    /// ZigZag maps -1 to 1, 1 to 2 and -2 to 3, so a small negative code stays one byte long.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nErrorCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int nErrorCode
    {
      get { return _nErrorCode; }
      set { _nErrorCode = value; }
    }

    private long _bottleId = default(long);
    /// <summary>
    /// TwosComplement writes the long as a plain varint: ids from 1 to 127 take one byte, and a
    /// negative id takes ten.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"bottleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long bottleId
    {
      get { return _bottleId; }
      set { _bottleId = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

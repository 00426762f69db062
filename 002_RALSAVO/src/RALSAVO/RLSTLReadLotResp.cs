/*
 * Returns an error code and one TLInfo as a protobuf-net message; the info arrives as a nested
 * message in field 2.
 */
namespace RALSAVO
{
  /// <summary>
  /// The lot read. nErrorCode negative is a failure.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RLSTLReadLotResp")]
  public class RLSTLReadLotResp : global::ProtoBuf.IExtensible, global::ProtoBuf.IResp
  {
    public RLSTLReadLotResp() {}

    /// <summary>
    /// ZigZag keeps a code of -1 to one byte, written as 1.
    /// </summary>
    private int _nErrorCode = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nErrorCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int nErrorCode
    {
      get { return _nErrorCode; }
      set { _nErrorCode = value; }
    }

    /// <summary>
    /// Stays null when field 2 is absent, so code reading a reply must handle a null info whatever
    /// the error code is.
    /// </summary>
    private TLInfo _info = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public TLInfo info
    {
      get { return _info; }
      set { _info = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

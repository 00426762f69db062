/*
 * Same layout as the login-session reply: nErrorCode at tag 1 in ZigZag form, which stays 0 when
 * the server omits it.
 */
namespace RALSAVO
{
  /// <summary>
  /// Reply carrying only its error code (negative is a failure).
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AUSGetAuthInfoResp")]
  public class AUSGetAuthInfoResp : global::ProtoBuf.IExtensible, global::ProtoBuf.IResp
  {
    public AUSGetAuthInfoResp() {}

    private int _nErrorCode = default(int);
    /// <summary>
    /// ZigZag must match the server's field. -1 goes on the wire as 1, and a plain varint read
    /// would return 1 instead of -1.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nErrorCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int nErrorCode
    {
      get { return _nErrorCode; }
      set { _nErrorCode = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

/*
 * Sends one TLInfo as a protobuf-net request, written as a nested message in field 1.
 */
namespace RALSAVO
{
  /// <summary>
  /// Sends a lot.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RLSTLSendLotReq")]
  public class RLSTLSendLotReq : global::ProtoBuf.IExtensible, global::ProtoBuf.IReq
  {
    public RLSTLSendLotReq() {}

    /// <summary>
    /// A null info writes no field 1, and the request then goes out empty.
    /// </summary>
    private TLInfo _info = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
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

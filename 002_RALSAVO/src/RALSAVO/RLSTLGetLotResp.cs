/*
 * Carries lot entries back as a protobuf-net message, with an error code in field 1 and a repeated
 * TLInfo list in field 2, each entry encoded as its own nested message.
 */
namespace RALSAVO
{
  /// <summary>
  /// The lots dealt to the role (others' lots to read). nErrorCode negative is a failure.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RLSTLGetLotResp")]
  public class RLSTLGetLotResp : global::ProtoBuf.IExtensible, global::ProtoBuf.IResp
  {
    public RLSTLGetLotResp() {}

    private int _nErrorCode = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nErrorCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int nErrorCode
    {
      get { return _nErrorCode; }
      set { _nErrorCode = value; }
    }

    /// <summary>
    /// Readonly with no setter, so the serializer appends decoded entries into this same list and
    /// callers fill it with Add; with no entries nothing is written and the list reads back empty,
    /// not null.
    /// </summary>
    private readonly global::System.Collections.Generic.List<TLInfo> _infos = new global::System.Collections.Generic.List<TLInfo>();
    [global::ProtoBuf.ProtoMember(2, Name=@"infos", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<TLInfo> infos
    {
      get { return _infos; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

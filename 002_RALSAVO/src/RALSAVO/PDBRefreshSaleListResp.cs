/*
 * Reply with the same five fields, numbers and encodings as PDBGetSaleListResp: an error code, a
 * repeated GoodsPriceInfo list and three integer refresh fields. Because the layouts match, bytes
 * encoded as one type decode as the other, and only the message name differs. Non-list fields at
 * zero are left off the wire and read back as zero.
 */
namespace RALSAVO
{
  /// <summary>
  /// The refreshed sale list.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PDBRefreshSaleListResp")]
  public class PDBRefreshSaleListResp : global::ProtoBuf.IExtensible, global::ProtoBuf.IResp
  {
    public PDBRefreshSaleListResp() {}

    /// <summary>
    /// Zig-zag keeps small negative error codes to one or two bytes, where two's complement would
    /// need ten.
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
    /// There is no setter, so the reference is fixed at construction and protobuf-net adds decoded
    /// goods into it. When no goods arrive, the list is empty, never null.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GoodsPriceInfo> _goodsList = new global::System.Collections.Generic.List<GoodsPriceInfo>();
    [global::ProtoBuf.ProtoMember(2, Name=@"goodsList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GoodsPriceInfo> goodsList
    {
      get { return _goodsList; }
    }

    private int _nRefreshTimes = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"nRefreshTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int nRefreshTimes
    {
      get { return _nRefreshTimes; }
      set { _nRefreshTimes = value; }
    }

    private int _nRefreshCost = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"nRefreshCost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int nRefreshCost
    {
      get { return _nRefreshCost; }
      set { _nRefreshCost = value; }
    }

    /// <summary>
    /// nMaxTimes is stored as sent, and nothing here caps nRefreshTimes at this value.
    /// </summary>
    private int _nMaxTimes = default(int);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"nMaxTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int nMaxTimes
    {
      get { return _nMaxTimes; }
      set { _nMaxTimes = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

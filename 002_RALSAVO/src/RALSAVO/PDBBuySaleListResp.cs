/*
 * Carries a zig-zag encoded error code and a repeated GoodsPriceInfo list, with each element
 * written as a nested message under field 2. An empty list writes nothing, so the reader gets an
 * empty list rather than null.
 */
namespace RALSAVO
{
  /// <summary>
  /// Sale list after a purchase.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PDBBuySaleListResp")]
  public class PDBBuySaleListResp : global::ProtoBuf.IExtensible, global::ProtoBuf.IResp
  {
    public PDBBuySaleListResp() {}

    private int _nErrorCode = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nErrorCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int nErrorCode
    {
      get { return _nErrorCode; }
      set { _nErrorCode = value; }
    }

    /// <summary>
    /// The reference is fixed when the object is created and decoded entries are appended to it, so
    /// a reply is never left with a null list.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GoodsPriceInfo> _goodsList = new global::System.Collections.Generic.List<GoodsPriceInfo>();
    [global::ProtoBuf.ProtoMember(2, Name=@"goodsList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GoodsPriceInfo> goodsList
    {
      get { return _goodsList; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

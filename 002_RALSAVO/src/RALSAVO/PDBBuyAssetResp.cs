/*
 * Carries the server's answer to an asset purchase as three integers: an error code, an asset type
 * and a count, each under its own protobuf-net field number. Every field is optional and is left
 * off the wire while it equals zero. A reader therefore sees zero both for an absent field and for
 * an explicit zero.
 */
namespace RALSAVO
{
  /// <summary>
  /// Reply to PDBBuyAssetReq.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PDBBuyAssetResp")]
  public class PDBBuyAssetResp : global::ProtoBuf.IExtensible, global::ProtoBuf.IResp
  {
    public PDBBuyAssetResp() {}

    private int _nErrorCode = default(int);
    /// <summary>
    /// ZigZag keeps a negative code to a short varint, whereas two's complement would spend ten
    /// bytes on any negative int.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nErrorCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int nErrorCode
    {
      get { return _nErrorCode; }
      set { _nErrorCode = value; }
    }

    private int _assetType = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"assetType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int assetType
    {
      get { return _assetType; }
      set { _assetType = value; }
    }

    private int _nCount = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"nCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int nCount
    {
      get { return _nCount; }
      set { _nCount = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

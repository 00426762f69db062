/*
 * Asks to buy nCount of one asset kind for a role, as a protobuf-net request of three optional
 * fields that default to 0.
 */
namespace RALSAVO
{
  /// <summary>
  /// Buys an amount of an asset.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PDBBuyAssetReq")]
  public class PDBBuyAssetReq : global::ProtoBuf.IExtensible, global::ProtoBuf.IReq
  {
    public PDBBuyAssetReq() {}

    private long _nRoleID = default(long);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nRoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long nRoleID
    {
      get { return _nRoleID; }
      set { _nRoleID = value; }
    }

    /// <summary>
    /// assetType is a raw int rather than an enum, so any number is sent without a check against
    /// known kinds.
    /// </summary>
    private int _assetType = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"assetType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int assetType
    {
      get { return _assetType; }
      set { _assetType = value; }
    }

    /// <summary>
    /// TwosComplement format: a negative count is still sent, as a ten-byte varint; 0 is left off
    /// the wire as the default.
    /// </summary>
    private int _nCount = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"nCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int nCount
    {
      get { return _nCount; }
      set { _nCount = value; }
    }

    /// <summary>
    /// Stays null until protobuf-net meets a field number this class doesn't declare and stores it
    /// here.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

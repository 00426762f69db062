/*
 * Request with the same two fields and numbering as PDBGetSaleListReq: a role id under 1 and a
 * MallType under 2, both omitted when they hold their defaults. It carries no amount or count,
 * only which role and which mall.
 */
namespace RALSAVO
{
  /// <summary>
  /// Pays for a new sale list of a mall.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PDBRefreshSaleListReq")]
  public class PDBRefreshSaleListReq : global::ProtoBuf.IExtensible, global::ProtoBuf.IReq
  {
    public PDBRefreshSaleListReq() {}

    /// <summary>
    /// As a TwosComplement varint, a positive role id takes at most ten bytes, and zero is not sent
    /// at all.
    /// </summary>
    private long _nRoleID = default(long);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nRoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long nRoleID
    {
      get { return _nRoleID; }
      set { _nRoleID = value; }
    }

    private MallType _mallType = default(MallType);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"mallType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(MallType))]
    public MallType mallType
    {
      get { return _mallType; }
      set { _mallType = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

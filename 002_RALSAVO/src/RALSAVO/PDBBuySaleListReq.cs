/*
 * Request naming a role, a mall and the positions of the goods to buy within that mall's sale
 * list. Fields 1 and 2 are skipped on the wire while they hold their defaults. The index list is
 * written one entry per element, and nothing at all is written when it is empty.
 */
namespace RALSAVO
{
  /// <summary>
  /// Buys goods of a mall by their index in the sale list.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PDBBuySaleListReq")]
  public class PDBBuySaleListReq : global::ProtoBuf.IExtensible, global::ProtoBuf.IReq
  {
    public PDBBuySaleListReq() {}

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

    /// <summary>
    /// The list is created once and has no setter, so callers fill it with Add, and protobuf-net
    /// appends decoded entries into this same instance. Duplicate indexes are kept as sent.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _arrGoodsIndex = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(3, Name=@"arrGoodsIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> arrGoodsIndex
    {
      get { return _arrGoodsIndex; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

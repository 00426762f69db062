/*
 * Request naming a role, one item instance and a quantity, sent as three optional two's-complement
 * fields. Each field equal to zero is omitted from the wire, so an unset quantity and a quantity
 * of zero look the same to the receiver.
 */
namespace RALSAVO
{
  /// <summary>
  /// Breaks an item instance down.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PDBDecomItemReq")]
  public class PDBDecomItemReq : global::ProtoBuf.IExtensible, global::ProtoBuf.IReq
  {
    public PDBDecomItemReq() {}

    private long _nRoleID = default(long);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nRoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long nRoleID
    {
      get { return _nRoleID; }
      set { _nRoleID = value; }
    }

    /// <summary>
    /// The instance id is a long, like nRoleID, so the compiler does not catch the two being
    /// swapped.
    /// </summary>
    private long _nItemInsID = default(long);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nItemInsID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long nItemInsID
    {
      get { return _nItemInsID; }
      set { _nItemInsID = value; }
    }

    /// <summary>
    /// Quantity has no range check here, and under TwosComplement a negative value is encoded as a
    /// ten-byte varint.
    /// </summary>
    private int _nQuantity = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"nQuantity", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int nQuantity
    {
      get { return _nQuantity; }
      set { _nQuantity = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

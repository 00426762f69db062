/*
 * Server-pushed notice holding a MallType and an integer refresh count, both optional and both
 * dropped from the wire at their defaults. A notice with the default mall and a count of zero
 * therefore encodes to an empty message.
 */
namespace RALSAVO
{
  /// <summary>
  /// A mall's refresh count changed.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PDBMallUpdateNoti")]
  public class PDBMallUpdateNoti : global::ProtoBuf.IExtensible, global::ProtoBuf.INoti
  {
    public PDBMallUpdateNoti() {}

    private MallType _mallType = default(MallType);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"mallType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(MallType))]
    public MallType mallType
    {
      get { return _mallType; }
      set { _mallType = value; }
    }

    /// <summary>
    /// This message puts nRefreshTimes under field 2, while the sale-list replies put it under
    /// field 3; each message keeps its own numbering.
    /// </summary>
    private int _nRefreshTimes = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nRefreshTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int nRefreshTimes
    {
      get { return _nRefreshTimes; }
      set { _nRefreshTimes = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

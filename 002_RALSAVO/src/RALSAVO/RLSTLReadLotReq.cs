/*
 * Sends one lot id as a protobuf-net request, with the id in field 1.
 */
namespace RALSAVO
{
  /// <summary>
  /// Reads a lot.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RLSTLReadLotReq")]
  public class RLSTLReadLotReq : global::ProtoBuf.IExtensible, global::ProtoBuf.IReq
  {
    public RLSTLReadLotReq() {}

    private long _id = default(long);
    /// <summary>
    /// An id of 0 matches the DefaultValue and is left off the wire, so it reads back as 0 on the
    /// other side.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long id
    {
      get { return _id; }
      set { _id = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

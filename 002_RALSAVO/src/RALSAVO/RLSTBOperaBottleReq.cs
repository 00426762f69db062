/*
 * Sends a request naming one bottle by id plus an operation code, as a protobuf-net message whose
 * two fields the caller sets before it is serialized.
 */
namespace RALSAVO
{
  /// <summary>
  /// Opens or throws back a bottle (operaType is a TreeBottleOperaType).
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RLSTBOperaBottleReq")]
  public class RLSTBOperaBottleReq : global::ProtoBuf.IExtensible, global::ProtoBuf.IReq
  {
    public RLSTBOperaBottleReq() {}

    private long _bottleId = default(long);
    /// <summary>
    /// With DefaultValue 0, protobuf-net leaves the field off the wire when bottleId is 0, so the
    /// receiver sees the same 0 it would see for an unset id.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"bottleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long bottleId
    {
      get { return _bottleId; }
      set { _bottleId = value; }
    }

    private uint _operaType = default(uint);
    /// <summary>
    /// operaType is a raw uint on the wire, so any number, named in TreeBottleOperaType or not, is
    /// sent as is.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"operaType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint operaType
    {
      get { return _operaType; }
      set { _operaType = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

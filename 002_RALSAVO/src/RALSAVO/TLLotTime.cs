/*
 * Carries, as a protobuf-net message, the number of lots of one type left for today; wire fields
 * the contract does not map are kept by the extension holder.
 */
namespace RALSAVO
{
  /// <summary>
  /// Lots of one kind left today.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TLLotTime")]
  public class TLLotTime : global::ProtoBuf.IExtensible
  {
    public TLLotTime() {}

    private uint _type = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint type
    {
      get { return _type; }
      set { _type = value; }
    }

    private uint _time = default(uint);
    /// <summary>
    /// A count of 0 equals the DefaultValue and is left out when written, so a missing field 2 and
    /// a zero count read the same.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint time
    {
      get { return _time; }
      set { _time = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

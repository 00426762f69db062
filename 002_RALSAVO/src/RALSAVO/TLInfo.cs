/*
 * Carries one lot as a protobuf-net message with five optional fields, wire numbers 1 to 5, and an
 * extension holder for fields the contract does not map. A field left at its DefaultValue is not
 * written, and a reader that finds the field absent keeps that default.
 */
namespace RALSAVO
{
  /// <summary>
  /// A lot (fate label): its kind, text, level and target role.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TLInfo")]
  public class TLInfo : global::ProtoBuf.IExtensible
  {
    public TLInfo() {}

    private uint _id = default(uint);
    /// <summary>
    /// Members are matched on the wire by these numbers, not by their names, so renumbering them
    /// breaks messages exchanged with the other side.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint id
    {
      get { return _id; }
      set { _id = value; }
    }

    private uint _type = default(uint);
    /// <summary>
    /// Stored as a plain uint, so any type number received is kept as it is, whether or not TLType
    /// names it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint type
    {
      get { return _type; }
      set { _type = value; }
    }

    private string _content = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"content", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public string content
    {
      get { return _content; }
      set { _content = value; }
    }

    private uint _level = default(uint);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint level
    {
      get { return _level; }
      set { _level = value; }
    }

    private long _targetRID = default(long);
    /// <summary>
    /// TwosComplement encodes a negative id as a ten-byte varint, and zero, the default, is not
    /// written at all.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"targetRID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long targetRID
    {
      get { return _targetRID; }
      set { _targetRID = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

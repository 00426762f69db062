/*
 * Holds a bottle's text and two unsigned numbers as a protobuf-net message. This class does not
 * define what the two numbers mean.
 */
namespace RALSAVO
{
  /// <summary>
  /// What a bottle carries.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TBBottleProp")]
  public class TBBottleProp : global::ProtoBuf.IExtensible
  {
    public TBBottleProp() {}

    /// <summary>
    /// Defaults to null and is written only when not null, as length-prefixed UTF-8 bytes.
    /// </summary>
    private string _content = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"content", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public string content
    {
      get { return _content; }
      set { _content = value; }
    }

    /// <summary>
    /// paper and type are uint varints. Values 0 to 127 take one byte after the key, 128 takes two,
    /// and 0 is left off the wire.
    /// </summary>
    private uint _paper = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"paper", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint paper
    {
      get { return _paper; }
      set { _paper = value; }
    }

    private uint _type = default(uint);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint type
    {
      get { return _type; }
      set { _type = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

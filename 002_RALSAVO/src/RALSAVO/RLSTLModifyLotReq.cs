/*
 * Sends a lot id and its new text as a protobuf-net request; the caller sets both fields, and the
 * serializer reads them through the public properties.
 */
namespace RALSAVO
{
  /// <summary>
  /// Changes the text of a lot.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RLSTLModifyLotReq")]
  public class RLSTLModifyLotReq : global::ProtoBuf.IExtensible, global::ProtoBuf.IReq
  {
    public RLSTLModifyLotReq() {}

    private long _id = default(long);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long id
    {
      get { return _id; }
      set { _id = value; }
    }

    /// <summary>
    /// A null content writes no field 2, which the receiver cannot tell from an unset field, while
    /// an empty string is still written as a zero-length field.
    /// </summary>
    private string _content = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"content", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public string content
    {
      get { return _content; }
      set { _content = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

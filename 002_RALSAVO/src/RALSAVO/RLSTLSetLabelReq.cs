/*
 * Sends two lists of label ids as a protobuf-net request, the same shape as fields 2 and 3 of
 * RLSTLPlayerBaseInfoResp; the caller fills both lists with Add before serializing.
 */
namespace RALSAVO
{
  /// <summary>
  /// Sets this role's and the wished lover's labels.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RLSTLSetLabelReq")]
  public class RLSTLSetLabelReq : global::ProtoBuf.IExtensible, global::ProtoBuf.IReq
  {
    public RLSTLSetLabelReq() {}

    /// <summary>
    /// Both lists are readonly and created here, so they are never null; an empty list sends no
    /// entries, and each id is written as its own varint because IsPacked is not set.
    /// </summary>
    private readonly global::System.Collections.Generic.List<uint> _myLabels = new global::System.Collections.Generic.List<uint>();
    [global::ProtoBuf.ProtoMember(1, Name=@"myLabels", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<uint> myLabels
    {
      get { return _myLabels; }
    }

    private readonly global::System.Collections.Generic.List<uint> _loverLabels = new global::System.Collections.Generic.List<uint>();
    [global::ProtoBuf.ProtoMember(2, Name=@"loverLabels", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<uint> loverLabels
    {
      get { return _loverLabels; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

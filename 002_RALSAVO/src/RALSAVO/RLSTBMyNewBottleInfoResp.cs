/*
 * Carries a list of TBBottleInfo entries plus an error code as a protobuf-net message; on reading,
 * the serializer appends each decoded entry in field 2 to the list that already exists.
 */
namespace RALSAVO
{
  /// <summary>
  /// Bottles this role has not read yet.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RLSTBMyNewBottleInfoResp")]
  public class RLSTBMyNewBottleInfoResp : global::ProtoBuf.IExtensible, global::ProtoBuf.IResp
  {
    public RLSTBMyNewBottleInfoResp() {}

    private int _nErrorCode = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nErrorCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int nErrorCode
    {
      get { return _nErrorCode; }
      set { _nErrorCode = value; }
    }

    /// <summary>
    /// The list is created once and has no setter, so code must add entries rather than assign a
    /// new list; an empty list writes nothing and reads back empty, never null.
    /// </summary>
    private readonly global::System.Collections.Generic.List<TBBottleInfo> _newBottles = new global::System.Collections.Generic.List<TBBottleInfo>();
    [global::ProtoBuf.ProtoMember(2, Name=@"newBottles", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<TBBottleInfo> newBottles
    {
      get { return _newBottles; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

/*
 * Sends one TBBottleProp as a protobuf-net request; the caller builds the bottle and assigns it
 * before serializing.
 */
namespace RALSAVO
{
  /// <summary>
  /// Throws a new bottle.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RLSTBThrowBottleReq")]
  public class RLSTBThrowBottleReq : global::ProtoBuf.IExtensible, global::ProtoBuf.IReq
  {
    public RLSTBThrowBottleReq() {}

    /// <summary>
    /// Null by default; protobuf-net writes nothing for a null bottle, so the message then carries
    /// no field 1 at all.
    /// </summary>
    private TBBottleProp _bottle = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"bottle", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public TBBottleProp bottle
    {
      get { return _bottle; }
      set { _bottle = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

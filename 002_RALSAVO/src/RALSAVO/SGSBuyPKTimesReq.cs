/*
 * Request with one optional int, times, as field 1, written only after it is assigned or after
 * timesSpecified is set true.
 */
namespace RALSAVO
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SGSBuyPKTimesReq")]
  public class SGSBuyPKTimesReq : global::ProtoBuf.IExtensible, global::ProtoBuf.IReq
  {
    public SGSBuyPKTimesReq() {}
    
    private int? _times;
    /// <summary>
    /// TwosComplement writes a negative int as a full-width ten-byte varint, unlike the ZigZag used
    /// for the error codes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int times
    {
      get { return _times ?? default(int); }
      set { _times = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool timesSpecified
    {
      get { return _times != null; }
      set { if (value == (_times == null)) _times = value ? this.times : (int?)null; }
    }
    /// <summary>
    /// The serializer calls this by name to skip field 1 while it is unset.
    /// </summary>
    private bool ShouldSerializetimes() { return timesSpecified; }
    private void Resettimes() { timesSpecified = false; }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}

/*
 * Holds an optional signed error code as protobuf field 1. A nullable backing field keeps an unset
 * code apart from an explicit 0, so only a code that was assigned is written.
 */
namespace RALSAVO
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RLSGardenAddPotResp")]
  public class RLSGardenAddPotResp : global::ProtoBuf.IExtensible, global::ProtoBuf.IResp
  {
    public RLSGardenAddPotResp() {}
    
    private int? _nErrorCode;
    /// <summary>
    /// ZigZag keeps small negatives short on the wire: -1 encodes as varint 1, and 1 as 2.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nErrorCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int nErrorCode
    {
      get { return _nErrorCode ?? default(int); }
      set { _nErrorCode = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nErrorCodeSpecified
    {
      get { return _nErrorCode != null; }
      // Acts only on a change of state: true on an unset field stores 0, and false on a set one
      // clears it.
      set { if (value == (_nErrorCode == null)) _nErrorCode = value ? this.nErrorCode : (int?)null; }
    }
    private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
    private void ResetnErrorCode() { nErrorCodeSpecified = false; }
    
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Lazily creates the store for unrecognized fields when createIfMissing is true.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}

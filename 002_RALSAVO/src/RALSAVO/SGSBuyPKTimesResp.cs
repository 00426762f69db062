/*
 * Response pairing an optional ZigZag error code (field 1) with an optional nested PKPlayerInfo
 * message (field 2). The code tracks presence through a nullable int, while the nested message
 * counts as present simply when the reference is non-null.
 */
namespace RALSAVO
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SGSBuyPKTimesResp")]
  public class SGSBuyPKTimesResp : global::ProtoBuf.IExtensible, global::ProtoBuf.IResp
  {
    public SGSBuyPKTimesResp() {}
    
    private int? _nErrorCode;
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
      // Flipping to true on an absent code stores 0, and flipping to false clears it.
      set { if (value == (_nErrorCode == null)) _nErrorCode = value ? this.nErrorCode : (int?)null; }
    }
    private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
    private void ResetnErrorCode() { nErrorCodeSpecified = false; }
    
    private PKPlayerInfo _pkPlayerInfo;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"pkPlayerInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PKPlayerInfo pkPlayerInfo
    {
      get { return _pkPlayerInfo; }
      set { _pkPlayerInfo = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}

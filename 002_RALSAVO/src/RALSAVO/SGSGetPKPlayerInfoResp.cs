/*
 * Response holding an optional error code (field 1, ZigZag) and an optional PKPlayerInfo (field
 * 2). The code's presence is tracked by a nullable backing field and exposed through
 * nErrorCodeSpecified, while the nested message counts as present only when non-null.
 */
namespace RALSAVO
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SGSGetPKPlayerInfoResp")]
  public class SGSGetPKPlayerInfoResp : global::ProtoBuf.IExtensible, global::ProtoBuf.IResp
  {
    public SGSGetPKPlayerInfoResp() {}
    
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
      // Setting false erases a received code. Setting true on an absent one records 0, which is
      // then serialized.
      set { if (value == (_nErrorCode == null)) _nErrorCode = value ? this.nErrorCode : (int?)null; }
    }
    private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
    private void ResetnErrorCode() { nErrorCodeSpecified = false; }
    
    private PKPlayerInfo _pkPlayerInfo;
    /// <summary>
    /// Field 2 has no Specified flag or ShouldSerialize method, so only a null value keeps it off
    /// the wire.
    /// </summary>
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

/*
 * Response with an optional ZigZag error code as field 1 and a repeated PKPlayerInfo field 2. The
 * list is created with the instance and never replaced, so readers can iterate it without a null
 * check, and an empty list writes nothing for field 2.
 */
namespace RALSAVO
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SGSGetOpponentsResp")]
  public class SGSGetOpponentsResp : global::ProtoBuf.IExtensible, global::ProtoBuf.IResp
  {
    public SGSGetOpponentsResp() {}
    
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
      set { if (value == (_nErrorCode == null)) _nErrorCode = value ? this.nErrorCode : (int?)null; }
    }
    private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
    private void ResetnErrorCode() { nErrorCodeSpecified = false; }
    
    /// <summary>
    /// Readonly and getter-only: the serializer adds decoded items to this same list. Reading into
    /// an instance that already holds items therefore appends to them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<PKPlayerInfo> _pkPlayerInfo_list = new global::System.Collections.Generic.List<PKPlayerInfo>();
    [global::ProtoBuf.ProtoMember(2, Name=@"pkPlayerInfo_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PKPlayerInfo> pkPlayerInfo_list
    {
      get { return _pkPlayerInfo_list; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}

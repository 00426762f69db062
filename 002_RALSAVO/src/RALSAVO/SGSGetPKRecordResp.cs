/*
 * Response carrying an optional ZigZag error code as field 1 and a repeated PKRecord message as
 * field 2. The list exists from construction, is filled in place during a read, and writes one
 * field-2 entry per element, so an empty list sends nothing.
 */
namespace RALSAVO
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SGSGetPKRecordResp")]
  public class SGSGetPKRecordResp : global::ProtoBuf.IExtensible, global::ProtoBuf.IResp
  {
    public SGSGetPKRecordResp() {}
    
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
      // Only a change of state acts: true when absent stores 0, and false when present clears.
      set { if (value == (_nErrorCode == null)) _nErrorCode = value ? this.nErrorCode : (int?)null; }
    }
    private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
    private void ResetnErrorCode() { nErrorCodeSpecified = false; }
    
    /// <summary>
    /// No setter exists, so callers clear or add to this list. A read into a populated instance
    /// appends rather than replaces.
    /// </summary>
    private readonly global::System.Collections.Generic.List<PKRecord> _record_list = new global::System.Collections.Generic.List<PKRecord>();
    [global::ProtoBuf.ProtoMember(2, Name=@"record_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PKRecord> record_list
    {
      get { return _record_list; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}

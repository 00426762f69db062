/*
 * Response carrying only an optional ZigZag-encoded error code at tag 1. Absent and zero read the
 * same through nErrorCode and differ only through nErrorCodeSpecified.
 */
using System;
namespace RALSAVO
{
  [global::ProtoBuf.ProtoContract(Name="TSKGetFirstTaskPrizeResp")]
  [global::System.Serializable]
  public class TSKGetFirstTaskPrizeResp : global::ProtoBuf.IExtensible, global::ProtoBuf.IResp
  {
    private global::System.Nullable<int> _nErrorCode;
    private global::ProtoBuf.IExtension extensionObject;
    public TSKGetFirstTaskPrizeResp()
    {
    }
    
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
    	return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="nErrorCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int nErrorCode
    {
      get { return _nErrorCode ?? default(int); }
      set { _nErrorCode = value; }
    }
    
    [global::System.ComponentModel.Browsable(false)]
    [global::System.Xml.Serialization.XmlIgnore]
    public bool nErrorCodeSpecified
    {
      get { return _nErrorCode != null; }
      set
      {
        bool val = value;
        // Example: on a fresh object, setting nErrorCodeSpecified = true stores 0 and makes the
        // field present, so 0 is then written. Setting it false afterwards clears the value again.
        if (val == (_nErrorCode == null))
          _nErrorCode = value ? this.nErrorCode : (global::System.Nullable<int> )null;
      }
    }
    
    private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
    /// <summary>
    /// Clearing goes through the Specified setter, which nulls the backing field only if a value
    /// was present.
    /// </summary>
    private void ResetnErrorCode() { nErrorCodeSpecified = false; }

  }
}

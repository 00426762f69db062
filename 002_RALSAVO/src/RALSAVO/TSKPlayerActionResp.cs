/*
 * Response with one optional ZigZag-encoded error code at tag 1, plus storage for unknown fields.
 */
using System;
namespace RALSAVO
{
  [global::ProtoBuf.ProtoContract(Name="TSKPlayerActionResp")]
  [global::System.Serializable]
  public class TSKPlayerActionResp : global::ProtoBuf.IExtensible, global::ProtoBuf.IResp
  {
    private global::System.Nullable<int> _nErrorCode;
    private global::ProtoBuf.IExtension extensionObject;
    public TSKPlayerActionResp()
    {
    }
    
    /// <summary>
    /// Explicit interface implementation, so it is reachable only through an IExtensible reference,
    /// not through the class type.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
    	return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="nErrorCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int nErrorCode
    {
      // A missing code and an explicit 0 both read as 0 here.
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
        if (val == (_nErrorCode == null))
          _nErrorCode = value ? this.nErrorCode : (global::System.Nullable<int> )null;
      }
    }
    
    private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
    private void ResetnErrorCode() { nErrorCodeSpecified = false; }

  }
}

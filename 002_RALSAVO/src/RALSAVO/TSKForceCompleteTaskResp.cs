/*
 * Response holding one optional error code at tag 1. It tracks presence the same way as the
 * request: a nullable field, a getter that defaults to 0, and a Specified flag that the serializer
 * checks.
 */
using System;
namespace RALSAVO
{
  [global::ProtoBuf.ProtoContract(Name="TSKForceCompleteTaskResp")]
  [global::System.Serializable]
  public class TSKForceCompleteTaskResp : global::ProtoBuf.IExtensible, global::ProtoBuf.IResp
  {
    private global::System.Nullable<int> _nErrorCode;
    private global::ProtoBuf.IExtension extensionObject;
    public TSKForceCompleteTaskResp()
    {
    }
    
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
    	return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// ZigZag keeps negative codes short on the wire: -1 maps to 1 and fits in one byte, while
    /// plain two's complement spends ten bytes on any negative int.
    /// </summary>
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
        if (val == (_nErrorCode == null))
          _nErrorCode = value ? this.nErrorCode : (global::System.Nullable<int> )null;
      }
    }
    
    /// <summary>
    /// Found by name; an unset code is not written, so a reader sees it as absent rather than 0.
    /// </summary>
    private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
    private void ResetnErrorCode() { nErrorCodeSpecified = false; }

  }
}

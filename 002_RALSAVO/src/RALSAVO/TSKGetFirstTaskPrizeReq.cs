/*
 * Request with a single optional task ID at tag 1. The presence flag decides whether the ID is
 * written, and unknown incoming fields are kept in extensionObject.
 */
using System;
namespace RALSAVO
{
  [global::ProtoBuf.ProtoContract(Name="TSKGetFirstTaskPrizeReq")]
  [global::System.Serializable]
  public class TSKGetFirstTaskPrizeReq : global::ProtoBuf.IExtensible, global::ProtoBuf.IReq
  {
    private global::System.Nullable<int> _nTaskID;
    private global::ProtoBuf.IExtension extensionObject;
    public TSKGetFirstTaskPrizeReq()
    {
    }
    
    /// <summary>
    /// Passes the field by reference so the helper can create and store the extension object the
    /// first time it is needed.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
    	return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="nTaskID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nTaskID
    {
      // Reading an unset ID yields 0, so check nTaskIDSpecified wherever 0 could be a real ID.
      get { return _nTaskID ?? default(int); }
      set { _nTaskID = value; }
    }
    
    [global::System.ComponentModel.Browsable(false)]
    [global::System.Xml.Serialization.XmlIgnore]
    public bool nTaskIDSpecified
    {
      get { return _nTaskID != null; }
      set
      {
        bool val = value;
        if (val == (_nTaskID == null))
          _nTaskID = value ? this.nTaskID : (global::System.Nullable<int> )null;
      }
    }
    
    private bool ShouldSerializenTaskID() { return nTaskIDSpecified; }
    private void ResetnTaskID() { nTaskIDSpecified = false; }

  }
}

/*
 * Response returning an error code and a list of PlayerMissionList entries. Wire tags come from
 * the ProtoMember numbers, not from member order: the code is tag 1 and the list is tag 2, even
 * though the list field is declared first.
 */
using System;
using System.Collections.Generic;
namespace RALSAVO
{
  [global::ProtoBuf.ProtoContract(Name="TSKGetTaskRecordResp")]
  [global::System.Serializable]
  public class TSKGetTaskRecordResp : global::ProtoBuf.IExtensible, global::ProtoBuf.IResp
  {
    /// <summary>
    /// Readonly and initialized here, so palyerTaskList always has a list to add to; each entry is
    /// a nested message.
    /// </summary>
    private readonly global::System.Collections.Generic.List<PlayerMissionList> _palyerTaskList = new global::System.Collections.Generic.List<PlayerMissionList>();
    private global::System.Nullable<int> _nErrorCode;
    private global::ProtoBuf.IExtension extensionObject;
    public TSKGetTaskRecordResp()
    {
    }
    
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
    	return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="nErrorCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int nErrorCode
    {
      // Unset reads as 0; check nErrorCodeSpecified to tell a sent 0 from no code at all.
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
    
    /// <summary>
    /// Getter-only: the serializer adds incoming entries to the existing list, so reading into an
    /// object that already holds entries keeps those entries.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name="palyerTaskList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<PlayerMissionList> palyerTaskList
    {
    	get { return _palyerTaskList; }
    }

  }
}

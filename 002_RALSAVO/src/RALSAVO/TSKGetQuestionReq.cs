/*
 * Request with one optional 64-bit role ID at tag 1, written as a plain varint; the nullable field
 * records whether it was set.
 */
using System;
namespace RALSAVO
{
  [global::ProtoBuf.ProtoContract(Name="TSKGetQuestionReq")]
  [global::System.Serializable]
  public class TSKGetQuestionReq : global::ProtoBuf.IExtensible, global::ProtoBuf.IReq
  {
    /// <summary>
    /// Null means the role ID was never set or was absent on the wire; the getter then reports 0.
    /// </summary>
    private global::System.Nullable<long> _nRoleID;
    private global::ProtoBuf.IExtension extensionObject;
    public TSKGetQuestionReq()
    {
    }
    
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
    	return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="nRoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long nRoleID
    {
      get { return _nRoleID ?? default(long); }
      set { _nRoleID = value; }
    }
    
    [global::System.ComponentModel.Browsable(false)]
    [global::System.Xml.Serialization.XmlIgnore]
    public bool nRoleIDSpecified
    {
      get { return _nRoleID != null; }
      set
      {
        bool val = value;
        // The cast gives both branches of the conditional a common nullable type. Assigning true
        // when a value is already stored leaves it unchanged, because the condition is false then.
        if (val == (_nRoleID == null))
          _nRoleID = value ? this.nRoleID : (global::System.Nullable<long>) null;
      }
    }
    
    private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }
    private void ResetnRoleID() { nRoleIDSpecified = false; }

  }
}

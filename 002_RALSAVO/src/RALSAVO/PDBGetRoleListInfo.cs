/*
 * Defines the protobuf-net request and response for fetching general info for several roles in one
 * call. The request carries a list of role IDs. The response carries an error code plus a list of
 * RoleGeneralInfo entries. Nothing in these classes ties the response list's length or order to
 * the request list.
 */
namespace RALSAVO
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="PDBGetRoleListInfoReq")]
  public partial class PDBGetRoleListInfoReq : global::ProtoBuf.IExtensible, global::ProtoBuf.IReq
  {
    public PDBGetRoleListInfoReq() {}
    
    /// <summary>
    /// The list is readonly and has no setter, so protobuf-net fills this same instance while
    /// reading. Each ID is written with its own tag because the member is not packed. An empty list
    /// writes nothing, and duplicates are kept as given.
    /// </summary>
    private readonly global::System.Collections.Generic.List<long> _arrRoleID = new global::System.Collections.Generic.List<long>();
    [global::ProtoBuf.ProtoMember(1, Name="arrRoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<long> arrRoleID
    {
      get { return _arrRoleID; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="PDBGetRoleListInfoResp")]
  public partial class PDBGetRoleListInfoResp : global::ProtoBuf.IExtensible, global::ProtoBuf.IResp
  {
    public PDBGetRoleListInfoResp() {}
    
    /// <summary>
    /// An absent code reads as 0 through the getter, so check nErrorCodeSpecified when an explicit
    /// 0 must be told apart from a missing one.
    /// </summary>
    private int? _nErrorCode;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="nErrorCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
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
    /// The same list instance lasts for the object's lifetime, so callers add to it rather than
    /// replace it, and the getter never returns null.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::RALSAVO.RoleGeneralInfo> _arrRoleGeneralInfo = new global::System.Collections.Generic.List<global::RALSAVO.RoleGeneralInfo>();
    [global::ProtoBuf.ProtoMember(2, Name="arrRoleGeneralInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::RALSAVO.RoleGeneralInfo> arrRoleGeneralInfo
    {
      get { return _arrRoleGeneralInfo; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}

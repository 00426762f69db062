/*
 * Defines the protobuf-net request and response for reading a role's head pictures. The request
 * names one role ID. The response returns an error code, the role ID and a list of PicInfo, so
 * several pictures can come back for one role. Scalars use nullable backing fields, and their
 * Specified switches decide what goes on the wire.
 */
namespace RALSAVO
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="PDBGetRolePicReq")]
  public partial class PDBGetRolePicReq : global::ProtoBuf.IExtensible, global::ProtoBuf.IReq
  {
    public PDBGetRolePicReq() {}
    
    /// <summary>
    /// Two's complement varint: positive IDs stay compact, but a negative ID always costs ten
    /// bytes.
    /// </summary>
    private long? _nRoleID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="nRoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long nRoleID
    {
      get { return _nRoleID ?? default(long); }
      set { _nRoleID = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nRoleIDSpecified
    {
      get { return _nRoleID != null; }
      // Turning this on over an unset field stores 0 and makes that 0 go on the wire, while
      // turning it off drops the ID from the message.
      set { if (value == (_nRoleID == null)) _nRoleID = value ? this.nRoleID : (long?)null; }
    }
    private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }
    private void ResetnRoleID() { nRoleIDSpecified = false; }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="PDBGetRolePicResp")]
  public partial class PDBGetRolePicResp : global::ProtoBuf.IExtensible, global::ProtoBuf.IResp
  {
    public PDBGetRolePicResp() {}
    
    /// <summary>
    /// ZigZag form makes negative codes small varints, for example -2 encodes as 3.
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
    /// The ID is field 2 here, not 1 as in the request; field numbers must stay fixed, since
    /// renumbering breaks messages already encoded.
    /// </summary>
    private long? _nRoleID;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="nRoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long nRoleID
    {
      get { return _nRoleID ?? default(long); }
      set { _nRoleID = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nRoleIDSpecified
    {
      get { return _nRoleID != null; }
      set { if (value == (_nRoleID == null)) _nRoleID = value ? this.nRoleID : (long?)null; }
    }
    private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }
    private void ResetnRoleID() { nRoleIDSpecified = false; }
    
    /// <summary>
    /// Empty on a fresh message or on a decoded one that carried no pictures, and the getter never
    /// returns null.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::RALSAVO.PicInfo> _arrHeadPic = new global::System.Collections.Generic.List<global::RALSAVO.PicInfo>();
    [global::ProtoBuf.ProtoMember(3, Name="arrHeadPic", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::RALSAVO.PicInfo> arrHeadPic
    {
      get { return _arrHeadPic; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}

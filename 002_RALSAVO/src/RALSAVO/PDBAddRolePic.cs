/*
 * Defines the protobuf-net request and response pair for attaching a head picture to a role. The
 * request holds a role ID and one PicInfo, and the response repeats both after an error code. Each
 * scalar sits in a nullable backing field. A member therefore goes on the wire only once it has
 * been assigned or read from a message, and an explicitly assigned 0 is still written.
 */
namespace RALSAVO
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="PDBAddRolePicReq")]
  public partial class PDBAddRolePicReq : global::ProtoBuf.IExtensible, global::ProtoBuf.IReq
  {
    public PDBAddRolePicReq() {}
    
    /// <summary>
    /// Null means the field was absent, and the getter then reports 0, so read nRoleIDSpecified to
    /// tell an absent ID from a real 0.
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
      // Acts only when the requested state differs from the current one. Turning it on over a null
      // field stores the getter's value, 0. Turning it off clears the field. Asking for the state
      // already held changes nothing, so a stored ID survives setting true again.
      set { if (value == (_nRoleID == null)) _nRoleID = value ? this.nRoleID : (long?)null; }
    }
    /// <summary>
    /// protobuf-net finds this method by naming convention to decide whether to write field 1, so
    /// an unassigned ID is left out entirely.
    /// </summary>
    private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }
    private void ResetnRoleID() { nRoleIDSpecified = false; }
    
    /// <summary>
    /// A null picture is not written, and a decoded message without field 2 leaves this null rather
    /// than holding an empty PicInfo.
    /// </summary>
    private global::RALSAVO.PicInfo _stHeadPic;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="stHeadPic", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::RALSAVO.PicInfo stHeadPic
    {
      get { return _stHeadPic; }
      set { _stHeadPic = value; }
    }
    /// <summary>
    /// Keeps fields that match no member of this class, and is created lazily only when
    /// createIfMissing is true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="PDBAddRolePicResp")]
  public partial class PDBAddRolePicResp : global::ProtoBuf.IExtensible, global::ProtoBuf.IResp
  {
    public PDBAddRolePicResp() {}
    
    /// <summary>
    /// ZigZag keeps negative codes short: -1 becomes 1 and goes out as one varint byte, where two's
    /// complement would spend ten.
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
    
    private global::RALSAVO.PicInfo _stHeadPic;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="stHeadPic", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::RALSAVO.PicInfo stHeadPic
    {
      get { return _stHeadPic; }
      set { _stHeadPic = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}

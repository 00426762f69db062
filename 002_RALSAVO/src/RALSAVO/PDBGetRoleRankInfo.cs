/*
 * Defines the protobuf-net request and response for reading rank information for a set of roles.
 * The request carries role IDs and the rank type to look up. The response echoes the rank type and
 * returns an error code, a list of RoleGeneralInfo and a separate list of int values. The two
 * response lists are independent repeated fields, so any pairing of their entries by index is left
 * to the code that fills and reads them.
 */
namespace RALSAVO
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="PDBGetRoleRankInfoReq")]
  public partial class PDBGetRoleRankInfoReq : global::ProtoBuf.IExtensible, global::ProtoBuf.IReq
  {
    public PDBGetRoleRankInfoReq() {}
    
    /// <summary>
    /// Not packed: three IDs go out as three tagged varints, and decoding appends to this same
    /// list.
    /// </summary>
    private readonly global::System.Collections.Generic.List<long> _arrRoleID = new global::System.Collections.Generic.List<long>();
    [global::ProtoBuf.ProtoMember(1, Name="arrRoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<long> arrRoleID
    {
      get { return _arrRoleID; }
    }
  
    /// <summary>
    /// Null when no rank type was set or received. The getter then falls back to enmRankType_None,
    /// which cannot be told from an explicitly chosen None unless rankTypeSpecified is checked.
    /// </summary>
    private global::RALSAVO.RankType? _rankType;
    /// <summary>
    /// The enum goes out as its underlying value in two's complement varint form.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="rankType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::RALSAVO.RankType rankType
    {
      get { return _rankType ?? RankType.enmRankType_None; }
      set { _rankType = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool rankTypeSpecified
    {
      get { return _rankType != null; }
      // Setting true while unset stores enmRankType_None explicitly, so it is then sent even
      // though it equals the fallback.
      set { if (value == (_rankType == null)) _rankType = value ? this.rankType : (global::RALSAVO.RankType?)null; }
    }
    private bool ShouldSerializerankType() { return rankTypeSpecified; }
    private void ResetrankType() { rankTypeSpecified = false; }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="PDBGetRoleRankInfoResp")]
  public partial class PDBGetRoleRankInfoResp : global::ProtoBuf.IExtensible, global::ProtoBuf.IResp
  {
    public PDBGetRoleRankInfoResp() {}
    
    /// <summary>
    /// An absent error code reads as 0, so a response missing field 1 looks the same as a 0 unless
    /// nErrorCodeSpecified is consulted.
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
    private void ResetnErrorCode(){ nErrorCodeSpecified = false; }
    
    private global::RALSAVO.RankType? _rankType;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="rankType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::RALSAVO.RankType rankType
    {
      get { return _rankType ?? RankType.enmRankType_None; }
      set { _rankType = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool rankTypeSpecified
    {
      get { return _rankType != null; }
      set { if (value == (_rankType == null)) _rankType = value ? this.rankType : (global::RALSAVO.RankType?)null; }
    }
    private bool ShouldSerializerankType() { return rankTypeSpecified; }
    private void ResetrankType() { rankTypeSpecified = false; }
    
    private readonly global::System.Collections.Generic.List<global::RALSAVO.RoleGeneralInfo> _arrRoleGeneralInfo = new global::System.Collections.Generic.List<global::RALSAVO.RoleGeneralInfo>();
    [global::ProtoBuf.ProtoMember(3, Name="arrRoleGeneralInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::RALSAVO.RoleGeneralInfo> arrRoleGeneralInfo
    {
      get { return _arrRoleGeneralInfo; }
    }
    
    /// <summary>
    /// A plain int list sent as repeated two's complement varints, one tag per entry, so a negative
    /// entry costs ten bytes, unlike the ZigZag error code.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _arrValue = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(4, Name="arrValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> arrValue
    {
      get { return _arrValue; }
    }
    /// <summary>
    /// Fields not mapped to a member are kept here, and the store is only created when
    /// createIfMissing is true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}

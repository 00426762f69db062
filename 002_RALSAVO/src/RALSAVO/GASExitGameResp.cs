/*
 * Replies to an exit request with an error code and the role ID. Each is held in a nullable field,
 * so an absent value is skipped when serializing and reads as 0. Unknown fields go to the
 * extension object.
 */
namespace RALSAVO
{
  using System;
  using ProtoBuf;

  [global::System.Serializable, ProtoContract(Name = @"GASExitGameResp")]
  public class GASExitGameResp : IExtensible, IResp
  {
    private global::System.Nullable<int> _nErrorCode;
    /// <summary>
    /// ZigZag on tag 1 keeps negative codes to a byte or two; for example, -3 is written as 5.
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name = @"nErrorCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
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
      set { if (value == (_nErrorCode == null))_nErrorCode = value ? this.nErrorCode : (int?)null; }
    }
    private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
    private void ResetnErrorCode() { nErrorCodeSpecified = false; }

    private global::System.Nullable<long> _nRoleID;
    [ProtoMember(2, IsRequired = false, Name = @"nRoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
      // Only a change of state acts: true on a null ID fills it with 0, and false on a set ID
      // nulls it.
      set { if (value == (_nRoleID == null))_nRoleID = value ? this.nRoleID : (long?)null; }
    }
    private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }
    private void ResetnRoleID() { nRoleIDSpecified = false; }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

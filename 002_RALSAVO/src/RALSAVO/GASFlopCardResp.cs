/*
 * Replies to a card flop with an error code, the role and card IDs in tags 2 and 3, and an
 * ItemBase in tag 4. The scalars use nullable backing fields, so unset ones are not serialized and
 * cannot be told from 0 through their getters. The item is absent when null.
 */
namespace RALSAVO
{
  using System;
  using ProtoBuf;

  [global::System.Serializable, ProtoContract(Name = @"GASFlopCardResp")]
  public class GASFlopCardResp : IExtensible, IResp
  {
    private global::System.Nullable<int> _nErrorCode;
    /// <summary>
    /// With ZigZag, small negative codes encode in one byte; for example, -1 is written as 1.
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
      set { if (value == (_nRoleID == null))_nRoleID = value ? this.nRoleID : (long?)null; }
    }
    private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }
    private void ResetnRoleID() { nRoleIDSpecified = false; }

    private global::System.Nullable<int> _nCardID;
    /// <summary>
    /// The card ID is tag 3 here, against tag 2 in GASFlopCardReq, because the error code takes tag
    /// 1.
    /// </summary>
    [ProtoMember(3, IsRequired = false, Name = @"nCardID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nCardID
    {
      get { return _nCardID ?? default(int); }
      set { _nCardID = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nCardIDSpecified
    {
      get { return _nCardID != null; }
      // The same toggle rule applies: only a flag that disagrees with the field changes it.
      set { if (value == (_nCardID == null))_nCardID = value ? this.nCardID : (int?)null; }
    }
    private bool ShouldSerializenCardID() { return nCardIDSpecified; }
    private void ResetnCardID() { nCardIDSpecified = false; }

    /// <summary>
    /// Null leaves tag 4 out of the message, so a reader has to check for null before using the
    /// item.
    /// </summary>
    private ItemBase _stItembase = null;
    [global::System.ComponentModel.DefaultValue(null)]
    [ProtoMember(4, IsRequired = false, Name = @"stItembase", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public ItemBase stItembase
    {
      get { return _stItembase; }
      set { _stItembase = value; }
    }
    /// <summary>
    /// Created only on demand; it keeps unrecognised tags so they are written back when this reply
    /// is re-serialized.
    /// </summary>
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

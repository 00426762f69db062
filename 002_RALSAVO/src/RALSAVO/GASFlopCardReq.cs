/*
 * Asks to flop a card for one role by sending the role ID and card ID as tags 1 and 2. Both live
 * in nullable fields, so an unset one is omitted from the message and reads as 0 on the receiving
 * side.
 */
namespace RALSAVO
{
  using System;
  using ProtoBuf;

  [global::System.Serializable, ProtoContract(Name = @"GASFlopCardReq")]
  public class GASFlopCardReq : IExtensible, IReq
  {
    private global::System.Nullable<long> _nRoleID;
    [ProtoMember(1, IsRequired = false, Name = @"nRoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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

    /// <summary>
    /// Null means no card ID was set; assigning nCardID, even 0, marks it present.
    /// </summary>
    private global::System.Nullable<int> _nCardID;
    [ProtoMember(2, IsRequired = false, Name = @"nCardID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
      // When _nCardID is null, setting true stores 0 explicitly, and setting false on a set card
      // ID drops it; the other two combinations leave the field as it is.
      set { if (value == (_nCardID == null))_nCardID = value ? this.nCardID : (int?)null; }
    }
    private bool ShouldSerializenCardID() { return nCardIDSpecified; }
    private void ResetnCardID() { nCardIDSpecified = false; }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}

/*
 * Asks to exit the game for one role. The role ID is the only member; when unset it is left off
 * the wire and reads back as 0.
 */
namespace RALSAVO
{
  using System;
  using ProtoBuf;

  [global::System.Serializable, ProtoContract(Name = @"GASExitGameReq")]
  public class GASExitGameReq : IExtensible, IReq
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
      // Setting true on an unset ID stores an explicit 0; setting false clears it.
      set { if (value == (_nRoleID == null))_nRoleID = value ? this.nRoleID : (long?)null; }
    }
    private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }
    private void ResetnRoleID() { nRoleIDSpecified = false; }

    /// <summary>
    /// Holds unknown fields for round trips.
    /// </summary>
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

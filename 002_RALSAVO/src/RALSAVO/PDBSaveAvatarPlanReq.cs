/*
 * Carries an avatar plan save request as a protobuf-net message, with a role ID as field 1 and a
 * nested AvatarPlan as field 2. The role ID is kept in a nullable field so the serializer can tell
 * an unset value from an explicit 0 and writes it only when it is set. Unknown fields read from
 * the wire are kept in the extension object.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using ProtoBuf;

namespace RALSAVO
{
  [Serializable]
  [ProtoContract(Name="PDBSaveAvatarPlanReq")]
  public class PDBSaveAvatarPlanReq : IExtensible, IReq
  {
    private long? _nRoleID;
    private AvatarPlan _stAvatarPlan;
    private IExtension extensionObject;

    public PDBSaveAvatarPlanReq()
    {
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }

    [ProtoMember(1, IsRequired=false, Name="nRoleID", DataFormat=DataFormat.TwosComplement)]
    public long nRoleID
    {
      get
      {
        long? nroleId = this._nRoleID;
        return !nroleId.HasValue ? 0L : nroleId.Value;
      }
      set
      {
        this._nRoleID = new long?(value);
      }
    }

    [XmlIgnore]
    [Browsable(false)]
    public bool nRoleIDSpecified
    {
      get
      {
        return this._nRoleID.HasValue;
      }
      set
      {
        if (value == this._nRoleID.HasValue)
          return;
        // The early return leaves a matching state alone; switching the flag on stores the
        // getter's value, so an unset ID becomes an explicit 0.
        this._nRoleID = !value ? new long?() : new long?(this.nRoleID);
      }
    }

    private bool ShouldSerializenRoleID()
    {
      return this.nRoleIDSpecified;
    }

    private void ResetnRoleID()
    {
      this.nRoleIDSpecified = false;
    }

    [ProtoMember(2, IsRequired=false, Name="stAvatarPlan", DataFormat=DataFormat.Default)]
    [DefaultValue(null)]
    public AvatarPlan stAvatarPlan
    {
      get
      {
        return this._stAvatarPlan;
      }
      set
      {
        this._stAvatarPlan = value;
      }
    }
  }
}

/*
 * Carries the reply to an avatar plan save as a protobuf-net message, with an error code, role ID,
 * plan ID and nested AvatarPlan as fields 1 to 4. Each scalar keeps its value in a nullable field.
 * Its getter reports 0 when the value is unset, and its Specified flag exposes whether it is set.
 * The ShouldSerialize and Reset methods, which protobuf-net finds by name, use that flag so only
 * set values are written. Unknown fields read from the wire are kept in the extension object.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using ProtoBuf;

namespace RALSAVO
{
  [Serializable]
  [ProtoContract(Name="PDBSaveAvatarPlanResp")]
  public class PDBSaveAvatarPlanResp : IExtensible, IResp
  {
    private int? _nErrorCode;
    private long? _nRoleID;
    private int? _nPlanID;
    private AvatarPlan _stAvatarPlan;
    private IExtension extensionObject;

    public PDBSaveAvatarPlanResp()
    {
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }

    /// <summary>
    /// ZigZag encoding keeps small negative error codes short on the wire, while the two's
    /// complement IDs below take ten bytes when negative.
    /// </summary>
    [ProtoMember(1, IsRequired=false, Name="nErrorCode", DataFormat=DataFormat.ZigZag)]
    public int nErrorCode
    {
      get
      {
        int? nerrorCode = this._nErrorCode;
        // An unset code reads as 0, so a reader can tell unset from an explicit 0 only through
        // nErrorCodeSpecified.
        return !nerrorCode.HasValue ? 0 : nerrorCode.Value;
      }
      set
      {
        this._nErrorCode = new int?(value);
      }
    }

    [Browsable(false)]
    [XmlIgnore]
    public bool nErrorCodeSpecified
    {
      get
      {
        return this._nErrorCode.HasValue;
      }
      set
      {
        if (value == this._nErrorCode.HasValue)
          return;
        // Setting the flag to true on an unset code stores 0; setting it to false drops the value
        // so it is not serialized.
        this._nErrorCode = !value ? new int?() : new int?(this.nErrorCode);
      }
    }

    private bool ShouldSerializenErrorCode()
    {
      return this.nErrorCodeSpecified;
    }

    private void ResetnErrorCode()
    {
      this.nErrorCodeSpecified = false;
    }

    [ProtoMember(2, IsRequired=false, Name="nRoleID", DataFormat=DataFormat.TwosComplement)]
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

    [ProtoMember(3, IsRequired=false, Name="nPlanID", DataFormat=DataFormat.TwosComplement)]
    public int nPlanID
    {
      get
      {
        int? nplanId = this._nPlanID;
        return !nplanId.HasValue ? 0 : nplanId.Value;
      }
      set
      {
        this._nPlanID = new int?(value);
      }
    }

    [XmlIgnore]
    [Browsable(false)]
    public bool nPlanIDSpecified
    {
      get
      {
        return this._nPlanID.HasValue;
      }
      set
      {
        if (value == this._nPlanID.HasValue)
          return;
        this._nPlanID = !value ? new int?() : new int?(this.nPlanID);
      }
    }

    private bool ShouldSerializenPlanID()
    {
      return this.nPlanIDSpecified;
    }

    private void ResetnPlanID()
    {
      this.nPlanIDSpecified = false;
    }

    /// <summary>
    /// A null plan is the default and is left out when serializing.
    /// </summary>
    [ProtoMember(4, IsRequired=false, Name="stAvatarPlan", DataFormat=DataFormat.Default)]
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

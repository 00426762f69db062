/*
 * Combines a ZigZag-encoded optional error code (field 1), an optional 64-bit nRoleID (field 2)
 * and a repeated PotInfo list (field 3) in one protobuf-net message. Each scalar pairs a nullable
 * backing field with Specified, ShouldSerialize and Reset members, so an absent field is skipped
 * on write and reads back as 0. The list is read-only and created with the object, so callers add
 * to it rather than assign it.
 */
namespace RALSAVO
{
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Xml.Serialization;
  using ProtoBuf;

  [Serializable]
  [ProtoContract(Name = "RLSGardenInfoResp")]
  public class RLSGardenInfoResp : IExtensible, IResp
  {
    private int? _nErrorCode;
    private long? _nRoleID;
    private IExtension extensionObject;
    /// <summary>
    /// Never null. Merging more data into the same instance appends to this list rather than
    /// replacing it.
    /// </summary>
    private readonly List<PotInfo> _arrPotInfo = new List<PotInfo>();

    public RLSGardenInfoResp()
    {
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [ProtoMember(1, IsRequired = false, Name = "nErrorCode", DataFormat = DataFormat.ZigZag)]
    public int nErrorCode
    {
      get { return _nErrorCode ?? 0; }
      set { _nErrorCode = value; }
    }

    [XmlIgnore]
    [Browsable(false)]
    public bool nErrorCodeSpecified
    {
      get { return _nErrorCode.HasValue; }
      set
      {
        // Skips the write when the state already matches, so setting true twice keeps an existing
        // value.
        if (value == !_nErrorCode.HasValue)
        {
          _nErrorCode = value ? (int?)nErrorCode : null;
        }
      }
    }

    private bool ShouldSerializenErrorCode()
    {
      return nErrorCodeSpecified;
    }

    private void ResetnErrorCode()
    {
      nErrorCodeSpecified = false;
    }

    [ProtoMember(2, IsRequired = false, Name = "nRoleID", DataFormat = DataFormat.TwosComplement)]
    public long nRoleID
    {
      get { return _nRoleID ?? 0L; }
      set { _nRoleID = value; }
    }

    [Browsable(false)]
    [XmlIgnore]
    public bool nRoleIDSpecified
    {
      get { return _nRoleID.HasValue; }
      set
      {
        if (value == !_nRoleID.HasValue)
        {
          _nRoleID = value ? (long?)nRoleID : null;
        }
      }
    }

    private bool ShouldSerializenRoleID()
    {
      return nRoleIDSpecified;
    }

    private void ResetnRoleID()
    {
      nRoleIDSpecified = false;
    }

    [ProtoMember(3, Name = "arrPotInfo", DataFormat = DataFormat.Default)]
    public List<PotInfo> arrPotInfo
    {
      get { return _arrPotInfo; }
    }
  }
}

/*
 * Describes a protobuf message with an optional signed 64-bit nRoleID in field 1 and a repeated
 * list of PotInfo entries in field 2. The role ID tracks presence through its nullable field. The
 * list is created once and never replaced, so deserialization fills it in place and readers never
 * see null.
 */
namespace RALSAVO
{
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Xml.Serialization;
  using ProtoBuf;

  [Serializable]
  [ProtoContract(Name = "RLSGardenInfoNoti")]
  public class RLSGardenInfoNoti : IExtensible, INoti
  {
    private long? _nRoleID;
    private IExtension extensionObject;
    /// <summary>
    /// An empty list writes no field 2 entries at all.
    /// </summary>
    private readonly List<PotInfo> _arrPotInfo = new List<PotInfo>();

    public RLSGardenInfoNoti()
    {
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [ProtoMember(1, IsRequired = false, Name = "nRoleID", DataFormat = DataFormat.TwosComplement)]
    public long nRoleID
    {
      get { return _nRoleID ?? 0L; }
      set { _nRoleID = value; }
    }

    [XmlIgnore]
    [Browsable(false)]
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

    [ProtoMember(2, Name = "arrPotInfo", DataFormat = DataFormat.Default)]
    public List<PotInfo> arrPotInfo
    {
      get { return _arrPotInfo; }
    }
  }
}

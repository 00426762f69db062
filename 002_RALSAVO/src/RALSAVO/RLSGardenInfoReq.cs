/*
 * Defines a protobuf-net message whose single optional member is the signed 64-bit nRoleID in
 * field 1, and keeps unknown fields so they survive a round trip.
 */
namespace RALSAVO
{
  using System;
  using System.ComponentModel;
  using System.Xml.Serialization;
  using ProtoBuf;

  [Serializable]
  [ProtoContract(Name = "RLSGardenInfoReq")]
  public class RLSGardenInfoReq : IExtensible, IReq
  {
    private long? _nRoleID;
    private IExtension extensionObject;

    public RLSGardenInfoReq()
    {
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// TwosComplement writes a plain varint, so a negative ID takes ten bytes while a small
    /// positive ID takes one.
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name = "nRoleID", DataFormat = DataFormat.TwosComplement)]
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
        // Example: with _nRoleID at 5, setting false nulls it; setting true afterwards stores 0,
        // not 5.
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
  }
}

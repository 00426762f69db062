/*
 * Carries an optional signed 64-bit nRoleID as protobuf field 1 for protobuf-net. It keeps
 * presence in a nullable field and unknown fields in an extension object.
 */
namespace RALSAVO
{
  using System;
  using System.ComponentModel;
  using System.Xml.Serialization;
  using ProtoBuf;

  [Serializable]
  [ProtoContract(Name = "RLSGetFriendAndLoverReq")]
  public class RLSGetFriendAndLoverReq : IExtensible, IReq
  {
    private long? _nRoleID;
    private IExtension extensionObject;

    public RLSGetFriendAndLoverReq()
    {
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// With TwosComplement, 5 encodes as one byte but -1 takes ten, because a negative value fills
    /// all 64 bits.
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
        // Only toggles presence; the previous value is lost once the setter is given false.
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

/*
 * Packs an optional unsigned nPotID into protobuf field 1 and keeps unknown fields through
 * IExtensible. The nullable backing field decides whether field 1 is written.
 */
namespace RALSAVO
{
  using System;
  using System.ComponentModel;
  using System.Xml.Serialization;
  using ProtoBuf;

  [Serializable]
  [ProtoContract(Name = "RLSGardenReapReq")]
  public class RLSGardenReapReq : IExtensible, IReq
  {
    /// <summary>
    /// Stays null until set, so a fresh instance writes nothing.
    /// </summary>
    private uint? _nPotID;
    private IExtension extensionObject;

    public RLSGardenReapReq()
    {
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [ProtoMember(1, IsRequired = false, Name = "nPotID", DataFormat = DataFormat.TwosComplement)]
    public uint nPotID
    {
      get { return _nPotID ?? 0u; }
      set { _nPotID = value; }
    }

    [XmlIgnore]
    [Browsable(false)]
    public bool nPotIDSpecified
    {
      get { return _nPotID.HasValue; }
      set
      {
        if (value == !_nPotID.HasValue)
        {
          _nPotID = value ? (uint?)nPotID : null;
        }
      }
    }

    /// <summary>
    /// protobuf-net finds this method through its ShouldSerialize naming pattern; returning false
    /// leaves field 1 out of the output.
    /// </summary>
    private bool ShouldSerializenPotID()
    {
      return nPotIDSpecified;
    }

    private void ResetnPotID()
    {
      nPotIDSpecified = false;
    }
  }
}

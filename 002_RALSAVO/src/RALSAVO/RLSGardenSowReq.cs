/*
 * Builds a protobuf-net message with two optional unsigned values, nPotID in field 1 and nSeedID
 * in field 2, plus an extension object for unknown fields. Each value has its own nullable store
 * and presence helpers. A sender can therefore set one without the other, and the receiver can
 * check which arrived.
 */
namespace RALSAVO
{
  using System;
  using System.ComponentModel;
  using System.Xml.Serialization;
  using ProtoBuf;

  [Serializable]
  [ProtoContract(Name = "RLSGardenSowReq")]
  public class RLSGardenSowReq : IExtensible, IReq
  {
    private uint? _nPotID;
    /// <summary>
    /// Independent of _nPotID; writing one never marks the other as present.
    /// </summary>
    private uint? _nSeedID;
    private IExtension extensionObject;

    public RLSGardenSowReq()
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

    [Browsable(false)]
    [XmlIgnore]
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

    private bool ShouldSerializenPotID()
    {
      return nPotIDSpecified;
    }

    private void ResetnPotID()
    {
      nPotIDSpecified = false;
    }

    [ProtoMember(2, IsRequired = false, Name = "nSeedID", DataFormat = DataFormat.TwosComplement)]
    public uint nSeedID
    {
      get { return _nSeedID ?? 0u; }
      set { _nSeedID = value; }
    }

    [XmlIgnore]
    [Browsable(false)]
    public bool nSeedIDSpecified
    {
      get { return _nSeedID.HasValue; }
      set
      {
        // Example: if the value is absent and it is set to true, _nSeedID becomes 0 and field 2 is
        // written as 0. Setting it to false again nulls it and drops field 2.
        if (value == !_nSeedID.HasValue)
        {
          _nSeedID = value ? (uint?)nSeedID : null;
        }
      }
    }

    private bool ShouldSerializenSeedID()
    {
      return nSeedIDSpecified;
    }

    private void ResetnSeedID()
    {
      nSeedIDSpecified = false;
    }
  }
}

/*
 * Pairs an optional signed error code (field 1, ZigZag) with an optional unsigned nPotID (field 2)
 * in one protobuf-net message. Each field is tracked separately, so either, both or neither can be
 * written. The getters fall back to 0, which cannot be told apart from a sent 0 without the
 * matching Specified property.
 */
namespace RALSAVO
{
  using System;
  using System.ComponentModel;
  using System.Xml.Serialization;
  using ProtoBuf;

  [Serializable]
  [ProtoContract(Name = "RLSGardenReapResp")]
  public class RLSGardenReapResp : IExtensible, IResp
  {
    private int? _nErrorCode;
    private uint? _nPotID;
    private IExtension extensionObject;

    public RLSGardenReapResp()
    {
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// ZigZag maps 0, -1, 1 and -2 to 0, 1, 2 and 3 before varint encoding, which keeps small
    /// negatives to one byte.
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name = "nErrorCode", DataFormat = DataFormat.ZigZag)]
    public int nErrorCode
    {
      get { return _nErrorCode ?? 0; }
      set { _nErrorCode = value; }
    }

    [Browsable(false)]
    [XmlIgnore]
    public bool nErrorCodeSpecified
    {
      get { return _nErrorCode.HasValue; }
      set
      {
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

    [ProtoMember(2, IsRequired = false, Name = "nPotID", DataFormat = DataFormat.TwosComplement)]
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

    /// <summary>
    /// Clears presence so field 2 is omitted; the getter then returns 0.
    /// </summary>
    private void ResetnPotID()
    {
      nPotIDSpecified = false;
    }
  }
}

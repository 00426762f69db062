/*
 * Holds a single optional signed error code in protobuf field 1, ZigZag-encoded, and keeps unknown
 * fields through IExtensible.
 */
namespace RALSAVO
{
  using System;
  using System.ComponentModel;
  using System.Xml.Serialization;
  using ProtoBuf;

  [Serializable]
  [ProtoContract(Name = "RLSGardenSowResp")]
  public class RLSGardenSowResp : IExtensible, IResp
  {
    private int? _nErrorCode;
    private IExtension extensionObject;

    public RLSGardenSowResp()
    {
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [ProtoMember(1, IsRequired = false, Name = "nErrorCode", DataFormat = DataFormat.ZigZag)]
    public int nErrorCode
    {
      // An absent code reads as 0, so callers that need to know whether the field arrived must
      // check nErrorCodeSpecified.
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
        // Comparing against the negated HasValue makes the setter do nothing when presence already
        // matches the request.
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
  }
}

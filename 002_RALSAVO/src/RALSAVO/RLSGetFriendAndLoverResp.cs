/*
 * Returns a ZigZag-encoded optional error code in field 1, a repeated FriendInfo list in field 2
 * and an optional LoverInfo message in field 3. The scalar uses the nullable presence pattern, and
 * the list is created once and filled in place. The nested message uses null to mean absent, so it
 * needs no Specified helper.
 */
namespace RALSAVO
{
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Xml.Serialization;
  using ProtoBuf;

  [Serializable]
  [ProtoContract(Name = "RLSGetFriendAndLoverResp")]
  public class RLSGetFriendAndLoverResp : IExtensible, IResp
  {
    private int? _nErrorCode;
    private LoverInfo _stLoverInfo;
    private IExtension extensionObject;
    /// <summary>
    /// Always an instance, so callers add entries rather than assign the list; an empty list writes
    /// no field 2 data.
    /// </summary>
    private readonly List<FriendInfo> _arrFrinedInfo = new List<FriendInfo>();

    public RLSGetFriendAndLoverResp()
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

    [ProtoMember(2, Name = "arrFrinedInfo", DataFormat = DataFormat.Default)]
    public List<FriendInfo> arrFrinedInfo
    {
      get { return _arrFrinedInfo; }
    }

    /// <summary>
    /// Null leaves field 3 out of the output; a non-null value is written as a nested message.
    /// </summary>
    [ProtoMember(3, IsRequired = false, Name = "stLoverInfo", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public LoverInfo stLoverInfo
    {
      get { return _stLoverInfo; }
      set { _stLoverInfo = value; }
    }
  }
}

/*
 * Describes a response with an error code, a list of SignData and a today value, as protobuf-net
 * fields 1, 2 and 3. The two scalars are nullable so that an unset value is kept apart from 0, and
 * their ShouldSerialize methods leave unset ones off the wire. The list always exists and is
 * filled in place.
 */
namespace RALSAVO {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ACSGetSignInfoResp")]
  public class ACSGetSignInfoResp : global::ProtoBuf.IExtensible, global::ProtoBuf.IResp {
    private int? _nErrorCode;
    private readonly global::System.Collections.Generic.List<SignData> _arrSignData = new global::System.Collections.Generic.List<SignData>();
    /// <summary>
    /// Stored nullable; reading today while it is unset gives 0, so check todaySpecified before
    /// treating 0 as a real value.
    /// </summary>
    private int? _today;
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  
    /// <summary>
    /// ZigZag encoding keeps negative codes to a few bytes: -1 is written as 1.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nErrorCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int nErrorCode {
      get { return _nErrorCode ?? default(int); }
      set { _nErrorCode = value; }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nErrorCodeSpecified {
      get { return _nErrorCode != null; }
      set { if (value == (_nErrorCode == null)) _nErrorCode = value ? this.nErrorCode : (int?)null; }
    }
    private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
    private void ResetnErrorCode() { nErrorCodeSpecified = false; }

    [global::ProtoBuf.ProtoMember(2, Name=@"arrSignData", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<SignData> arrSignData {
      get { return _arrSignData; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"today", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int today {
      get { return _today ?? default(int); }
      set { _today = value; }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool todaySpecified {
      get { return _today != null; }
      // Setting true on an unset value stores 0 and makes it present.
      set { if (value == (_today == null)) _today = value ? this.today : (int?)null; }
    }
    private bool ShouldSerializetoday() { return todaySpecified; }
    private void Resettoday() { todaySpecified = false; }
  }
}

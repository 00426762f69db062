/*
 * Describes a response with an error code and an active value, both optional protobuf-net fields
 * held as nullable ints so that absence differs from zero. The getters return 0 when a field is
 * unset, and each ShouldSerialize method lets the serializer skip a field that was never assigned.
 */
namespace RALSAVO {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ACSGetActiveValueResp")]
  public class ACSGetActiveValueResp : global::ProtoBuf.IExtensible, global::ProtoBuf.IResp {
    private int? _nErrorCode;
    private int? _nActiveValue;
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  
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

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nActiveValueSpecified {
      get { return _nActiveValue != null; }
      // Marking the value specified while it is unset stores 0, so it will then be serialized as
      // 0.
      set { if (value == (_nActiveValue == null)) _nActiveValue = value ? this.nActiveValue : (int?)null; }
    }

    private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
    private void ResetnErrorCode() { nErrorCodeSpecified = false; }

    /// <summary>
    /// Unlike nErrorCode, this field uses two's complement, so a negative value would take ten
    /// bytes on the wire, while 0 to 127 take one.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nActiveValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nActiveValue {
      get { return _nActiveValue ?? default(int); }
      set { _nActiveValue = value; }
    }
    private bool ShouldSerializenActiveValue() { return nActiveValueSpecified; }
    private void ResetnActiveValue() { nActiveValueSpecified = false; }
  }
}

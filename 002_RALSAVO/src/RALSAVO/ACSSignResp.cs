/*
 * Describes a response carrying only an optional error code for protobuf-net.
 */
namespace RALSAVO {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ACSSignResp")]
  public class ACSSignResp : global::ProtoBuf.IExtensible, global::ProtoBuf.IResp {
    private int? _nErrorCode;
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    /// <summary>
    /// ZigZag encoding keeps negative codes short: -1 is written as 1, one byte, instead of ten
    /// under two's complement.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nErrorCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int nErrorCode {
      // An unset code reads as 0; nErrorCodeSpecified tells whether a code was actually received
      // or set.
      get { return _nErrorCode ?? default(int); }
      set { _nErrorCode = value; }
    }
  
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nErrorCodeSpecified {
      get { return _nErrorCode != null; }
      set { if (value == (_nErrorCode == null)) _nErrorCode = value ? this.nErrorCode : (int?)null; }
    }
    /// <summary>
    /// The serializer writes field 1 only when this returns true.
    /// </summary>
    private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
    private void ResetnErrorCode() { nErrorCodeSpecified = false; }
  }
}

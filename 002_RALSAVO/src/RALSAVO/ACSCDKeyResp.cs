/*
 * Describes a response holding an error code and a list of ItemBase entries for protobuf-net.
 */
namespace RALSAVO {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ACSCDKeyResp")]
  public class ACSCDKeyResp : global::ProtoBuf.IExtensible, global::ProtoBuf.IResp {
    private int? _nErrorCode;
    private readonly global::System.Collections.Generic.List<ItemBase> _arrItem = new global::System.Collections.Generic.List<ItemBase>();
    /// <summary>
    /// Holds wire fields that match no member of this class, so they survive a read followed by a
    /// write; GetExtensionObject creates it only when createIfMissing is true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  
    /// <summary>
    /// ZigZag keeps negative codes short on the wire: -1 encodes as 1 and takes one byte, where
    /// two's complement would take ten.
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

    [global::ProtoBuf.ProtoMember(2, Name=@"arrItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ItemBase> arrItem {
      get { return _arrItem; }
    }

  }
}

/*
 * Describes a response with an error code, a list of ActivityFrameInfo and a list of ActivityInfo,
 * as protobuf-net fields 1 to 3. The error code is optional and nullable. The two lists are
 * created with the object and exposed without setters, so a reader or caller adds to them in place
 * rather than replacing them.
 */
namespace RALSAVO {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ACSGetActivityInfoResp")]
  public class ACSGetActivityInfoResp : global::ProtoBuf.IExtensible, global::ProtoBuf.IResp {
    private int? _nErrorCode;
    /// <summary>
    /// Readonly and initialised here, so arrFrameInfo is never null; an empty list writes nothing
    /// for field 2.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ActivityFrameInfo> _arrFrameInfo = new global::System.Collections.Generic.List<ActivityFrameInfo>();
    private readonly global::System.Collections.Generic.List<ActivityInfo> _arrActivityInfo = new global::System.Collections.Generic.List<ActivityInfo>();
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  
    /// <summary>
    /// ZigZag encoding: a code of -2 is written as 3, taking one byte.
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

    [global::ProtoBuf.ProtoMember(2, Name=@"arrFrameInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ActivityFrameInfo> arrFrameInfo {
      get { return _arrFrameInfo; }
    }

    [global::ProtoBuf.ProtoMember(3, Name=@"arrActivityInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ActivityInfo> arrActivityInfo {
      get { return _arrActivityInfo; }
    }

  }
}

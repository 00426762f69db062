/*
 * Describes a request carrying a CD key string and a CDKeyType for protobuf-net. Both values sit
 * in nullable fields, and the ShouldSerialize methods let the serializer write a field only once
 * it has been assigned or marked specified.
 */
namespace RALSAVO {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ACSCDKeyReq")]
  public class ACSCDKeyReq : global::ProtoBuf.IExtensible, global::ProtoBuf.IReq {
    private string _szCDKey;
    private CDKeyType? _type;
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"szCDKey", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string szCDKey {
      // An unset key reads as an empty string, so szCDKey never returns null; use szCDKeySpecified
      // to tell an unset key from an assigned empty string.
      get { return _szCDKey ?? ""; }
      set { _szCDKey = value; }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool szCDKeySpecified {
      get { return _szCDKey != null; }
      set { if (value == (_szCDKey == null)) _szCDKey = value ? this.szCDKey : (string)null; }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool typeSpecified {
      get { return _type != null; }
      set { if (value == (_type == null)) _type = value ? this.type : (CDKeyType?)null; }
    }

    private bool ShouldSerializeszCDKey() { return szCDKeySpecified; }
    private void ResetszCDKey() { szCDKeySpecified = false; }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public CDKeyType type {
      // An unset type reads back as enmCDKeyType_Normal, yet it is not written, because
      // ShouldSerializetype sees the null field.
      get { return _type ?? CDKeyType.enmCDKeyType_Normal; }
      set { _type = value; }
    }
    private bool ShouldSerializetype() { return typeSpecified; }
    private void Resettype() { typeSpecified = false; }
  }
}

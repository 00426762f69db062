/*
 * Defines a protobuf-net message with four optional fields, each held in a nullable backing field
 * so that "never set" stays distinct from a value equal to the default. Each property getter hides
 * the null behind a fallback value. The matching Specified property reports and toggles presence,
 * and the private ShouldSerialize and Reset methods expose that presence to the serializer.
 */
namespace RALSAVO
{
  [global::ProtoBuf.ProtoContract(Name=@"BarrageInfo")]
  [global::System.Serializable]
  public class BarrageInfo : global::ProtoBuf.IExtensible
  {
    public BarrageInfo() {}
    
    /// <summary>
    /// Null means field 1 was neither read nor assigned; assigning 0 through the property still
    /// marks it present, so an explicit zero is written.
    /// </summary>
    private int? _nColor;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nColor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nColor
    {
      get { return _nColor ?? default(int); }
      set { _nColor = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nColorSpecified
    {
      get { return _nColor != null; }
      // Acts only when the requested state differs from the current one: on a fresh instance,
      // setting true stores the getter's fallback (0 here), and setting false on a present value
      // clears it back to null.
      set { if(value == (_nColor==null)) _nColor = value ? this.nColor : (int?)null; }
    }
    private bool ShouldSerializenColor() { return nColorSpecified; }
    private void ResetnColor() { nColorSpecified = false; }

    private int? _nID;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nID
    {
      // Unlike the other numeric fields the fallback is -1, so nIDSpecified = true on a fresh
      // object stores -1, and that negative value takes ten bytes as a two's-complement varint.
      get { return _nID ?? -1; }
      set { _nID = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nIDSpecified
    {
      get { return _nID != null; }
      set { if(value == (_nID==null)) _nID = value ? this.nID : (int?)null; }
    }
    private bool ShouldSerializenID() { return nIDSpecified; }
    private void ResetnID() { nIDSpecified = false; }

    private string _szContent;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"szContent", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string szContent
    {
      // A null backing string reads back as empty, and assigning null through the setter makes
      // szContentSpecified false again.
      get { return _szContent ?? ""; }
      set { _szContent = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool szContentSpecified
    {
      get { return _szContent != null; }
      set { if(value == (_szContent==null)) _szContent = value ? this.szContent : (string)null; }
    }
    private bool ShouldSerializeszContent() { return szContentSpecified; }
    private void ResetszContent() { szContentSpecified = false; }

    private int? _nTimeTick;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"nTimeTick", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nTimeTick
    {
      get { return _nTimeTick ?? default(int); }
      set { _nTimeTick = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nTimeTickSpecified
    {
      get { return _nTimeTick != null; }
      set { if(value == (_nTimeTick==null)) _nTimeTick = value ? this.nTimeTick : (int?)null; }
    }
    private bool ShouldSerializenTimeTick() { return nTimeTickSpecified; }
    private void ResetnTimeTick() { nTimeTickSpecified = false; }

    /// <summary>
    /// Lazily created store for fields whose numbers this contract does not declare, letting them
    /// survive a read and rewrite.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

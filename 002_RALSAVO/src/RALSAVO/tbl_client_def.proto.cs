/*
 * Declares two more protobuf-net messages in the same style as the neighbouring contracts.
 * RoomPosInfo pairs one optional integer with a repeated int list and a repeated 64-bit list.
 * WeddingArrange combines an optional integer, a repeated list of strings and one nested ItemBase
 * message. Scalar fields use nullable backing with Specified flags, while lists and the nested
 * message signal absence by being empty or null.
 */
namespace RALSAVO
{
  [global::ProtoBuf.ProtoContract(Name=@"RoomPosInfo")]
  [global::System.Serializable]
  public class RoomPosInfo : global::ProtoBuf.IExtensible
  {
    public RoomPosInfo() {}
    
    private int? _nPosID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nPosID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nPosID
    {
      get { return _nPosID ?? default(int); }
      set { _nPosID = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nPosIDSpecified
    {
      get { return _nPosID != null; }
      set { if(value == (_nPosID==null)) _nPosID = value ? this.nPosID : (int?)null; }
    }
    private bool ShouldSerializenPosID() { return nPosIDSpecified; }
    private void ResetnPosID() { nPosIDSpecified = false; }

    /// <summary>
    /// Lists are created with the instance and never replaced, so code holding a reference sees
    /// items added during deserialization; nothing in this class ties the lengths of arrIndex and
    /// arrRoleID together.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _arrIndex = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(2, Name=@"arrIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> arrIndex
    {
      get { return _arrIndex; }
    }

    private readonly global::System.Collections.Generic.List<long> _arrRoleID = new global::System.Collections.Generic.List<long>();
    /// <summary>
    /// 64-bit ids use varint encoding, so small positive values stay compact on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, Name=@"arrRoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<long> arrRoleID
    {
      get { return _arrRoleID; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::ProtoBuf.ProtoContract(Name=@"WeddingArrange")]
  [global::System.Serializable]
  public class WeddingArrange : global::ProtoBuf.IExtensible
  {
    public WeddingArrange() {}
    
    private int? _nPlaceID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nPlaceID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nPlaceID
    {
      get { return _nPlaceID ?? default(int); }
      set { _nPlaceID = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nPlaceIDSpecified
    {
      get { return _nPlaceID != null; }
      set { if(value == (_nPlaceID==null)) _nPlaceID = value ? this.nPlaceID : (int?)null; }
    }
    private bool ShouldSerializenPlaceID() { return nPlaceIDSpecified; }
    private void ResetnPlaceID() { nPlaceIDSpecified = false; }

    /// <summary>
    /// Each string becomes its own field-2 entry, written in list order.
    /// </summary>
    private readonly global::System.Collections.Generic.List<string> _arrTalk = new global::System.Collections.Generic.List<string>();
    [global::ProtoBuf.ProtoMember(2, Name=@"arrTalk", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> arrTalk
    {
      get { return _arrTalk; }
    }

    /// <summary>
    /// A plain reference instead of the nullable pattern: null means the nested message is absent
    /// and nothing is written, and it has no Specified flag or ShouldSerialize method.
    /// </summary>
    private ItemBase _stItemBase;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"stItemBase", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ItemBase stItemBase
    {
      get { return _stItemBase; }
      set { _stItemBase = value; }
    }
    /// <summary>
    /// Stores unrecognised fields so they round-trip through this message.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}

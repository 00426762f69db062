/*
 * Wraps a single optional integer field, nType, with the same presence pattern as the other
 * messages: an unset value reads 0 and only a set value is written.
 */
namespace RALSAVO
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ItemList")]
  public class ItemList : global::ProtoBuf.IExtensible
  {
    public ItemList() {}
    
    private int? _nType;
    private global::ProtoBuf.IExtension extensionObject;

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    /// <summary>
    /// nType uses tag 2 and no member claims tag 1, so a tag-1 field in incoming data is kept in
    /// the extension object rather than dropped.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nType
    {
      get { return _nType ?? default(int); }
      set { _nType = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nTypeSpecified
    {
      get { return this._nType != null; }
      set { if (value == (this._nType == null))this._nType = value ? this.nType : (int?)null; }
    }
    private bool ShouldSerializenType() { return nTypeSpecified; }
    private void ResetnType() { nTypeSpecified = false; }

  }
}

/*
 * Message of five optional fields, numbered 1 to 5: a PicType, two strings and two integers. The
 * strings default to null and are omitted while null, and the type and integers are omitted at
 * zero. Undeclared fields received from the wire are kept in the extension object.
 */
namespace RALSAVO
{
  /// <summary>
  /// One picture of a role: its kind, storage id and URL.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PicInfo")]
  public class PicInfo : global::ProtoBuf.IExtensible
  {
    public PicInfo() {}

    /// <summary>
    /// default(PicType) is 0, which names no PicType member, so an unset picType reads as the
    /// unnamed value 0.
    /// </summary>
    private PicType _picType = default(PicType);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"picType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(PicType))]
    public PicType picType
    {
      get { return _picType; }
      set { _picType = value; }
    }

    /// <summary>
    /// Null is the default, so reading szFileID or szFileUrl from a message that lacked them gives
    /// null. An empty string differs from the default and is written.
    /// </summary>
    private string _szFileID = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"szFileID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public string szFileID
    {
      get { return _szFileID; }
      set { _szFileID = value; }
    }

    private string _szFileUrl = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"szFileUrl", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public string szFileUrl
    {
      get { return _szFileUrl; }
      set { _szFileUrl = value; }
    }

    private int _nPicID = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"nPicID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int nPicID
    {
      get { return _nPicID; }
      set { _nPicID = value; }
    }

    /// <summary>
    /// Zero is both the default and a possible index, so index 0 is never sent and is recovered
    /// only through the default.
    /// </summary>
    private int _nPicIndex = default(int);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"nPicIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int nPicIndex
    {
      get { return _nPicIndex; }
      set { _nPicIndex = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

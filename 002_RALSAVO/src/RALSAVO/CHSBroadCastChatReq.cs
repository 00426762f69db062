/*
 * Packs one chat send into eight optional protobuf fields numbered 1 to 8, all plain varints
 * except the content string. Each field starts at its type's default, and protobuf-net leaves
 * default values off the wire, so a request with only roleID and content set sends just those two
 * fields.
 */
namespace RALSAVO
{
  /// <summary>
  /// Horn (broadcast) chat on this zone.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CHSBroadCastChatReq")]
  public class CHSBroadCastChatReq : global::ProtoBuf.IExtensible, global::ProtoBuf.IReq
  {
    public CHSBroadCastChatReq() {}

    private long _roleID = default(long);
    /// <summary>
    /// Tag byte 0x08 comes first, then the ID as a varint: 300 goes out as 0xAC 0x02. A negative ID
    /// takes ten bytes because TwosComplement does not ZigZag.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"roleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long roleID
    {
      get { return _roleID; }
      set { _roleID = value; }
    }

    private string _content = null;
    /// <summary>
    /// Null is the default and is not written, so a reader that finds no field 2 leaves this null.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"content", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public string content
    {
      get { return _content; }
      set { _content = value; }
    }

    private ChatType _broadType = default(ChatType);
    /// <summary>
    /// Written as the ChatType member's number; default(ChatType), which is 0, is omitted.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"broadType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ChatType))]
    public ChatType broadType
    {
      get { return _broadType; }
      set { _broadType = value; }
    }

    private int _isUseCard = default(int);
    /// <summary>
    /// This is an int rather than a bool: any nonzero value is sent as it is, and only 0 is
    /// omitted.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"isUseCard", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int isUseCard
    {
      get { return _isUseCard; }
      set { _isUseCard = value; }
    }

    private int _speakerCardID = default(int);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"speakerCardID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int speakerCardID
    {
      get { return _speakerCardID; }
      set { _speakerCardID = value; }
    }

    private int _chatSytle = default(int);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"chatSytle", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int chatSytle
    {
      get { return _chatSytle; }
      set { _chatSytle = value; }
    }

    private int _OptData = default(int);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"OptData", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int OptData
    {
      get { return _OptData; }
      set { _OptData = value; }
    }

    private SpeakerSourceType _nSpeakerSourceType = default(SpeakerSourceType);
    /// <summary>
    /// The tag for field 8 is (8 &lt;&lt; 3) | 0 = 0x40; field numbers up to 15 keep one-byte tags.
    /// </summary>
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"nSpeakerSourceType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(SpeakerSourceType))]
    public SpeakerSourceType nSpeakerSourceType
    {
      get { return _nSpeakerSourceType; }
      set { _nSpeakerSourceType = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Creates the undeclared-field slot only when createIfMissing is true, so unknown fields that
    /// are read in get written back out.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

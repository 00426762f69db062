/*
 * One stored chat line: a message id, the sender and receiver role ids, a style int and the text,
 * each an optional field.
 */
namespace RALSAVO
{
  /// <summary>
  /// One stored chat line.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChatMsgUnit")]
  public class ChatMsgUnit : global::ProtoBuf.IExtensible
  {
    public ChatMsgUnit() {}

    /// <summary>
    /// msgID is a 32-bit int; a 0 id is not written and reads back as 0, so 0 cannot be told apart
    /// from a missing id.
    /// </summary>
    private int _msgID = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"msgID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int msgID
    {
      get { return _msgID; }
      set { _msgID = value; }
    }

    /// <summary>
    /// senderID and recverID are 64-bit, the same width as ChatRoleInfo.roleID, so they can be
    /// compared with it directly.
    /// </summary>
    private long _senderID = default(long);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"senderID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long senderID
    {
      get { return _senderID; }
      set { _senderID = value; }
    }

    private long _recverID = default(long);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"recverID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long recverID
    {
      get { return _recverID; }
      set { _recverID = value; }
    }

    /// <summary>
    /// style is a raw int with no enum behind it here; negative values take ten bytes under
    /// TwosComplement.
    /// </summary>
    private int _style = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"style", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int style
    {
      get { return _style; }
      set { _style = value; }
    }

    /// <summary>
    /// A null content is not written and an absent one reads as null, so display code must handle
    /// null.
    /// </summary>
    private string _content = null;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"content", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public string content
    {
      get { return _content; }
      set { _content = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

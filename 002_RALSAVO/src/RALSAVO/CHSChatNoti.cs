/*
 * Holds one pushed chat line as a protobuf-net message: the sending and receiving roles as nested
 * ChatRoleInfo messages, the text, two ints, the chat kind and a card id. Each property maps to a
 * fixed field tag. Any field left at its default (null or 0) is skipped when writing and reads
 * back as that default, so a receiver cannot tell an absent field from one sent as 0.
 */
namespace RALSAVO
{
  /// <summary>
  /// A chat line pushed to this role.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CHSChatNoti")]
  public class CHSChatNoti : global::ProtoBuf.IExtensible, global::ProtoBuf.INoti
  {
    public CHSChatNoti() {}

    private ChatRoleInfo _srcRoleInfo = null;
    /// <summary>
    /// Tag 1 holds a nested message, and it is null when the field was absent, so readers must
    /// null-check it before reading roleID or rolename.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"srcRoleInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ChatRoleInfo srcRoleInfo
    {
      get { return _srcRoleInfo; }
      set { _srcRoleInfo = value; }
    }

    private ChatRoleInfo _dstRoleInfo = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"dstRoleInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ChatRoleInfo dstRoleInfo
    {
      get { return _dstRoleInfo; }
      set { _dstRoleInfo = value; }
    }

    private string _content = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"content", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public string content
    {
      get { return _content; }
      set { _content = value; }
    }

    private int _chatSytle = default(int);
    /// <summary>
    /// Only tag 4 goes on the wire, so the property could be renamed without changing the binary
    /// format; the spelling chatSytle stands as it is in the Name too.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"chatSytle", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int chatSytle
    {
      get { return _chatSytle; }
      set { _chatSytle = value; }
    }

    private int _timestamp = default(int);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int timestamp
    {
      get { return _timestamp; }
      set { _timestamp = value; }
    }

    /// <summary>
    /// default(ChatType) is 0, which no ChatType member names, so an unset chatType reads as 0
    /// rather than any listed kind.
    /// </summary>
    private ChatType _chatType = default(ChatType);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"chatType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ChatType))]
    public ChatType chatType
    {
      get { return _chatType; }
      set { _chatType = value; }
    }

    private int _speakerCardID = default(int);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"speakerCardID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int speakerCardID
    {
      get { return _speakerCardID; }
      set { _speakerCardID = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Keeps fields whose tags this class does not declare, so they can be written back out instead
    /// of being lost; the store is created lazily when createIfMissing is true.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

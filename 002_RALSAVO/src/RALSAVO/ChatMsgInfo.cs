/*
 * One conversation: the other role's ChatRoleInfo and its stored lines, carried as an entry of
 * CHSGetMsgResp.chatMsgInfoList.
 */
namespace RALSAVO
{
  /// <summary>
  /// Stored chat with one role.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChatMsgInfo")]
  public class ChatMsgInfo : global::ProtoBuf.IExtensible
  {
    public ChatMsgInfo() {}

    /// <summary>
    /// roleInfo is null if the field was absent, so check it before reading its roleID.
    /// </summary>
    private ChatRoleInfo _roleInfo = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"roleInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ChatRoleInfo roleInfo
    {
      get { return _roleInfo; }
      set { _roleInfo = value; }
    }

    /// <summary>
    /// Lines are appended in the order they are read from the wire; an absent field leaves the list
    /// empty, never null.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ChatMsgUnit> _chatMsgList = new global::System.Collections.Generic.List<ChatMsgUnit>();
    [global::ProtoBuf.ProtoMember(2, Name=@"chatMsgList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ChatMsgUnit> chatMsgList
    {
      get { return _chatMsgList; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

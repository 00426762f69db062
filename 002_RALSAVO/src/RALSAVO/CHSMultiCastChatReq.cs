/*
 * A request to send one chat text to several roles: the sender's roleID, the text, a chat kind,
 * the target role ids and two option ints. All scalar fields are optional and skipped when at
 * their default, so a roleID of 0 or a null content is not sent at all.
 */
namespace RALSAVO
{
  /// <summary>
  /// Chat to a list of roles on this zone.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CHSMultiCastChatReq")]
  public class CHSMultiCastChatReq : global::ProtoBuf.IExtensible, global::ProtoBuf.IReq
  {
    public CHSMultiCastChatReq() {}

    private long _roleID = default(long);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"roleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long roleID
    {
      get { return _roleID; }
      set { _roleID = value; }
    }

    private string _content = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"content", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public string content
    {
      get { return _content; }
      set { _content = value; }
    }

    /// <summary>
    /// Left unset, multiType stays 0, which is not a named ChatType, and it is not written.
    /// </summary>
    private ChatType _multiType = default(ChatType);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"multiType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ChatType))]
    public ChatType multiType
    {
      get { return _multiType; }
      set { _multiType = value; }
    }

    /// <summary>
    /// Targets are added to this existing list, as it has no setter. Tag 4 is written as repeated
    /// varints, one per id, so each id goes out even when it is duplicated or 0.
    /// </summary>
    private readonly global::System.Collections.Generic.List<long> _destRoleIDList = new global::System.Collections.Generic.List<long>();
    [global::ProtoBuf.ProtoMember(4, Name=@"destRoleIDList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<long> destRoleIDList
    {
      get { return _destRoleIDList; }
    }

    private int _chatOpt = default(int);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"chatOpt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int chatOpt
    {
      get { return _chatOpt; }
      set { _chatOpt = value; }
    }

    /// <summary>
    /// chatSytle is tag 6 here, while CHSChatNoti carries a field of the same name as tag 4. Tags
    /// are per message, so each class must keep its own.
    /// </summary>
    private int _chatSytle = default(int);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"chatSytle", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int chatSytle
    {
      get { return _chatSytle; }
      set { _chatSytle = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

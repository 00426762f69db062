/*
 * A request naming a role and a chat line by id, with a ways int. All three fields are optional
 * and sent as varints.
 */
namespace RALSAVO
{
  /// <summary>
  /// Marks a chat line as read.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CHSReadMsgReq")]
  public class CHSReadMsgReq : global::ProtoBuf.IExtensible, global::ProtoBuf.IReq
  {
    public CHSReadMsgReq() {}

    private long _roleID = default(long);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"roleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long roleID
    {
      get { return _roleID; }
      set { _roleID = value; }
    }

    /// <summary>
    /// A chatID of 0 equals the default and is not written, so the receiver sees the field as
    /// absent and reads 0.
    /// </summary>
    private long _chatID = default(long);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"chatID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long chatID
    {
      get { return _chatID; }
      set { _chatID = value; }
    }

    /// <summary>
    /// ways is sent as it is, with no range checked here; negative values cost ten bytes under
    /// TwosComplement.
    /// </summary>
    private int _ways = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"ways", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int ways
    {
      get { return _ways; }
      set { _ways = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

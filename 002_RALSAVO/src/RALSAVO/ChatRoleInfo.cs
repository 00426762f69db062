/*
 * A role's id, name, VIP level and zone, carried as a nested message inside CHSChatNoti and
 * ChatMsgInfo.
 */
namespace RALSAVO
{
  /// <summary>
  /// The role on either end of a chat line.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChatRoleInfo")]
  public class ChatRoleInfo : global::ProtoBuf.IExtensible
  {
    public ChatRoleInfo() {}

    /// <summary>
    /// A roleID of 0 is the default, is not written, and reads back as 0.
    /// </summary>
    private long _roleID = default(long);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"roleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long roleID
    {
      get { return _roleID; }
      set { _roleID = value; }
    }

    /// <summary>
    /// A name left null is not sent and decodes as null.
    /// </summary>
    private string _rolename = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"rolename", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public string rolename
    {
      get { return _rolename; }
      set { _rolename = value; }
    }

    /// <summary>
    /// vipLevel is sent as it is; nothing here limits its range.
    /// </summary>
    private int _vipLevel = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"vipLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int vipLevel
    {
      get { return _vipLevel; }
      set { _vipLevel = value; }
    }

    /// <summary>
    /// zoneid is unsigned, so TwosComplement writes it as a plain varint. Values from 2^31 up stay
    /// positive here but turn negative if cast to int; for example, 2147483648 becomes -2147483648.
    /// </summary>
    private uint _zoneid = default(uint);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"zoneid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint zoneid
    {
      get { return _zoneid; }
      set { _zoneid = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

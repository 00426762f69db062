/*
 * Sends one role id as a protobuf-net request, with the id in field 1.
 */
namespace RALSAVO
{
  /// <summary>
  /// Asks for a role's lot (fate label) state.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RLSTLPlayerBaseInfoReq")]
  public class RLSTLPlayerBaseInfoReq : global::ProtoBuf.IExtensible, global::ProtoBuf.IReq
  {
    public RLSTLPlayerBaseInfoReq() {}

    private long _nRoleID = default(long);
    /// <summary>
    /// An id of 0 equals the DefaultValue and is not written, so the request then reaches the
    /// receiver with no fields at all and reads back as 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nRoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long nRoleID
    {
      get { return _nRoleID; }
      set { _nRoleID = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

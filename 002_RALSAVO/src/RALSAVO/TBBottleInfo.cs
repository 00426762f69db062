/*
 * Wraps one bottle in a protobuf-net message with two 64-bit ids. The bottle's content lives in
 * the nested TBBottleProp, which stays null until it is set or read from the wire, and unmapped
 * tags are kept in the extension object.
 */
namespace RALSAVO
{
  /// <summary>
  /// A bottle that reached this role.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TBBottleInfo")]
  public class TBBottleInfo : global::ProtoBuf.IExtensible
  {
    public TBBottleInfo() {}

    private ulong _bottleID = default(ulong);
    /// <summary>
    /// Both ids are ulong values written as varints, so a value of 2^63 or more takes the full ten
    /// bytes. 0 is the default and is not written, so an id of 0 cannot be told apart from a
    /// missing one.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"bottleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong bottleID
    {
      get { return _bottleID; }
      set { _bottleID = value; }
    }

    private ulong _sourceRoleId = default(ulong);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"sourceRoleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong sourceRoleId
    {
      get { return _sourceRoleId; }
      set { _sourceRoleId = value; }
    }

    private TBBottleProp _bottle = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"bottle", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public TBBottleProp bottle
    {
      get { return _bottle; }
      set { _bottle = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

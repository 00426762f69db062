/*
 * Describes one role on a rank line as a protobuf-net message with seven optional fields: a long
 * id, a name, a zone, a gender and three ints. It implements neither IReq nor IResp, only
 * IExtensible. Every field is left off the wire while it holds its default and reads back as that
 * default, so a role sent with all zeros and no name arrives as an empty message.
 */
namespace RALSAVO
{
  /// <summary>
  /// The role shown on a rank line.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RankRoleUnit")]
  public class RankRoleUnit : global::ProtoBuf.IExtensible
  {
    public RankRoleUnit() {}

    private long _entityID = default(long);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"entityID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long entityID
    {
      get { return _entityID; }
      set { _entityID = value; }
    }

    /// <summary>
    /// A null name writes no field 2, while an empty string is still written as a zero-length
    /// field.
    /// </summary>
    private string _name = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }

    private uint _zoneID = default(uint);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"zoneID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint zoneID
    {
      get { return _zoneID; }
      set { _zoneID = value; }
    }

    /// <summary>
    /// default(Gender) is the value 0, so a gender of 0 is not written, and a missing field 4 reads
    /// back as 0.
    /// </summary>
    private Gender _gender = default(Gender);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"gender", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(Gender))]
    public Gender gender
    {
      get { return _gender; }
      set { _gender = value; }
    }

    /// <summary>
    /// headID, level and vipLevel are signed ints written with TwosComplement: 0 is skipped, 1 to
    /// 127 take one byte each, and any negative value takes ten.
    /// </summary>
    private int _headID = default(int);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"headID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int headID
    {
      get { return _headID; }
      set { _headID = value; }
    }

    private int _level = default(int);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int level
    {
      get { return _level; }
      set { _level = value; }
    }

    private int _vipLevel = default(int);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"vipLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int vipLevel
    {
      get { return _vipLevel; }
      set { _vipLevel = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

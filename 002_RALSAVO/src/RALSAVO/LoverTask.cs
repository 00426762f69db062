/*
 * Holds one couple task as a protobuf-net message of seven optional int fields numbered 1 to 7.
 * Each defaults to 0, and with DefaultValue(0) a field still at 0 is left off the wire, so the
 * reader can't tell unset from an explicit 0. The extension object keeps any field numbers this
 * class doesn't declare, so they survive a read and re-serialize.
 */
namespace RALSAVO
{
  /// <summary>
  /// A task of a couple.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LoverTask")]
  public class LoverTask : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// protobuf-net uses this parameterless constructor to make the object before filling its
    /// fields.
    /// </summary>
    public LoverTask() {}

    private int _nTaskID = default(int);
    /// <summary>
    /// Field numbers, not property names, identify members on the wire, so renaming a property is
    /// harmless but renumbering it breaks the other side.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nTaskID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int nTaskID
    {
      get { return _nTaskID; }
      set { _nTaskID = value; }
    }

    private int _nState = default(int);
    /// <summary>
    /// TwosComplement writes ints as plain varints, so a negative value here costs ten bytes; it is
    /// still read back correctly.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int nState
    {
      get { return _nState; }
      set { _nState = value; }
    }

    private int _nTaskType = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"nTaskType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int nTaskType
    {
      get { return _nTaskType; }
      set { _nTaskType = value; }
    }

    private int _nDanceMusicID = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"nDanceMusicID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int nDanceMusicID
    {
      get { return _nDanceMusicID; }
      set { _nDanceMusicID = value; }
    }

    private int _nTaskArgv = default(int);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"nTaskArgv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int nTaskArgv
    {
      get { return _nTaskArgv; }
      set { _nTaskArgv = value; }
    }

    private int _nStdValue = default(int);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"nStdValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int nStdValue
    {
      get { return _nStdValue; }
      set { _nStdValue = value; }
    }

    private int _nForceCompleteMoney = default(int);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"nForceCompleteMoney", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int nForceCompleteMoney
    {
      get { return _nForceCompleteMoney; }
      set { _nForceCompleteMoney = value; }
    }

    /// <summary>
    /// Stays null until protobuf-net asks with createIfMissing true, which happens when it meets
    /// unknown fields.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

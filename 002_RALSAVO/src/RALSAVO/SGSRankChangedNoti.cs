/*
 * Notification carrying an optional long roleid as field 1 and an optional int rank as field 2.
 * Each is stored nullable with its own Specified flag and ShouldSerialize and Reset helpers. The
 * two fields are written independently, so a message may carry either, both or neither.
 */
namespace RALSAVO
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SGSRankChangedNoti")]
  public class SGSRankChangedNoti : global::ProtoBuf.IExtensible, global::ProtoBuf.INoti
  {
    public SGSRankChangedNoti() {}
    
    private long? _roleid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"roleid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long roleid
    {
      get { return _roleid ?? default(long); }
      set { _roleid = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool roleidSpecified
    {
      get { return _roleid != null; }
      set { if (value == (_roleid == null)) _roleid = value ? this.roleid : (long?)null; }
    }
    private bool ShouldSerializeroleid() { return roleidSpecified; }
    private void Resetroleid() { roleidSpecified = false; }
    
    private int? _rank;
    /// <summary>
    /// TwosComplement on an int writes a negative rank as ten bytes, while ranks from 0 to 127 take
    /// one.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int rank
    {
      get { return _rank ?? default(int); }
      set { _rank = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool rankSpecified
    {
      get { return _rank != null; }
      // Setting true on an unset rank records 0. Setting false clears it, so the getter falls back
      // to 0.
      set { if (value == (_rank == null)) _rank = value ? this.rank : (int?)null; }
    }
    private bool ShouldSerializerank() { return rankSpecified; }
    /// <summary>
    /// Resetting goes through rankSpecified, leaving the field unset as it was after construction.
    /// </summary>
    private void Resetrank() { rankSpecified = false; }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}

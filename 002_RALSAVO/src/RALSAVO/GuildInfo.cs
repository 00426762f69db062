/*
 * Holds one guild's record as a protobuf-net message of thirteen optional fields at tags 1 to 13.
 * Each field is a private backing field behind a plain get/set property. Numbers use varint
 * two's-complement encoding, text uses length-prefixed UTF-8 strings, and any tag this class does
 * not know goes to the extension object. A field the sender omits keeps its initializer value, 0
 * or null.
 */
namespace RALSAVO
{
  /// <summary>
  /// A guild as lists and searches show it.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GuildInfo")]
  public class GuildInfo : global::ProtoBuf.IExtensible
  {
    public GuildInfo() {}

    /// <summary>
    /// guildID is unsigned, so values up to 4294967295 fit, and zero is also what an absent ID
    /// reads as.
    /// </summary>
    private uint _guildID = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"guildID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint guildID
    {
      get { return _guildID; }
      set { _guildID = value; }
    }

    /// <summary>
    /// Strings default to null, not to an empty string, so code that reads guildName directly gets
    /// null when the server leaves the field out.
    /// </summary>
    private string _guildName = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"guildName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public string guildName
    {
      get { return _guildName; }
      set { _guildName = value; }
    }

    /// <summary>
    /// memberNum and memContain are separate ints at tags 3 and 4, and nothing here checks one
    /// against the other.
    /// </summary>
    private int _memberNum = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"memberNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int memberNum
    {
      get { return _memberNum; }
      set { _memberNum = value; }
    }

    private int _memContain = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"memContain", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int memContain
    {
      get { return _memContain; }
      set { _memContain = value; }
    }

    private int _guildLevel = default(int);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"guildLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int guildLevel
    {
      get { return _guildLevel; }
      set { _guildLevel = value; }
    }

    private string _masterName = null;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"masterName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public string masterName
    {
      get { return _masterName; }
      set { _masterName = value; }
    }

    private string _lastGuildName = null;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"lastGuildName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public string lastGuildName
    {
      get { return _lastGuildName; }
      set { _lastGuildName = value; }
    }

    /// <summary>
    /// Under TwosComplement a negative int such as -1 is sign-extended to 64 bits and costs ten
    /// bytes on the wire, while 300 costs two.
    /// </summary>
    private int _totalWealth = default(int);
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"totalWealth", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int totalWealth
    {
      get { return _totalWealth; }
      set { _totalWealth = value; }
    }

    private int _guildMedal = default(int);
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"guildMedal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int guildMedal
    {
      get { return _guildMedal; }
      set { _guildMedal = value; }
    }

    private string _declaration = null;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"declaration", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public string declaration
    {
      get { return _declaration; }
      set { _declaration = value; }
    }

    /// <summary>
    /// creatorID is a 64-bit long, wider than guildID, and is written as a varint of up to ten
    /// bytes.
    /// </summary>
    private long _creatorID = default(long);
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"creatorID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long creatorID
    {
      get { return _creatorID; }
      set { _creatorID = value; }
    }

    /// <summary>
    /// guildState is a raw uint, and no enum in this type limits its values.
    /// </summary>
    private uint _guildState = default(uint);
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"guildState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint guildState
    {
      get { return _guildState; }
      set { _guildState = value; }
    }

    /// <summary>
    /// nLastDisbandTime is an unsigned 32-bit number whose unit this class does not fix, and 0 is
    /// what an absent value reads as.
    /// </summary>
    private uint _nLastDisbandTime = default(uint);
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"nLastDisbandTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint nLastDisbandTime
    {
      get { return _nLastDisbandTime; }
      set { _nLastDisbandTime = value; }
    }

    /// <summary>
    /// Extensible.GetExtensionObject creates this only when createIfMissing is true. It holds
    /// fields read from the wire that have no member here, so they are written back out.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

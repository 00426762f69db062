/*
 * Pairs a song ID with its place in the list as two optional int fields at tags 1 and 2, both 0
 * when absent.
 */
namespace RALSAVO
{
  /// <summary>
  /// A guild theme song at its place in the list.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GuildThemeMusic")]
  public class GuildThemeMusic : global::ProtoBuf.IExtensible
  {
    public GuildThemeMusic() {}

    private int _nMusicID = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nMusicID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int nMusicID
    {
      get { return _nMusicID; }
      set { _nMusicID = value; }
    }

    /// <summary>
    /// An absent nIndex reads as 0, so a song at position 0 and a song sent with no position look
    /// the same, and sorting by nIndex puts both ahead of index 1.
    /// </summary>
    private int _nIndex = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int nIndex
    {
      get { return _nIndex; }
      set { _nIndex = value; }
    }

    /// <summary>
    /// Holds unknown tags so they are not lost when the message is encoded again.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

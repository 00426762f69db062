/*
 * Holds a role's private counters and settings as one protobuf-net message: twenty-five optional
 * fields with tags 1 to 25 in declaration order, each a plain backing field behind a get/set
 * property with no checks. Every number and bool carries a DefaultValue equal to its type's
 * default, and the strings default to null, so protobuf-net leaves a field off the wire whenever
 * it holds 0, false or null. A reader therefore cannot tell a field sent as zero from one never
 * sent. Tags this class does not map are kept in the extension object and written back when the
 * object is serialized again.
 */
namespace RALSAVO
{
  /// <summary>
  /// The role data only its owner sees: assets, counters, flags.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RolePrivateInfo")]
  public class RolePrivateInfo : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Leaves every field at its default; protobuf-net calls this constructor and then sets only
    /// the tags present in the message.
    /// </summary>
    public RolePrivateInfo() {}

    private int _nStamina = default(int);
    /// <summary>
    /// TwosComplement writes a plain varint. A stamina of 300 takes two bytes after the one-byte
    /// key, but any negative int is sign-extended to 64 bits and takes ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nStamina", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int nStamina
    {
      get { return _nStamina; }
      set { _nStamina = value; }
    }

    private int _nMoney = default(int);
    /// <summary>
    /// If a message is merged into an existing instance, a money of 0 is absent from the wire, so
    /// the previous value stays in place instead of being cleared.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nMoney", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int nMoney
    {
      get { return _nMoney; }
      set { _nMoney = value; }
    }

    private string _szWords = null;
    /// <summary>
    /// A null value is not written, and an absent field stays null after reading, so code that uses
    /// the words after deserialization must handle null.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"szWords", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public string szWords
    {
      get { return _szWords; }
      set { _szWords = value; }
    }

    private int _nCity = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"nCity", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int nCity
    {
      get { return _nCity; }
      set { _nCity = value; }
    }

    private int _nExperience = default(int);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"nExperience", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int nExperience
    {
      get { return _nExperience; }
      set { _nExperience = value; }
    }

    private int _nDataFlag = default(int);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"nDataFlag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int nDataFlag
    {
      get { return _nDataFlag; }
      set { _nDataFlag = value; }
    }

    private int _nVIPCost = default(int);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"nVIPCost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int nVIPCost
    {
      get { return _nVIPCost; }
      set { _nVIPCost = value; }
    }

    private int _nBestRank = default(int);
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"nBestRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int nBestRank
    {
      get { return _nBestRank; }
      set { _nBestRank = value; }
    }

    private uint _nTodayStoneCnt = default(uint);
    /// <summary>
    /// This counter is unsigned. In unchecked C# arithmetic, subtracting 1 from 0 wraps to
    /// 4294967295, and that value is then written as a five-byte varint.
    /// </summary>
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"nTodayStoneCnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint nTodayStoneCnt
    {
      get { return _nTodayStoneCnt; }
      set { _nTodayStoneCnt = value; }
    }

    private uint _nTodayFruitCnt = default(uint);
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"nTodayFruitCnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint nTodayFruitCnt
    {
      get { return _nTodayFruitCnt; }
      set { _nTodayFruitCnt = value; }
    }

    private uint _nTodayStaminaCnt = default(uint);
    /// <summary>
    /// The daily counters at tags 9 to 12 share this unsigned varint encoding, and nothing in this
    /// class resets them.
    /// </summary>
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"nTodayStaminaCnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint nTodayStaminaCnt
    {
      get { return _nTodayStaminaCnt; }
      set { _nTodayStaminaCnt = value; }
    }

    private uint _nTodayGCoinCnt = default(uint);
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"nTodayGCoinCnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint nTodayGCoinCnt
    {
      get { return _nTodayGCoinCnt; }
      set { _nTodayGCoinCnt = value; }
    }

    private int _nBirthday = default(int);
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"nBirthday", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int nBirthday
    {
      get { return _nBirthday; }
      set { _nBirthday = value; }
    }

    private int _nGCoin = default(int);
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"nGCoin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int nGCoin
    {
      get { return _nGCoin; }
      set { _nGCoin = value; }
    }

    private int _nGWealth = default(int);
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"nGWealth", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int nGWealth
    {
      get { return _nGWealth; }
      set { _nGWealth = value; }
    }

    private int _nSoul = default(int);
    /// <summary>
    /// From tag 16 on, the field key no longer fits in one byte. 16 shifted left by three is 128,
    /// which needs a two-byte varint, so tags 16 to 25 each cost one byte more than tags 1 to 15.
    /// </summary>
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"nSoul", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int nSoul
    {
      get { return _nSoul; }
      set { _nSoul = value; }
    }

    private int _nPrest = default(int);
    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"nPrest", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int nPrest
    {
      get { return _nPrest; }
      set { _nPrest = value; }
    }

    private int _nScore = default(int);
    [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"nScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int nScore
    {
      get { return _nScore; }
      set { _nScore = value; }
    }

    private string _szQQ = null;
    [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"szQQ", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public string szQQ
    {
      get { return _szQQ; }
      set { _szQQ = value; }
    }

    private int _nAchieve = default(int);
    [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"nAchieve", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int nAchieve
    {
      get { return _nAchieve; }
      set { _nAchieve = value; }
    }

    private int _nSlotCnt = default(int);
    [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"nSlotCnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int nSlotCnt
    {
      get { return _nSlotCnt; }
      set { _nSlotCnt = value; }
    }

    private int _nMoneySend = default(int);
    [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"nMoneySend", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int nMoneySend
    {
      get { return _nMoneySend; }
      set { _nMoneySend = value; }
    }

    private int _nGuideStage = default(int);
    [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"nGuideStage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int nGuideStage
    {
      get { return _nGuideStage; }
      set { _nGuideStage = value; }
    }

    private int _nTotalLoginCount = default(int);
    /// <summary>
    /// In unchecked arithmetic, adding 1 to 2147483647 gives -2147483648, which would then be
    /// written at ten bytes like any negative int.
    /// </summary>
    [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name=@"nTotalLoginCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int nTotalLoginCount
    {
      get { return _nTotalLoginCount; }
      set { _nTotalLoginCount = value; }
    }

    private bool _bSVIP = default(bool);
    /// <summary>
    /// false is the default and is not written, so only true appears on the wire, as the one-byte
    /// varint 1.
    /// </summary>
    [global::ProtoBuf.ProtoMember(25, IsRequired = false, Name=@"bSVIP", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool bSVIP
    {
      get { return _bSVIP; }
      set { _bSVIP = value; }
    }

    /// <summary>
    /// Stays null until protobuf-net asks with createIfMissing true, which it does on meeting an
    /// unmapped tag. The Extensible helper allocates the object through the ref, so later calls see
    /// the same instance.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

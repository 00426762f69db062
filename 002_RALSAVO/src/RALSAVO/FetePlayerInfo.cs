/*
 * Holds one player's ranking record as a protobuf-net message with sixteen optional fields:
 * fifteen integer scalars and one nested RoleGeneralInfo. Every scalar follows the same pattern. A
 * nullable backing field records whether the value was ever set, and the public property reads it
 * as 0 when absent. A Specified property exposes and toggles that presence, and the
 * ShouldSerialize and Reset methods let the serializer and designers consult the flag. Only
 * present fields are written, so a fresh instance serializes to an empty message, and wire fields
 * this class does not declare are kept in the extension object.
 */
using System;
using ProtoBuf;

namespace RALSAVO
{
  /// <summary>
  /// The contract name is what protobuf-net reports for this type, for example in generated
  /// schemas. The wire format carries only field numbers, so renaming the class or its properties
  /// does not change the encoded bytes.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FetePlayerInfo")]
  public class FetePlayerInfo : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Every scalar starts null, meaning absent, and genInfo starts null, so nothing is written
    /// until a property is assigned.
    /// </summary>
    public FetePlayerInfo() {}
    
    /// <summary>
    /// Null means the field was not on the wire or has been cleared. A present value of 0 is
    /// distinct from null and is still serialized.
    /// </summary>
    private long? _roleid;
    /// <summary>
    /// Field number 1 identifies roleid on the wire. Changing any of these numbers makes data
    /// already encoded decode into the wrong fields or end up in the extension object.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"roleid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long roleid
    {
      // Reading an absent field yields 0 rather than throwing, so callers that must tell 0 apart
      // from absent have to check roleidSpecified.
      get { return _roleid ?? default(long); }
      // Assigning any value, including 0, marks the field present.
      set { _roleid = value; }
    }
    /// <summary>
    /// XmlIgnore and Browsable(false) keep this flag out of XML output and property grids, while it
    /// stays usable from code.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool roleidSpecified
    {
      get { return _roleid != null; }
      // Acts only when the requested state differs from the current one. Setting true on an absent
      // field stores the getter's result, which is 0, so a fresh object ends up with roleid
      // present as 0. Setting false on a present field nulls it, and setting true on a present
      // field keeps its value.
      set { if (value == (_roleid == null)) _roleid = value ? this.roleid : (long?)null; }
    }
    #region ShouldSerialize *roleid* (remove on change to optional)
    /// <summary>
    /// protobuf-net finds this method by its name and skips the field when it returns false, so
    /// only present values reach the output.
    /// </summary>
    private bool ShouldSerializeroleid() { return roleidSpecified; }
    /// <summary>
    /// Resetting marks the field absent, after which the getter reads 0 again.
    /// </summary>
    private void Resetroleid() { roleidSpecified = false; }
    #endregion
    private int? _score;
    /// <summary>
    /// score is a signed int under TwosComplement, so it is sign-extended to 64 bits. A negative
    /// score such as -1 encodes as a ten-byte varint, while 0 to 127 take one byte.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int score
    {
      get { return _score ?? default(int); }
      set { _score = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool scoreSpecified
    {
      get { return _score != null; }
      // With _score at 7, setting scoreSpecified to true changes nothing and keeps 7. Setting it
      // to false drops the 7, and setting it to true again restores presence with 0, not 7.
      set { if (value == (_score == null)) _score = value ? this.score : (int?)null; }
    }
    #region ShouldSerialize *score* (remove on change to optional)
    private bool ShouldSerializescore() { return scoreSpecified; }
    private void Resetscore() { scoreSpecified = false; }
    #endregion
    private int? _grade;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"grade", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int grade
    {
      get { return _grade ?? default(int); }
      set { _grade = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool gradeSpecified
    {
      get { return _grade != null; }
      set { if (value == (_grade == null)) _grade = value ? this.grade : (int?)null; }
    }
    #region ShouldSerialize *grade* (remove on change to optional)
    private bool ShouldSerializegrade() { return gradeSpecified; }
    private void Resetgrade() { gradeSpecified = false; }
    #endregion
    /// <summary>
    /// This recordTime is held in 64 bits, so it accepts values beyond the 32-bit unsigned range of
    /// the recordTime in FeteRecordInfo.
    /// </summary>
    private long? _recordTime;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"recordTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long recordTime
    {
      get { return _recordTime ?? default(long); }
      set { _recordTime = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool recordTimeSpecified
    {
      get { return _recordTime != null; }
      set { if (value == (_recordTime == null)) _recordTime = value ? this.recordTime : (long?)null; }
    }
    #region ShouldSerialize *recordTime* (remove on change to optional)
    private bool ShouldSerializerecordTime() { return recordTimeSpecified; }
    private void ResetrecordTime() { recordTimeSpecified = false; }
    #endregion
    private int? _rank;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
      set { if (value == (_rank == null)) _rank = value ? this.rank : (int?)null; }
    }
    #region ShouldSerialize *rank* (remove on change to optional)
    private bool ShouldSerializerank() { return rankSpecified; }
    private void Resetrank() { rankSpecified = false; }
    #endregion
    private int? _lostCount;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"lostCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int lostCount
    {
      get { return _lostCount ?? default(int); }
      set { _lostCount = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool lostCountSpecified
    {
      get { return _lostCount != null; }
      set { if (value == (_lostCount == null)) _lostCount = value ? this.lostCount : (int?)null; }
    }
    #region ShouldSerialize *lostCount* (remove on change to optional)
    private bool ShouldSerializelostCount() { return lostCountSpecified; }
    private void ResetlostCount() { lostCountSpecified = false; }
    #endregion
    private int? _winCount;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"winCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int winCount
    {
      get { return _winCount ?? default(int); }
      set { _winCount = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool winCountSpecified
    {
      get { return _winCount != null; }
      set { if (value == (_winCount == null)) _winCount = value ? this.winCount : (int?)null; }
    }
    #region ShouldSerialize *winCount* (remove on change to optional)
    private bool ShouldSerializewinCount() { return winCountSpecified; }
    private void ResetwinCount() { winCountSpecified = false; }
    #endregion
    private int? _gameCount;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"gameCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int gameCount
    {
      get { return _gameCount ?? default(int); }
      set { _gameCount = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool gameCountSpecified
    {
      get { return _gameCount != null; }
      set { if (value == (_gameCount == null)) _gameCount = value ? this.gameCount : (int?)null; }
    }
    #region ShouldSerialize *gameCount* (remove on change to optional)
    private bool ShouldSerializegameCount() { return gameCountSpecified; }
    private void ResetgameCount() { gameCountSpecified = false; }
    #endregion
    private int? _lostTotalCount;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"lostTotalCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int lostTotalCount
    {
      get { return _lostTotalCount ?? default(int); }
      set { _lostTotalCount = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool lostTotalCountSpecified
    {
      get { return _lostTotalCount != null; }
      set { if (value == (_lostTotalCount == null)) _lostTotalCount = value ? this.lostTotalCount : (int?)null; }
    }
    #region ShouldSerialize *lostTotalCount* (remove on change to optional)
    private bool ShouldSerializelostTotalCount() { return lostTotalCountSpecified; }
    private void ResetlostTotalCount() { lostTotalCountSpecified = false; }
    #endregion
    private int? _winTotalCount;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"winTotalCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int winTotalCount
    {
      get { return _winTotalCount ?? default(int); }
      set { _winTotalCount = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool winTotalCountSpecified
    {
      get { return _winTotalCount != null; }
      set { if (value == (_winTotalCount == null)) _winTotalCount = value ? this.winTotalCount : (int?)null; }
    }
    #region ShouldSerialize *winTotalCount* (remove on change to optional)
    private bool ShouldSerializewinTotalCount() { return winTotalCountSpecified; }
    private void ResetwinTotalCount() { winTotalCountSpecified = false; }
    #endregion
    private int? _gameTotalCount;
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"gameTotalCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int gameTotalCount
    {
      get { return _gameTotalCount ?? default(int); }
      set { _gameTotalCount = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool gameTotalCountSpecified
    {
      get { return _gameTotalCount != null; }
      set { if (value == (_gameTotalCount == null)) _gameTotalCount = value ? this.gameTotalCount : (int?)null; }
    }
    #region ShouldSerialize *gameTotalCount* (remove on change to optional)
    private bool ShouldSerializegameTotalCount() { return gameTotalCountSpecified; }
    private void ResetgameTotalCount() { gameTotalCountSpecified = false; }
    #endregion
    private int? _continueWin;
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"continueWin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int continueWin
    {
      get { return _continueWin ?? default(int); }
      set { _continueWin = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool continueWinSpecified
    {
      get { return _continueWin != null; }
      set { if (value == (_continueWin == null)) _continueWin = value ? this.continueWin : (int?)null; }
    }
    #region ShouldSerialize *continueWin* (remove on change to optional)
    private bool ShouldSerializecontinueWin() { return continueWinSpecified; }
    private void ResetcontinueWin() { continueWinSpecified = false; }
    #endregion
    private int? _maxScore;
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"maxScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int maxScore
    {
      get { return _maxScore ?? default(int); }
      set { _maxScore = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool maxScoreSpecified
    {
      get { return _maxScore != null; }
      set { if (value == (_maxScore == null)) _maxScore = value ? this.maxScore : (int?)null; }
    }
    #region ShouldSerialize *maxScore* (remove on change to optional)
    private bool ShouldSerializemaxScore() { return maxScoreSpecified; }
    private void ResetmaxScore() { maxScoreSpecified = false; }
    #endregion
    private int? _maxRank;
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"maxRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int maxRank
    {
      get { return _maxRank ?? default(int); }
      set { _maxRank = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool maxRankSpecified
    {
      get { return _maxRank != null; }
      set { if (value == (_maxRank == null)) _maxRank = value ? this.maxRank : (int?)null; }
    }
    #region ShouldSerialize *maxRank* (remove on change to optional)
    private bool ShouldSerializemaxRank() { return maxRankSpecified; }
    private void ResetmaxRank() { maxRankSpecified = false; }
    #endregion
    private int? _maxContinueWin;
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"maxContinueWin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int maxContinueWin
    {
      get { return _maxContinueWin ?? default(int); }
      set { _maxContinueWin = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool maxContinueWinSpecified
    {
      get { return _maxContinueWin != null; }
      set { if (value == (_maxContinueWin == null)) _maxContinueWin = value ? this.maxContinueWin : (int?)null; }
    }
    #region ShouldSerialize *maxContinueWin* (remove on change to optional)
    private bool ShouldSerializemaxContinueWin() { return maxContinueWinSpecified; }
    private void ResetmaxContinueWin() { maxContinueWinSpecified = false; }
    #endregion
    /// <summary>
    /// Unlike the scalars, presence here is simply non-null: there is no Specified flag, and a null
    /// genInfo is not written.
    /// </summary>
    private RoleGeneralInfo _genInfo = null;
    /// <summary>
    /// Field number 16 is the first that needs a two-byte field key, since the keys for numbers 1
    /// through 15 fit in one byte. DataFormat.Default encodes the object as a length-delimited
    /// nested message.
    /// </summary>
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"genInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RoleGeneralInfo genInfo
    {
      // Returns the stored reference itself, so changes made through it affect this message.
      get { return _genInfo; }
      set { _genInfo = value; }
    }
    /// <summary>
    /// Created lazily by protobuf-net and holding any wire fields this class does not declare, so
    /// they are written back out when the message is serialized again.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Delegates to Extensible.GetExtensionObject. That call returns the stored extension, creates
    /// one when createIfMissing is true and none exists yet, and otherwise can return null.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}

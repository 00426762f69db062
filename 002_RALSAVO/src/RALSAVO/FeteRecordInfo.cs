/*
 * Holds one record entry as a protobuf-net message with five optional integer fields, following
 * the same pattern as FetePlayerInfo. Nullable backing fields mark presence, the public properties
 * read absent values as 0, and the Specified properties toggle presence. The ShouldSerialize
 * methods leave absent fields out of the output, and wire fields this class does not declare are
 * kept in the extension object so they survive a round trip.
 */
using System;
using ProtoBuf;

namespace RALSAVO
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FeteRecordInfo")]
  public class FeteRecordInfo : global::ProtoBuf.IExtensible
  {
    public FeteRecordInfo() {}
    
    private long? _enemyid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"enemyid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long enemyid
    {
      get { return _enemyid ?? default(long); }
      set { _enemyid = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool enemyidSpecified
    {
      get { return _enemyid != null; }
      set { if (value == (_enemyid == null)) _enemyid = value ? this.enemyid : (long?)null; }
    }
    #region ShouldSerialize *enemyid* (remove on change to optional)
    private bool ShouldSerializeenemyid() { return enemyidSpecified; }
    private void Resetenemyid() { enemyidSpecified = false; }
    #endregion
    /// <summary>
    /// enemystage is unsigned 32-bit, so TwosComplement writes it as a plain varint. For example,
    /// 300 takes two bytes and uint.MaxValue takes five.
    /// </summary>
    private uint? _enemystage;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"enemystage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint enemystage
    {
      get { return _enemystage ?? default(uint); }
      set { _enemystage = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool enemystageSpecified
    {
      get { return _enemystage != null; }
      // Setting this flag to true on an absent field stores 0u, and setting it to false on a
      // present field discards the stored value.
      set { if (value == (_enemystage == null)) _enemystage = value ? this.enemystage : (uint?)null; }
    }
    #region ShouldSerialize *enemystage* (remove on change to optional)
    private bool ShouldSerializeenemystage() { return enemystageSpecified; }
    private void Resetenemystage() { enemystageSpecified = false; }
    #endregion
    /// <summary>
    /// Being a uint, this recordTime cannot hold values above 4294967295, unlike the long
    /// recordTime in FetePlayerInfo. Copying from that field into this one needs an explicit
    /// narrowing cast.
    /// </summary>
    private uint? _recordTime;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"recordTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint recordTime
    {
      get { return _recordTime ?? default(uint); }
      set { _recordTime = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool recordTimeSpecified
    {
      get { return _recordTime != null; }
      set { if (value == (_recordTime == null)) _recordTime = value ? this.recordTime : (uint?)null; }
    }
    #region ShouldSerialize *recordTime* (remove on change to optional)
    private bool ShouldSerializerecordTime() { return recordTimeSpecified; }
    private void ResetrecordTime() { recordTimeSpecified = false; }
    #endregion
    /// <summary>
    /// changeScore is signed, so a negative change such as -5 is sign-extended to 64 bits and
    /// encodes as ten bytes under TwosComplement.
    /// </summary>
    private int? _changeScore;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"changeScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int changeScore
    {
      // An absent value reads as 0, which cannot be told apart from a real change of 0 without
      // checking changeScoreSpecified.
      get { return _changeScore ?? default(int); }
      set { _changeScore = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool changeScoreSpecified
    {
      get { return _changeScore != null; }
      set { if (value == (_changeScore == null)) _changeScore = value ? this.changeScore : (int?)null; }
    }
    #region ShouldSerialize *changeScore* (remove on change to optional)
    private bool ShouldSerializechangeScore() { return changeScoreSpecified; }
    private void ResetchangeScore() { changeScoreSpecified = false; }
    #endregion
    private int? _gameRet;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"gameRet", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int gameRet
    {
      get { return _gameRet ?? default(int); }
      set { _gameRet = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool gameRetSpecified
    {
      get { return _gameRet != null; }
      set { if (value == (_gameRet == null)) _gameRet = value ? this.gameRet : (int?)null; }
    }
    #region ShouldSerialize *gameRet* (remove on change to optional)
    /// <summary>
    /// Returns false while gameRet is absent, so the serializer omits field 5.
    /// </summary>
    private bool ShouldSerializegameRet() { return gameRetSpecified; }
    private void ResetgameRet() { gameRetSpecified = false; }
    #endregion
    /// <summary>
    /// Holds wire fields this class does not declare, so they survive a decode followed by a
    /// re-encode.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}

/*
 * Defines a protobuf-net ranking record with an optional rank type, current and previous rank, a
 * displayed value and a raw value under tags 1 to 5, plus two optional nested RankRoleUnit
 * messages under tags 7 and 8. As in the other messages, the scalar fields keep presence in
 * nullable backing fields with Specified, ShouldSerialize and Reset helpers. The nested messages
 * count as absent only when their reference is null. Unknown tags read from the wire, including a
 * tag 6 if one arrives, are kept in the extension object instead of being dropped.
 */
namespace RALSAVO
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RankInfoUnit")]
  public class RankInfoUnit : global::ProtoBuf.IExtensible
  {
		
    public RankInfoUnit() {}
    
    private RALSAVO.RankType? _rankType;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"rankType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public RALSAVO.RankType rankType
    {
      // An unset rank type reads as enmRankType_None, while rankTypeSpecified still reports false.
      // Reading the property alone therefore cannot tell a stored None from an absent field.
      get { return _rankType ?? RALSAVO.RankType.enmRankType_None; }
      set { _rankType = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool rankTypeSpecified
    {
      get { return _rankType != null; }
      // Switching presence on copies the enmRankType_None fallback into the field. Switching it
      // off while a type is stored returns the field to null.
      set { if (value == (_rankType == null)) _rankType = value ? this.rankType : (RALSAVO.RankType?)null; }
    }
    private bool ShouldSerializerankType() { return rankTypeSpecified; }
    private void ResetrankType() { rankTypeSpecified = false; }
    
    private int? _currRank;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"currRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int currRank
    {
      get { return _currRank ?? default(int); }
      set { _currRank = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool currRankSpecified
    {
      get { return _currRank != null; }
      set { if (value == (_currRank == null)) _currRank = value ? this.currRank : (int?)null; }
    }
    private bool ShouldSerializecurrRank() { return currRankSpecified; }
    private void ResetcurrRank() { currRankSpecified = false; }
    
    private int? _lastRank;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"lastRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int lastRank
    {
      get { return _lastRank ?? default(int); }
      set { _lastRank = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool lastRankSpecified
    {
      get { return _lastRank != null; }
      // A missing lastRank reads as 0, as currRank does. Code that must tell "no previous rank"
      // apart from a rank of 0 has to check lastRankSpecified.
      set { if (value == (_lastRank == null)) _lastRank = value ? this.lastRank : (int?)null; }
    }
    private bool ShouldSerializelastRank() { return lastRankSpecified; }
    private void ResetlastRank() { lastRankSpecified = false; }
    
    private long? _showRankValue;  
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"showRankValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long showRankValue
    {
      // showRankValue and rankValue are independent tags. Nothing here keeps them in step, so each
      // must be set on its own.
      get { return _showRankValue ?? default(long); }
      set { _showRankValue = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool showRankValueSpecified
    {
      get { return _showRankValue != null; }
      set { if (value == (_showRankValue == null)) _showRankValue = value ? this.showRankValue : (long?)null; }
    }
    private bool ShouldSerializeshowRankValue() { return showRankValueSpecified; }
    private void ResetshowRankValue() { showRankValueSpecified = false; }
    
    private long? _rankValue;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"rankValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long rankValue
    {
      get { return _rankValue ?? default(long); }
      set { _rankValue = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool rankValueSpecified
    {
      get { return _rankValue != null; }
      set { if (value == (_rankValue == null)) _rankValue = value ? this.rankValue : (long?)null; }
    }
    private bool ShouldSerializerankValue() { return rankValueSpecified; }
    private void ResetrankValue() { rankValueSpecified = false; }
    
    private RALSAVO.RankRoleUnit _roleInfo = null;           
    /// <summary>
    /// There is no nullable wrapper here, so the reference itself marks presence. A null roleInfo
    /// is left out of the output, and any non-null instance is written as nested message 7.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"roleInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RALSAVO.RankRoleUnit roleInfo
    {
      get { return _roleInfo; }
      set { _roleInfo = value; }
    }
    
    private RALSAVO.RankRoleUnit _ohterInfo = null;               
    /// <summary>
    /// The contract name keeps the spelling ohterInfo. Like roleInfo, this field defaults to null
    /// and is written only when assigned.
    /// </summary>
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"ohterInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RALSAVO.RankRoleUnit ohterInfo
    {
      get { return _ohterInfo; }
      set { _ohterInfo = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}

/*
 * A protobuf-net message contract for one player's PK entry: eight optional scalar fields and an
 * optional nested RoleGeneralInfo, bound to wire tags 1 to 9. Each scalar keeps a nullable backing
 * field, so the object can tell "never set" from "set to zero". The public property hides the null
 * by returning the type's default. The paired Specified property and the ShouldSerialize and Reset
 * methods expose and clear that presence flag for the serializer. Unrecognized fields read from
 * the wire are kept in the extension object.
 */
namespace RALSAVO
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PKPlayerInfo")]
  public class PKPlayerInfo : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Null means the field was absent when read or was never assigned. Any assignment through
    /// roleID, even 0, makes it present, so it is then written.
    /// </summary>
    private long? _roleID;
    private int? _rank;
    private bool? _canpk;
    private int? _lastSendPKMoment;
    private int? _availablePKTimes;
    private int? _lastCDMoment;
    private int? _todayBuyPKTimes;
    private int? _bestRank;
    /// <summary>
    /// For this reference-typed field, null alone marks the field as absent; it has no Specified
    /// companion.
    /// </summary>
    private RoleGeneralInfo _genInfo = null;
    /// <summary>
    /// Holds fields whose tags this contract does not know, so they survive a read-then-write round
    /// trip. It stays null until GetExtensionObject is asked to create it.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    
    public PKPlayerInfo() {}
    
    /// <summary>
    /// Tag 1 is the wire identity of this field, so renumbering breaks exchange with existing
    /// peers. TwosComplement writes a plain varint, so a negative ID costs ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"roleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long roleID
    {
      // Returns 0 when unset, so callers must check roleIDSpecified to tell a missing ID from a
      // real 0.
      get { return _roleID ?? default(long); }
      set { _roleID = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool roleIDSpecified
    {
      get { return _roleID != null; }
      // Acts only when the presence state would change. Setting true on a fresh object stores the
      // current default (0) as an explicit value. Setting false on a present value nulls it.
      // Setting true when already present, or false when already absent, does nothing.
      set { if (value == (_roleID == null)) _roleID = value ? this.roleID : (long?)null; }
    }
    /// <summary>
    /// protobuf-net finds ShouldSerialize and Reset methods by name through reflection, so they can
    /// stay private. An unset field is then left out of the output.
    /// </summary>
    private bool ShouldSerializeroleID() { return roleIDSpecified; }
    private void ResetroleID() { roleIDSpecified = false; }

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
      set { if (value == (_rank == null)) _rank = value ? this.rank : (int?)null; }
    }
    private bool ShouldSerializerank() { return rankSpecified; }
    private void Resetrank() { rankSpecified = false; }

    /// <summary>
    /// Default format writes the bool as a varint 0 or 1. An explicitly stored false is still sent,
    /// while an unset one is not.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"canpk", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool canpk
    {
      get { return _canpk ?? default(bool); }
      set { _canpk = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool canpkSpecified
    {
      get { return _canpk != null; }
      set { if (value == (_canpk == null)) _canpk = value ? this.canpk : (bool?)null; }
    }
    private bool ShouldSerializecanpk() { return canpkSpecified; }
    private void Resetcanpk() { canpkSpecified = false; }

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"lastSendPKMoment", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int lastSendPKMoment
    {
      get { return _lastSendPKMoment ?? default(int); }
      set { _lastSendPKMoment = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool lastSendPKMomentSpecified
    {
      get { return _lastSendPKMoment != null; }
      set { if (value == (_lastSendPKMoment == null)) _lastSendPKMoment = value ? this.lastSendPKMoment : (int?)null; }
    }
    private bool ShouldSerializelastSendPKMoment() { return lastSendPKMomentSpecified; }
    private void ResetlastSendPKMoment() { lastSendPKMomentSpecified = false; }

    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"availablePKTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int availablePKTimes
    {
      get { return _availablePKTimes ?? default(int); }
      set { _availablePKTimes = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool availablePKTimesSpecified
    {
      get { return _availablePKTimes != null; }
      set { if (value == (_availablePKTimes == null)) _availablePKTimes = value ? this.availablePKTimes : (int?)null; }
    }
    private bool ShouldSerializeavailablePKTimes() { return availablePKTimesSpecified; }
    private void ResetavailablePKTimes() { availablePKTimesSpecified = false; }

    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"lastCDMoment", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int lastCDMoment
    {
      get { return _lastCDMoment ?? default(int); }
      set { _lastCDMoment = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool lastCDMomentSpecified
    {
      get { return _lastCDMoment != null; }
      set { if (value == (_lastCDMoment == null)) _lastCDMoment = value ? this.lastCDMoment : (int?)null; }
    }
    private bool ShouldSerializelastCDMoment() { return lastCDMomentSpecified; }
    private void ResetlastCDMoment() { lastCDMomentSpecified = false; }

    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"todayBuyPKTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int todayBuyPKTimes
    {
      get { return _todayBuyPKTimes ?? default(int); }
      set { _todayBuyPKTimes = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool todayBuyPKTimesSpecified
    {
      get { return _todayBuyPKTimes != null; }
      set { if (value == (_todayBuyPKTimes == null)) _todayBuyPKTimes = value ? this.todayBuyPKTimes : (int?)null; }
    }
    private bool ShouldSerializetodayBuyPKTimes() { return todayBuyPKTimesSpecified; }
    private void ResettodayBuyPKTimes() { todayBuyPKTimesSpecified = false; }

    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"bestRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int bestRank
    {
      get { return _bestRank ?? default(int); }
      set { _bestRank = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool bestRankSpecified
    {
      get { return _bestRank != null; }
      set { if (value == (_bestRank == null)) _bestRank = value ? this.bestRank : (int?)null; }
    }
    private bool ShouldSerializebestRank() { return bestRankSpecified; }
    private void ResetbestRank() { bestRankSpecified = false; }

    /// <summary>
    /// DefaultValue(null) tells serializers that null is the default, so a null genInfo is skipped
    /// rather than written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"genInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RoleGeneralInfo genInfo
    {
      get { return _genInfo; }
      set { _genInfo = value; }
    }

    /// <summary>
    /// The explicit interface implementation keeps the extension hook off the public surface. The
    /// library helper creates the store lazily through the ref when createIfMissing is true.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}

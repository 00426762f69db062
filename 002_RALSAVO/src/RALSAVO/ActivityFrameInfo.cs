/*
 * Holds seven optional 32-bit integer fields of one protocol-buffer message and remembers which
 * were set, so an explicit 0 differs from an absent field. Each field pairs a nullable store with
 * a getter that reports 0 when unset, a Specified flag that reads or toggles presence, and private
 * ShouldSerialize/Reset hooks that protobuf-net calls by name to skip or clear the field on write.
 * Tags not declared here are kept in the extension object so they survive a read-and-write round
 * trip.
 */
namespace RALSAVO
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ActivityFrameInfo")]
  public class ActivityFrameInfo : global::ProtoBuf.IExtensible
  {
    public ActivityFrameInfo() {}
    
    /// <summary>
    /// Null means absent or cleared through the Specified flag; any assignment through the
    /// property, even 0, makes the field present.
    /// </summary>
    private int? _BigType;
    private int? _Type;
    private int? _PreTime;
    private int? _StartTime;
    private int? _EndTime;
    private int? _PrizeTime;
    private int? _Open;
    /// <summary>
    /// Holds fields read from tags that this contract does not declare.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// Explicit interface implementation; with createIfMissing true the extension store is
    /// allocated on first use, otherwise it stays null until unknown tags are read.
    /// </summary>
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    /// <summary>
    /// Tags 1 to 7 are the wire identity of the fields; TwosComplement writes a plain varint, so a
    /// negative value takes ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"BigType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int BigType
    {
      get { return _BigType ?? default(int); }
      set { _BigType = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool BigTypeSpecified
    {
      get { return this._BigType != null; }
      // Acts only when the requested state differs from the current one: true on an unset field
      // stores the getter's 0, false on a set field stores null, and a repeated request keeps the
      // existing value.
      set { if (value == (this._BigType == null))this._BigType = value ? this.BigType : (int?)null; }
    }
    /// <summary>
    /// Returning false keeps tag 1 out of the output.
    /// </summary>
    private bool ShouldSerializeBigType() { return BigTypeSpecified; }
    private void ResetBigType() { BigTypeSpecified = false; }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Type
    {
      get { return _Type ?? default(int); }
      set { _Type = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool TypeSpecified
    {
      get { return this._Type != null; }
      set { if (value == (this._Type == null))this._Type = value ? this.Type : (int?)null; }
    }
    private bool ShouldSerializeType() { return TypeSpecified; }
    private void ResetType() { TypeSpecified = false; }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"PreTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int PreTime
    {
      get { return _PreTime ?? default(int); }
      set { _PreTime = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool PreTimeSpecified
    {
      get { return this._PreTime != null; }
      set { if (value == (this._PreTime == null))this._PreTime = value ? this.PreTime : (int?)null; }
    }
    private bool ShouldSerializePreTime() { return PreTimeSpecified; }
    private void ResetPreTime() { PreTimeSpecified = false; }

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"StartTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int StartTime
    {
      get { return _StartTime ?? default(int); }
      set { _StartTime = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool StartTimeSpecified
    {
      get { return this._StartTime != null; }
      set { if (value == (this._StartTime == null))this._StartTime = value ? this.StartTime : (int?)null; }
    }
    private bool ShouldSerializeStartTime() { return StartTimeSpecified; }
    private void ResetStartTime() { StartTimeSpecified = false; }

    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"EndTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int EndTime
    {
      get { return _EndTime ?? default(int); }
      set { _EndTime = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool EndTimeSpecified
    {
      get { return this._EndTime != null; }
      set { if (value == (this._EndTime == null))this._EndTime = value ? this.EndTime : (int?)null; }
    }
    private bool ShouldSerializeEndTime() { return EndTimeSpecified; }
    private void ResetEndTime() { EndTimeSpecified = false; }

    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"PrizeTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int PrizeTime
    {
      get { return _PrizeTime ?? default(int); }
      set { _PrizeTime = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool PrizeTimeSpecified
    {
      get { return this._PrizeTime != null; }
      set { if (value == (this._PrizeTime == null))this._PrizeTime = value ? this.PrizeTime : (int?)null; }
    }
    private bool ShouldSerializePrizeTime() { return PrizeTimeSpecified; }
    private void ResetPrizeTime() { PrizeTimeSpecified = false; }

    /// <summary>
    /// Example: Open reads 0 while unset; OpenSpecified = true then writes an explicit 0, and Open
    /// = 5 followed by OpenSpecified = false drops the field again.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"Open", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Open
    {
      get { return _Open ?? default(int); }
      set { _Open = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool OpenSpecified
    {
      get { return this._Open != null; }
      set { if (value == (this._Open == null))this._Open = value ? this.Open : (int?)null; }
    }
    private bool ShouldSerializeOpen() { return OpenSpecified; }
    /// <summary>
    /// Same effect as assigning OpenSpecified false.
    /// </summary>
    private void ResetOpen() { OpenSpecified = false; }

  }
}

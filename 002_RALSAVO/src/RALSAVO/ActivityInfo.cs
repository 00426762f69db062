/*
 * Carries sixteen optional fields of one protocol-buffer message: fifteen 32-bit integers and one
 * ActivityState value. Each field is stored nullable so presence survives: the getter substitutes
 * a default when absent, the Specified flag reports or toggles presence, and the private
 * ShouldSerialize/Reset pair named after the property lets protobuf-net skip or clear the field.
 * Tags read from the wire that no member declares land in the extension object and are written
 * back out with the rest.
 */
namespace RALSAVO
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ActivityInfo")]
  public class ActivityInfo : global::ProtoBuf.IExtensible
  {
    public ActivityInfo() {}
    
    /// <summary>
    /// Backing stores are nullable so an explicit 0 and an absent field stay distinct; only null
    /// values are skipped when serializing.
    /// </summary>
    private int? _ID;
    private int? _BigType;
    private int? _Type;
    private int? _SubType;
    private int? _Progress_1;
    private int? _StdValue_1;
    private int? _Progress_2;
    private int? _StdValue_2;
    private int? _Progress_3;
    private int? _StdValue_3;
    /// <summary>
    /// An unset State reads as enmActivityState_Received, fixed in the getter below, rather than
    /// through default() as the integer fields do.
    /// </summary>
    private ActivityState? _State;
    private int? _option_1;
    private int? _option_2;
    private int? _option_3;
    private int? _option_4;
    private int? _option_5;
    /// <summary>
    /// Filled by protobuf-net only when the input contains tags outside 1 to 16.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// Explicit interface implementation; passing createIfMissing true allocates the store on first
    /// use, false leaves it null if nothing unknown was read.
    /// </summary>
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    /// <summary>
    /// Tag numbers 1 to 16 run in declaration order and are part of the wire format; changing one
    /// makes existing encoded data decode into the wrong property or into the extension object.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ID
    {
      get { return _ID ?? default(int); }
      set { _ID = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool IDSpecified
    {
      get { return this._ID != null; }
      // The guard compares the requested flag with current presence, so only a change does
      // anything: true on an unset ID stores 0 from the getter, false on a set ID stores null, and
      // a repeated request keeps the existing value.
      set { if (value == (this._ID == null))this._ID = value ? this.ID : (int?)null; }
    }
    /// <summary>
    /// Looked up by name through reflection by protobuf-net; returning false keeps tag 1 out of the
    /// output.
    /// </summary>
    private bool ShouldSerializeID() { return IDSpecified; }
    private void ResetID() { IDSpecified = false; }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"BigType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int BigType
    {
      // Returns 0 both for an absent BigType and for one sent as 0; BigTypeSpecified tells the two
      // apart.
      get { return _BigType ?? default(int); }
      set { _BigType = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool BigTypeSpecified
    {
      get { return this._BigType != null; }
      set { if (value == (this._BigType == null))this._BigType = value ? this.BigType : (int?)null; }
    }
    private bool ShouldSerializeBigType() { return BigTypeSpecified; }
    private void ResetBigType() { BigTypeSpecified = false; }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"Type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"SubType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int SubType
    {
      get { return _SubType ?? default(int); }
      set { _SubType = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool SubTypeSpecified
    {
      get { return this._SubType != null; }
      set { if (value == (this._SubType == null))this._SubType = value ? this.SubType : (int?)null; }
    }
    private bool ShouldSerializeSubType() { return SubTypeSpecified; }
    private void ResetSubType() { SubTypeSpecified = false; }

    /// <summary>
    /// Progress_1 through StdValue_3 occupy tags 5 to 10 as three alternating pairs and follow the
    /// same presence rules as the fields above.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"Progress_1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Progress_1
    {
      // Any write, 0 included, marks Progress_1 present, so assigning 0 still emits tag 5 with
      // value 0.
      get { return _Progress_1 ?? default(int); }
      set { _Progress_1 = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool Progress_1Specified
    {
      get { return this._Progress_1 != null; }
      set { if (value == (this._Progress_1 == null))this._Progress_1 = value ? this.Progress_1 : (int?)null; }
    }
    private bool ShouldSerializeProgress_1() { return Progress_1Specified; }
    private void ResetProgress_1() { Progress_1Specified = false; }

    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"StdValue_1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int StdValue_1
    {
      get { return _StdValue_1 ?? default(int); }
      set { _StdValue_1 = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool StdValue_1Specified
    {
      get { return this._StdValue_1 != null; }
      set { if (value == (this._StdValue_1 == null))this._StdValue_1 = value ? this.StdValue_1 : (int?)null; }
    }
    private bool ShouldSerializeStdValue_1() { return StdValue_1Specified; }
    private void ResetStdValue_1() { StdValue_1Specified = false; }

    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"Progress_2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Progress_2
    {
      get { return _Progress_2 ?? default(int); }
      set { _Progress_2 = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool Progress_2Specified
    {
      get { return this._Progress_2 != null; }
      set { if (value == (this._Progress_2 == null))this._Progress_2 = value ? this.Progress_2 : (int?)null; }
    }
    private bool ShouldSerializeProgress_2() { return Progress_2Specified; }
    private void ResetProgress_2() { Progress_2Specified = false; }

    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"StdValue_2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int StdValue_2
    {
      get { return _StdValue_2 ?? default(int); }
      set { _StdValue_2 = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool StdValue_2Specified
    {
      get { return this._StdValue_2 != null; }
      set { if (value == (this._StdValue_2 == null))this._StdValue_2 = value ? this.StdValue_2 : (int?)null; }
    }
    private bool ShouldSerializeStdValue_2() { return StdValue_2Specified; }
    private void ResetStdValue_2() { StdValue_2Specified = false; }

    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"Progress_3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Progress_3
    {
      get { return _Progress_3 ?? default(int); }
      set { _Progress_3 = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool Progress_3Specified
    {
      get { return this._Progress_3 != null; }
      set { if (value == (this._Progress_3 == null))this._Progress_3 = value ? this.Progress_3 : (int?)null; }
    }
    private bool ShouldSerializeProgress_3() { return Progress_3Specified; }
    private void ResetProgress_3() { Progress_3Specified = false; }

    /// <summary>
    /// Setting StdValue_3 to -1 makes it present and, under TwosComplement, is written as a
    /// ten-byte varint rather than a zigzag-encoded one.
    /// </summary>
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"StdValue_3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int StdValue_3
    {
      get { return _StdValue_3 ?? default(int); }
      set { _StdValue_3 = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool StdValue_3Specified
    {
      get { return this._StdValue_3 != null; }
      set { if (value == (this._StdValue_3 == null))this._StdValue_3 = value ? this.StdValue_3 : (int?)null; }
    }
    private bool ShouldSerializeStdValue_3() { return StdValue_3Specified; }
    private void ResetStdValue_3() { StdValue_3Specified = false; }

    /// <summary>
    /// The enum travels as its underlying integer in a varint.
    /// </summary>
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"State", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ActivityState State
    {
      // A missing State reads as enmActivityState_Received, so this getter alone cannot show
      // whether the sender set that value; StateSpecified can.
      get { return _State ?? ActivityState.enmActivityState_Received; }
      set { _State = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool StateSpecified
    {
      get { return this._State != null; }
      // Turning StateSpecified on for an unset State stores enmActivityState_Received, the
      // getter's fallback, which is then written on the next serialize.
      set { if (value == (this._State == null))this._State = value ? this.State : (ActivityState?)null; }
    }
    private bool ShouldSerializeState() { return StateSpecified; }
    private void ResetState() { StateSpecified = false; }

    /// <summary>
    /// The lowercase option_N names are used verbatim as property names, contract names and in the
    /// hooks ShouldSerializeoption_1 and Resetoption_1, which protobuf-net matches by exact
    /// spelling.
    /// </summary>
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"option_1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int option_1
    {
      get { return _option_1 ?? default(int); }
      set { _option_1 = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool option_1Specified
    {
      get { return this._option_1 != null; }
      set { if (value == (this._option_1 == null))this._option_1 = value ? this.option_1 : (int?)null; }
    }
    private bool ShouldSerializeoption_1() { return option_1Specified; }
    private void Resetoption_1() { option_1Specified = false; }

    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"option_2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int option_2
    {
      get { return _option_2 ?? default(int); }
      set { _option_2 = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool option_2Specified
    {
      get { return this._option_2 != null; }
      set { if (value == (this._option_2 == null))this._option_2 = value ? this.option_2 : (int?)null; }
    }
    private bool ShouldSerializeoption_2() { return option_2Specified; }
    private void Resetoption_2() { option_2Specified = false; }

    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"option_3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int option_3
    {
      get { return _option_3 ?? default(int); }
      set { _option_3 = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool option_3Specified
    {
      get { return this._option_3 != null; }
      set { if (value == (this._option_3 == null))this._option_3 = value ? this.option_3 : (int?)null; }
    }
    private bool ShouldSerializeoption_3() { return option_3Specified; }
    private void Resetoption_3() { option_3Specified = false; }

    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"option_4", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int option_4
    {
      get { return _option_4 ?? default(int); }
      set { _option_4 = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool option_4Specified
    {
      get { return this._option_4 != null; }
      set { if (value == (this._option_4 == null))this._option_4 = value ? this.option_4 : (int?)null; }
    }
    private bool ShouldSerializeoption_4() { return option_4Specified; }
    private void Resetoption_4() { option_4Specified = false; }

    /// <summary>
    /// Tags 1 to 16 are all taken, so any further field needs a different number to stay distinct
    /// on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"option_5", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int option_5
    {
      get { return _option_5 ?? default(int); }
      set { _option_5 = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool option_5Specified
    {
      get { return this._option_5 != null; }
      // Worked case: option_5 = 7 then option_5Specified = false leaves _option_5 null, so
      // option_5 reads 0 and nothing is written for tag 16.
      set { if (value == (this._option_5 == null))this._option_5 = value ? this.option_5 : (int?)null; }
    }
    private bool ShouldSerializeoption_5() { return option_5Specified; }
    /// <summary>
    /// Same effect as assigning option_5Specified false.
    /// </summary>
    private void Resetoption_5() { option_5Specified = false; }

  }
}

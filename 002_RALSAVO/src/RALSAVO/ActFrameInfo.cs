    /*
     * Defines a protobuf-net message of fifteen optional fields, numbered 1 to 15, each kept in a
     * nullable backing field where null means "not present". Each public property reads its
     * backing field and falls back to a default when the field is absent; assigning the property
     * marks the field present. The matching Specified property reports or toggles presence. The
     * private ShouldSerialize/Reset pair exposes that presence to protobuf-net so absent fields
     * are left out of the written message. Fields the class does not declare are held by the
     * extension object, so they survive a read-then-write round trip.
     */
    using ProtoBuf;
    using RALSAVO;
namespace RALSAVO
{
    /// <summary>
    /// The ProtoContract name is the message name protobuf-net uses for this type, for example in
    /// generated schemas, independent of the CLR class name.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ActFrameInfo")]
    public class ActFrameInfo : global::ProtoBuf.IExtensible
    {
      /// <summary>
      /// Nullable backing fields are the only presence record: the public properties cannot tell
      /// "absent" from "set to the default", so code that cares must check the Specified
      /// properties.
      /// </summary>
      private ActivityType? _actType;
      private ActModule? _actModule;
      private int? _actNum;
      private int? _startTime;
      private int? _endTime;
      private int? _enable;
      private int? _order;
      private string _actName;
      private string _actDesc;
      private string _actRule;
      private string _actIcon;
      private int? _option1;
      private int? _option2;
      private int? _option3;
      private int? _prizeTime;
      /// <summary>
      /// Stays null until the IExtensible machinery creates it; it stores wire data for field
      /// numbers this class does not map.
      /// </summary>
      private global::ProtoBuf.IExtension extensionObject;
      public ActFrameInfo() {}
      /// <summary>
      /// Explicit interface implementation that defers to protobuf-net's Extensible helper, which
      /// creates the store on demand when createIfMissing is true and otherwise may return null.
      /// </summary>
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
      
      /// <summary>
      /// TwosComplement writes the enum's integer value as a plain varint, so a negative value
      /// costs ten bytes on the wire.
      /// </summary>
      [global::ProtoBuf.ProtoMember(1 ,IsRequired = false, Name=@"actType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public ActivityType actType
      {
        // An absent field reads as enmActivityType_None, the same value an explicit None gives, so
        // only actTypeSpecified distinguishes the two.
        get { return _actType ?? ActivityType.enmActivityType_None; }
        // Any assignment, including enmActivityType_None, makes the field present, so an explicit
        // None is still written.
        set { _actType = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool actTypeSpecified
      {
        get { return _actType != null; }
        set 
        {
            // Acts only when the requested state differs from the current one. Setting true while
            // absent: true == true, so _actType takes the getter's fallback and becomes an
            // explicit None. Setting true while present: true == false, so the stored value is
            // kept. Setting false while present clears it to null; setting false while absent does
            // nothing.
            if (value == (_actType == null))
            {
                _actType = value ? this.actType : (ActivityType?) null;
            }
        }
      }
        
      /// <summary>
      /// protobuf-net calls this by naming convention before writing field 1 and skips the field
      /// when it returns false.
      /// </summary>
      private bool ShouldSerializeactType() { return actTypeSpecified; }
      /// <summary>
      /// Called by the same convention to clear the field, which routes through the Specified
      /// setter and leaves _actType null.
      /// </summary>
      private void ResetactType() { actTypeSpecified = false; }
      
      [global::ProtoBuf.ProtoMember(2 ,IsRequired = false, Name=@"actModule", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public ActModule actModule
      {
        // Same fallback pattern as actType: absent reads as enmActModule_None.
        get { return _actModule ?? ActModule.enmActModule_None; }
        set { _actModule = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool actModuleSpecified
      {
        get { return _actModule != null; }
        set 
        {
            if (value == (_actModule == null))
            {
                _actModule = value ? this.actModule : (ActModule?) null;
            }
        }
      }
        
      private bool ShouldSerializeactModule() { return actModuleSpecified; }
      private void ResetactModule() { actModuleSpecified = false; }
      
      [global::ProtoBuf.ProtoMember(3 ,IsRequired = false, Name=@"actNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int actNum
      {
        // An absent actNum reads as 0, the same as a stored 0.
        get { return _actNum ?? default(int); }
        set { _actNum = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool actNumSpecified
      {
        get { return _actNum != null; }
        set 
        {
            if (value == (_actNum == null))
            {
                // Turning presence on for an absent int stores 0, because this.actNum returns the
                // default.
                _actNum = value ? this.actNum : (int?) null;
            }
        }
      }
        
      private bool ShouldSerializeactNum() { return actNumSpecified; }
      private void ResetactNum() { actNumSpecified = false; }
      
      [global::ProtoBuf.ProtoMember(4 ,IsRequired = false, Name=@"startTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int startTime
      {
        // The getter applies no range check or conversion; whatever integer was read off the wire
        // is returned as is, or 0 when absent.
        get { return _startTime ?? default(int); }
        set { _startTime = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool startTimeSpecified
      {
        get { return _startTime != null; }
        set 
        {
            if (value == (_startTime == null))
            {
                _startTime = value ? this.startTime : (int?) null;
            }
        }
      }
        
      private bool ShouldSerializestartTime() { return startTimeSpecified; }
      private void ResetstartTime() { startTimeSpecified = false; }
      
      [global::ProtoBuf.ProtoMember(5 ,IsRequired = false, Name=@"endTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int endTime
      {
        // Nothing here ties endTime to startTime; any ordering between them has to be enforced by
        // callers.
        get { return _endTime ?? default(int); }
        set { _endTime = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool endTimeSpecified
      {
        get { return _endTime != null; }
        set 
        {
            if (value == (_endTime == null))
            {
                _endTime = value ? this.endTime : (int?) null;
            }
        }
      }
        
      private bool ShouldSerializeendTime() { return endTimeSpecified; }
      private void ResetendTime() { endTimeSpecified = false; }
      
      [global::ProtoBuf.ProtoMember(6 ,IsRequired = false, Name=@"enable", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int enable
      {
        // Stored as an int rather than a bool, so values other than 0 and 1 pass through
        // unchanged.
        get { return _enable ?? default(int); }
        set { _enable = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool enableSpecified
      {
        get { return _enable != null; }
        set 
        {
            if (value == (_enable == null))
            {
                _enable = value ? this.enable : (int?) null;
            }
        }
      }
        
      private bool ShouldSerializeenable() { return enableSpecified; }
      private void Resetenable() { enableSpecified = false; }
      
      [global::ProtoBuf.ProtoMember(7 ,IsRequired = false, Name=@"order", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int order
      {
        get { return _order ?? default(int); }
        set { _order = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool orderSpecified
      {
        get { return _order != null; }
        set 
        {
            if (value == (_order == null))
            {
                _order = value ? this.order : (int?) null;
            }
        }
      }
        
      private bool ShouldSerializeorder() { return orderSpecified; }
      private void Resetorder() { orderSpecified = false; }
      
      [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"actName", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string actName
      {
        // An absent string reads as "", never null, so callers need not null-check.
        get { return _actName ?? ""; }
        // Assigning null clears presence, and assigning "" marks the field present with an empty
        // value that is still written.
        set { _actName = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool actNameSpecified
      {
        // Presence depends only on the reference being non-null, so an empty string counts as
        // present.
        get { return _actName != null; }
        set 
        {
            if (value == (_actName == null))
            {
                // Turning presence on for an absent name stores "", the getter's fallback; turning
                // it off resets the field to null.
                _actName = value ? this.actName : default(string);
            }
        }
      }
        
      private bool ShouldSerializeactName() { return actNameSpecified; }
      private void ResetactName() { actNameSpecified = false; }
      
      [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"actDesc", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string actDesc
      {
        // Same string pattern as actName: absent reads as "", and the description is written only
        // when non-null.
        get { return _actDesc ?? ""; }
        set { _actDesc = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool actDescSpecified
      {
        get { return _actDesc != null; }
        set 
        {
            if (value == (_actDesc == null))
            {
                _actDesc = value ? this.actDesc : default(string);
            }
        }
      }
        
      private bool ShouldSerializeactDesc() { return actDescSpecified; }
      private void ResetactDesc() { actDescSpecified = false; }
      
      [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"actRule", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string actRule
      {
        // Absent reads as ""; any text assigned here is stored without checks.
        get { return _actRule ?? ""; }
        set { _actRule = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool actRuleSpecified
      {
        get { return _actRule != null; }
        set 
        {
            if (value == (_actRule == null))
            {
                _actRule = value ? this.actRule : default(string);
            }
        }
      }
        
      private bool ShouldSerializeactRule() { return actRuleSpecified; }
      private void ResetactRule() { actRuleSpecified = false; }
      
      [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"actIcon", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string actIcon
      {
        // Absent reads as ""; the stored string is returned as is, with no lookup or validation.
        get { return _actIcon ?? ""; }
        set { _actIcon = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool actIconSpecified
      {
        get { return _actIcon != null; }
        set 
        {
            if (value == (_actIcon == null))
            {
                _actIcon = value ? this.actIcon : default(string);
            }
        }
      }
        
      private bool ShouldSerializeactIcon() { return actIconSpecified; }
      private void ResetactIcon() { actIconSpecified = false; }
      
      /// <summary>
      /// option1 to option3 (fields 12 to 14) are plain optional ints that follow the same presence
      /// rules as actNum.
      /// </summary>
      [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"option1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int option1
      {
        get { return _option1 ?? default(int); }
        set { _option1 = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool option1Specified
      {
        get { return _option1 != null; }
        set 
        {
            if (value == (_option1 == null))
            {
                // Setting option1Specified to true on an absent value stores 0 and marks it
                // present.
                _option1 = value ? this.option1 : (int?) null;
            }
        }
      }
        
      private bool ShouldSerializeoption1() { return option1Specified; }
      private void Resetoption1() { option1Specified = false; }
      
      [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"option2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int option2
      {
        get { return _option2 ?? default(int); }
        set { _option2 = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool option2Specified
      {
        get { return _option2 != null; }
        set 
        {
            if (value == (_option2 == null))
            {
                // Clearing presence drops whatever value option2 held, so a later read gives 0.
                _option2 = value ? this.option2 : (int?) null;
            }
        }
      }
        
      private bool ShouldSerializeoption2() { return option2Specified; }
      private void Resetoption2() { option2Specified = false; }
      
      [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"option3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int option3
      {
        // Absent reads as 0, the same as a stored 0; use option3Specified to tell them apart.
        get { return _option3 ?? default(int); }
        set { _option3 = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool option3Specified
      {
        get { return _option3 != null; }
        set 
        {
            if (value == (_option3 == null))
            {
                _option3 = value ? this.option3 : (int?) null;
            }
        }
      }
        
      private bool ShouldSerializeoption3() { return option3Specified; }
      private void Resetoption3() { option3Specified = false; }
      
      /// <summary>
      /// Field 15, the last mapped number, so any higher field numbers on the wire end up in the
      /// extension object.
      /// </summary>
      [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"prizeTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int prizeTime
      {
        get { return _prizeTime ?? default(int); }
        set { _prizeTime = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool prizeTimeSpecified
      {
        get { return _prizeTime != null; }
        set 
        {
            if (value == (_prizeTime == null))
            {
                // As with the other ints, setting true on an absent value records an explicit 0.
                _prizeTime = value ? this.prizeTime : (int?) null;
            }
        }
      }
        
      private bool ShouldSerializeprizeTime() { return prizeTimeSpecified; }
      /// <summary>
      /// Reset goes through prizeTimeSpecified, so the field is cleared by the same code path as an
      /// explicit false.
      /// </summary>
      private void ResetprizeTime() { prizeTimeSpecified = false; }
      
    }
    
}

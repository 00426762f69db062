/*
 * Carries a request made of an activity type, a subtype and five integer options, each an optional
 * protobuf field numbered 1 to 7. Every field follows the same pattern: a nullable backing field
 * records whether a value was set, and the public getter substitutes a default
 * (enmActivityType_None for the type, 0 for the integers). The Specified flag, ShouldSerialize and
 * Reset methods all read or write that same backing field. As a result, only fields assigned since
 * construction or deserialization go on the wire.
 */
using System;
using global::System.Collections.Generic;
using global::System.Xml.Serialization;
    using global::ProtoBuf;
    using global::System.ComponentModel;

namespace RALSAVO
{
    [Serializable]
    [global::ProtoBuf.ProtoContract(Name=@"ACSRaffleReq")]
    public class ACSRaffleReq : global::ProtoBuf.IExtensible, global::ProtoBuf.IReq
    {
        /// <summary>
        /// Null means the type was never set; the getter then reports enmActivityType_None, so a
        /// caller cannot tell an unset type from an explicit None without actTypeSpecified.
        /// </summary>
        private ActivityType? _actType;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"actType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ActivityType actType
        {
            get { return _actType ?? ActivityType.enmActivityType_None; }
            set { _actType = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool actTypeSpecified
        {
            get { return _actType != null; }
            // Example: on a new request, actTypeSpecified = true stores enmActivityType_None and
            // the field is then written; a later actTypeSpecified = false sets it back to null so
            // it is skipped.
            set { if (value == (_actType == null))_actType = value ? this.actType : (ActivityType?)null; }
        }
        /// <summary>
        /// protobuf-net finds this method by its name before writing field 1 and omits the field
        /// when it returns false; Reset, also found by name, lets component-model tools clear the
        /// value.
        /// </summary>
        private bool ShouldSerializeactType() { return actTypeSpecified; }
        private void ResetactType() { actTypeSpecified = false; }
        
        private int? _actSubType;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"actSubType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int actSubType
        {
            get { return _actSubType ?? default(int); }
            set { _actSubType = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool actSubTypeSpecified
        {
            get { return _actSubType != null; }
            set { if (value == (_actSubType == null))_actSubType = value ? this.actSubType : (int?)null; }
        }
        private bool ShouldSerializeactSubType() { return actSubTypeSpecified; }
        private void ResetactSubType() { actSubTypeSpecified = false; }
        
        /// <summary>
        /// The five options share one layout with field numbers 3 to 7 and TwosComplement varints,
        /// so a negative option such as -1 takes ten bytes on the wire while values 0 to 127 take
        /// one.
        /// </summary>
        private int? _option1;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"option1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int option1
        {
            // An unset option reads as 0, the same as an explicit 0; check option1Specified to
            // tell them apart.
            get { return _option1 ?? default(int); }
            set { _option1 = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool option1Specified
        {
            get { return _option1 != null; }
            set { if (value == (_option1 == null))_option1 = value ? this.option1 : (int?)null; }
        }
        private bool ShouldSerializeoption1() { return option1Specified; }
        private void Resetoption1() { option1Specified = false; }
        
        private int? _option2;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"option2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
            set { if (value == (_option2 == null))_option2 = value ? this.option2 : (int?)null; }
        }
        private bool ShouldSerializeoption2() { return option2Specified; }
        private void Resetoption2() { option2Specified = false; }
        
        private int? _option3;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"option3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int option3
        {
            get { return _option3 ?? default(int); }
            set { _option3 = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool option3Specified
        {
            get { return _option3 != null; }
            set { if (value == (_option3 == null))_option3 = value ? this.option3 : (int?)null; }
        }
        private bool ShouldSerializeoption3() { return option3Specified; }
        private void Resetoption3() { option3Specified = false; }
        
        private int? _option4;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"option4", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int option4
        {
            get { return _option4 ?? default(int); }
            set { _option4 = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool option4Specified
        {
            get { return _option4 != null; }
            set { if (value == (_option4 == null))_option4 = value ? this.option4 : (int?)null; }
        }
        private bool ShouldSerializeoption4() { return option4Specified; }
        private void Resetoption4() { option4Specified = false; }
        
        /// <summary>
        /// Field 7 is the highest tag here; a new option needs an unused number, since the tag, not
        /// the property name, identifies the value on the wire.
        /// </summary>
        private int? _option5;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"option5", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int option5
        {
            get { return _option5 ?? default(int); }
            set { _option5 = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool option5Specified
        {
            get { return _option5 != null; }
            set { if (value == (_option5 == null))_option5 = value ? this.option5 : (int?)null; }
        }
        private bool ShouldSerializeoption5() { return option5Specified; }
        private void Resetoption5() { option5Specified = false; }
        
        /// <summary>
        /// Holds any fields with tag numbers this class does not declare, read during
        /// deserialization, so passing a request through keeps them; the helper creates the store
        /// only when createIfMissing is true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

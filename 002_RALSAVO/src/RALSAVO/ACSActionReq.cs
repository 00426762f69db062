/*
 * Defines a protobuf-net request message with eleven fields on tags 1 to 11: an activity type and
 * subtype, an item ID, a quantity, a list of 64-bit destination IDs, a text message and five
 * integer options. Each optional scalar is kept in a nullable backing field, so an unset field
 * stays distinct from one set to zero. The public property reads a default when the field is
 * unset, and its Specified flag reports or toggles whether it is set. The private ShouldSerialize
 * and Reset pair exposes that flag by naming convention. Unknown wire fields are kept in an
 * extension object, and the suppressed warnings are restored at the end of the file.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace RALSAVO
{

    /// <summary>
    /// Tag numbers, not property names, decide the wire layout, so changing a ProtoMember number
    /// breaks compatibility with any peer that still uses the old tag.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ACSActionReq")]
    public class ACSActionReq : global::ProtoBuf.IExtensible, global::ProtoBuf.IReq
    {
        /// <summary>
        /// Null means the field was never assigned and never read from the wire; a stored None
        /// counts as present and is written.
        /// </summary>
        private ActivityType? _actType;
        /// <summary>
        /// With TwosComplement the enum's underlying integer is written as a plain varint, so a
        /// negative member would take ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"actType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ActivityType actType
        {
            // An unset field and an explicit None read the same here, so only actTypeSpecified can
            // tell them apart.
            get { return _actType ?? ActivityType.enmActivityType_None; }
            set { _actType = value; }
        }
        /// <summary>
        /// These flags are hidden from XML serialization and from property grids, so they show up
        /// only to code that reads them directly.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool actTypeSpecified
        {
            get { return _actType != null; }
            set
            {
                // The body runs only when the requested state differs from the current one.
                // Setting true on an unset field stores the getter's default, None, which makes it
                // present. Setting false on a set field clears it. Setting true when the value is
                // already 5 leaves the 5 unchanged.
                if (value == (_actType == null)) _actType = value ? this.actType : (ActivityType?)null;
            }
        }
        /// <summary>
        /// The ShouldSerialize naming pattern lets protobuf-net skip the tag whenever the field is
        /// unset.
        /// </summary>
        private bool ShouldSerializeactType() { return actTypeSpecified; }
        /// <summary>
        /// Reset clears presence through the flag setter, which nulls the backing field.
        /// </summary>
        private void ResetactType() { actTypeSpecified = false; }

        private int? _actSubType;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"actSubType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int actSubType
        {
            // Reading an unset subtype gives 0, the same as an explicit 0, so callers that care
            // must check actSubTypeSpecified.
            get { return _actSubType ?? default(int); }
            set { _actSubType = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool actSubTypeSpecified
        {
            get { return _actSubType != null; }
            set
            {
                if (value == (_actSubType == null)) _actSubType = value ? this.actSubType : (int?)null;
            }
        }
        private bool ShouldSerializeactSubType() { return actSubTypeSpecified; }
        private void ResetactSubType() { actSubTypeSpecified = false; }

        private int? _itemID;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"itemID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int itemID
        {
            get { return _itemID ?? default(int); }
            // Any assignment marks the field present, even 0. With itemID = 0, itemIDSpecified
            // becomes true and tag 3 is written with value 0.
            set { _itemID = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool itemIDSpecified
        {
            get { return _itemID != null; }
            set
            {
                if (value == (_itemID == null)) _itemID = value ? this.itemID : (int?)null;
            }
        }
        private bool ShouldSerializeitemID() { return itemIDSpecified; }
        private void ResetitemID() { itemIDSpecified = false; }

        private int? _quantity;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"quantity", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int quantity
        {
            get { return _quantity ?? default(int); }
            // Negative quantities are accepted and encoded under TwosComplement as ten-byte
            // varints; nothing here bounds the value.
            set { _quantity = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool quantitySpecified
        {
            get { return _quantity != null; }
            set
            {
                if (value == (_quantity == null)) _quantity = value ? this.quantity : (int?)null;
            }
        }
        private bool ShouldSerializequantity() { return quantitySpecified; }
        private void Resetquantity() { quantitySpecified = false; }

        /// <summary>
        /// The list is readonly and has no setter, so callers and the deserializer add to the same
        /// instance. An empty list writes nothing, and there is no Specified flag for it.
        /// </summary>
        private readonly global::System.Collections.Generic.List<long> _destIDList = new global::System.Collections.Generic.List<long>();
        /// <summary>
        /// IsPacked is not set, so each ID is written with its own tag 5 entry.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, Name = @"destIDList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<long> destIDList
        {
            get { return _destIDList; }
        }

        private string _message;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"message", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string message
        {
            // The getter returns an empty string when the message is unset, so an unset message
            // and an explicit empty one read the same.
            get { return _message ?? ""; }
            // Assigning null clears presence, while assigning an empty string marks the field
            // present and writes tag 6 with zero length.
            set { _message = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool messageSpecified
        {
            get { return _message != null; }
            set
            {
                // Setting true on an unset message stores the empty string from the getter, which
                // makes it present with no text.
                if (value == (_message == null)) _message = value ? this.message : (string)null;
            }
        }
        private bool ShouldSerializemessage() { return messageSpecified; }
        private void Resetmessage() { messageSpecified = false; }

        private int? _option1;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"option1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int option1
        {
            // The five options follow the same presence pattern, and each one reads 0 when it is
            // unset.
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
                if (value == (_option1 == null)) _option1 = value ? this.option1 : (int?)null;
            }
        }
        private bool ShouldSerializeoption1() { return option1Specified; }
        private void Resetoption1() { option1Specified = false; }

        private int? _option2;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"option2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
                if (value == (_option2 == null)) _option2 = value ? this.option2 : (int?)null;
            }
        }
        private bool ShouldSerializeoption2() { return option2Specified; }
        private void Resetoption2() { option2Specified = false; }

        private int? _option3;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"option3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
            set
            {
                if (value == (_option3 == null)) _option3 = value ? this.option3 : (int?)null;
            }
        }
        private bool ShouldSerializeoption3() { return option3Specified; }
        private void Resetoption3() { option3Specified = false; }

        private int? _option4;
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"option4", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
            set
            {
                if (value == (_option4 == null)) _option4 = value ? this.option4 : (int?)null;
            }
        }
        private bool ShouldSerializeoption4() { return option4Specified; }
        private void Resetoption4() { option4Specified = false; }

        private int? _option5;
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"option5", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
            set
            {
                if (value == (_option5 == null)) _option5 = value ? this.option5 : (int?)null;
            }
        }
        private bool ShouldSerializeoption5() { return option5Specified; }
        private void Resetoption5() { option5Specified = false; }

        /// <summary>
        /// Stays null until an extension is needed, and then holds fields from the wire that no tag
        /// here maps, so they can be written back.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Explicit implementation keeps this off the public surface; with createIfMissing false,
        /// the call can hand back null when nothing has been stored.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006

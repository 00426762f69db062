/*
 * Defines the protobuf-net response paired by name with the request message. It carries a ZigZag
 * error code on tag 1, then the same activity, item, quantity, destination-list, message and
 * option fields shifted to tags 2 to 12, and a new activity status on tag 13. Every optional
 * scalar uses a nullable backing field, so an unset field stays distinct from one holding its
 * default. The public property falls back to a default, the Specified flag reports or toggles
 * presence, and ShouldSerialize and Reset expose that flag to the serializer. The destination list
 * is a fixed instance that is filled in place, and unknown wire fields are kept in an extension
 * object.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace RALSAVO
{

    /// <summary>
    /// The tags here differ from the request's for the same-named fields, so copying between the
    /// two messages must go by property, not by tag number.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ACSActionResp")]
    public class ACSActionResp : global::ProtoBuf.IExtensible, global::ProtoBuf.IResp
    {
        /// <summary>
        /// An unset error code reads as 0, so telling a missing code from an explicit 0 needs
        /// nErrorCodeSpecified.
        /// </summary>
        private int? _nErrorCode;
        /// <summary>
        /// ZigZag maps small negatives to small varints. For example, -1 encodes as 1 in one byte,
        /// where TwosComplement would take ten bytes, and 1 encodes as 2.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"nErrorCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int nErrorCode
        {
            get { return _nErrorCode ?? default(int); }
            set { _nErrorCode = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nErrorCodeSpecified
        {
            get { return _nErrorCode != null; }
            set
            {
                // Acts only on a state change. Setting true on an unset code stores 0 and makes it
                // present, and setting false clears any stored code.
                if (value == (_nErrorCode == null)) _nErrorCode = value ? this.nErrorCode : (int?)null;
            }
        }
        private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
        private void ResetnErrorCode() { nErrorCodeSpecified = false; }

        /// <summary>
        /// Tag 2 here carries what tag 1 carries in the request, because the error code occupies
        /// tag 1.
        /// </summary>
        private ActivityType? _actType;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"actType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ActivityType actType
        {
            // Unset and an explicit None both read as None, so presence is known only from
            // actTypeSpecified.
            get { return _actType ?? ActivityType.enmActivityType_None; }
            set { _actType = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool actTypeSpecified
        {
            get { return _actType != null; }
            set
            {
                if (value == (_actType == null)) _actType = value ? this.actType : (ActivityType?)null;
            }
        }
        private bool ShouldSerializeactType() { return actTypeSpecified; }
        private void ResetactType() { actTypeSpecified = false; }

        private int? _actSubType;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"actSubType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int actSubType
        {
            get { return _actSubType ?? default(int); }
            // Any assignment, including 0, marks the subtype present and causes tag 3 to be
            // written.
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
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"itemID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int itemID
        {
            get { return _itemID ?? default(int); }
            set { _itemID = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool itemIDSpecified
        {
            get { return _itemID != null; }
            set
            {
                // Setting true when the ID is already 42 leaves 42 in place, because the condition
                // fails and nothing is assigned.
                if (value == (_itemID == null)) _itemID = value ? this.itemID : (int?)null;
            }
        }
        private bool ShouldSerializeitemID() { return itemIDSpecified; }
        private void ResetitemID() { itemIDSpecified = false; }

        private int? _quantity;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"quantity", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int quantity
        {
            // Reads 0 when unset; a negative assigned value is stored and sent as is, since
            // nothing here checks the range.
            get { return _quantity ?? default(int); }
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
        /// The list is readonly with no setter, so it is filled in place. On reading, entries are
        /// added to whatever the instance already holds, so a reused object can accumulate IDs.
        /// </summary>
        private readonly global::System.Collections.Generic.List<long> _destIDList = new global::System.Collections.Generic.List<long>();
        /// <summary>
        /// Without IsPacked, each long goes out under its own tag 6 entry, and an empty list writes
        /// nothing.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, Name = @"destIDList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<long> destIDList
        {
            get { return _destIDList; }
        }

        private string _message;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"message", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string message
        {
            // Unset reads as an empty string; assigning null clears presence, while assigning an
            // empty string keeps it present and writes tag 7.
            get { return _message ?? ""; }
            set { _message = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool messageSpecified
        {
            get { return _message != null; }
            set
            {
                // Turning the flag on for an unset message stores the empty string from the
                // getter, so the field becomes present with no text.
                if (value == (_message == null)) _message = value ? this.message : (string)null;
            }
        }
        private bool ShouldSerializemessage() { return messageSpecified; }
        private void Resetmessage() { messageSpecified = false; }

        private int? _option1;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"option1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int option1
        {
            // Options 1 to 5 sit on tags 8 to 12, one above their request tags, and each reads 0
            // when unset.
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
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"option2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"option3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"option4", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"option5", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
        /// New status on tag 13, which has no counterpart in the request; null means no status was
        /// set or received.
        /// </summary>
        private ActStatus? _actNewStatus;
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"actNewStatus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ActStatus actNewStatus
        {
            // The fallback member enmActPrizeStatus_NULL is what callers see for an unset status,
            // which is also what they see for an explicit enmActPrizeStatus_NULL.
            get { return _actNewStatus ?? ActStatus.enmActPrizeStatus_NULL; }
            set { _actNewStatus = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool actNewStatusSpecified
        {
            get { return _actNewStatus != null; }
            set
            {
                // Turning the flag on for an unset status stores enmActPrizeStatus_NULL and marks
                // it present, so tag 13 is then written with that value.
                if (value == (_actNewStatus == null)) _actNewStatus = value ? this.actNewStatus : (ActStatus?)null;
            }
        }
        /// <summary>
        /// The serializer calls this by naming convention, and writes tag 13 only while a status is
        /// stored.
        /// </summary>
        private bool ShouldSerializeactNewStatus() { return actNewStatusSpecified; }
        private void ResetactNewStatus() { actNewStatusSpecified = false; }

        /// <summary>
        /// Created lazily to hold wire fields that match none of tags 1 to 13, so they survive a
        /// read and a rewrite.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// The explicit interface keeps the accessor off the public members, and the shared helper
        /// allocates storage only when createIfMissing is true.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006

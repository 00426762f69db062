/*
 * Defines protobuf-net message contracts that carry activity data: one notification with an
 * activity type, item, quantity, target IDs, text and five option numbers; request/response pairs
 * for an activity item, for activity data and for activity records; and a notification that pairs
 * a role ID with an ActValueInfo. Every optional scalar is kept in a nullable backing field, so
 * "never set" and "set to zero" stay apart. The serializer checks ShouldSerialize* to decide
 * whether to write a field, and calls Reset* or the *Specified setter to clear it. Repeated fields
 * are get-only lists that are filled in place. Each class keeps unknown fields through its
 * IExtensible extension object.
 */
namespace RALSAVO {
    /// <summary>
    /// Notification contract with eleven tagged members. Tags 1–4 and 7–11 are optional scalars and
    /// tags 5 and 6 are repeated. The tag numbers, not the C# names, identify fields on the wire,
    /// so renumbering breaks compatibility with peers that already use them.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ACSActionNoti")]
    public class ACSActionNoti : global::ProtoBuf.IExtensible, global::ProtoBuf.INoti
    {
        /// <summary>
        /// Null means the field was absent or cleared. The public getter replaces null with
        /// enmActivityType_None, so read actTypeSpecified to tell an explicit None from a missing
        /// value.
        /// </summary>
        private global::RALSAVO.ActivityType? _actType;
        private int? _actSubType = null;
        private int? _itemID = null;
        private int? _quantity = null;
        /// <summary>
        /// Readonly and created here, so destIDList is never null. On deserialization the incoming
        /// elements are added to this same instance.
        /// </summary>
        private readonly global::System.Collections.Generic.List<long> _destIDList = new global::System.Collections.Generic.List<long>();

        /// <summary>
        /// Same ownership rule as _destIDList. An empty list writes nothing, and reading a message
        /// without tag 6 leaves it empty.
        /// </summary>
        private readonly global::System.Collections.Generic.List<string> _message = new global::System.Collections.Generic.List<string>();

        /// <summary>
        /// The five option fields follow the same nullable pattern. Their meaning is not stated in
        /// this contract, so any shared reading between sender and receiver lives outside it.
        /// </summary>
        private int? _option1;
        private int? _option2;
        private int? _option3;
        private int? _option4;
        private int? _option5;
        /// <summary>
        /// Starts as null and is created only when GetExtensionObject is called with
        /// createIfMissing true. It stores fields this contract does not declare, so they can be
        /// carried through a round trip.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// The constructor does nothing, so all optional fields start unspecified and both lists
        /// start empty.
        /// </summary>
        public ACSActionNoti()
        {
        }

        /// <summary>
        /// TwosComplement writes the enum as a plain varint. A negative enum value would take ten
        /// bytes, so this encoding fits non-negative values.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"actType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::RALSAVO.ActivityType actType
        {
            // An unset field reads as enmActivityType_None, which is the value assumed when tag 1
            // is missing from the wire.
            get { return _actType ?? global::RALSAVO.ActivityType.enmActivityType_None; }
            set { _actType = value; }
        }
        /// <summary>
        /// Reports and switches presence without exposing the nullable. XmlIgnore and
        /// Browsable(false) keep this helper out of XML element output and designer property lists.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool actTypeSpecified
        {
            get { return _actType != null; }
            // The setter only acts when the requested state differs from the current one. Setting
            // true while null stores the getter's fallback (enmActivityType_None), so the field is
            // then written. Setting false while set stores null, and repeating the current state
            // changes nothing.
            set { if (value == (_actType == null)) _actType = value ? actType : (global::RALSAVO.ActivityType?)null; }
        }
        /// <summary>
        /// The serializer calls this to decide whether to write tag 1, so only fields that were
        /// assigned or read from the wire are sent.
        /// </summary>
        private bool ShouldSerializeactType() { return actTypeSpecified; }
        /// <summary>
        /// Clears the field through actTypeSpecified, which for a set field stores null. After that
        /// the getter falls back to None and ShouldSerializeactType returns false.
        /// </summary>
        private void ResetactType() { actTypeSpecified = false; }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"actSubType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int actSubType
        {
            // Unset reads as 0. Assigning 0 explicitly still marks the field specified and writes
            // it, unlike a missing field.
            get { return _actSubType ?? default(int); }
            set { _actSubType = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool actSubTypeSpecified
        {
            get { return _actSubType != null; }
            // Example: a fresh message has _actSubType null. Setting actSubTypeSpecified to true
            // stores 0 and tag 2 is then written with value 0. Setting it back to false stores
            // null again.
            set { if (value == (_actSubType == null)) _actSubType = value ? actSubType : (int?)null; }
        }
        private bool ShouldSerializeactSubType() { return actSubTypeSpecified; }
        private void ResetactSubType() { actSubTypeSpecified = false; }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"itemID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
            set { if (value == (_itemID == null)) _itemID = value ? itemID : (int?)null; }
        }
        private bool ShouldSerializeitemID() { return itemIDSpecified; }
        private void ResetitemID() { itemIDSpecified = false; }

        /// <summary>
        /// Plain int with TwosComplement, so a negative quantity would take ten bytes on the wire.
        /// Unset reads as 0, and quantitySpecified tells the two cases apart.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"quantity", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int quantity
        {
            get { return _quantity ?? default(int); }
            set { _quantity = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool quantitySpecified
        {
            get { return _quantity != null; }
            set { if (value == (_quantity == null)) _quantity = value ? quantity : (int?)null; }
        }
        private bool ShouldSerializequantity() { return quantitySpecified; }
        private void Resetquantity() { quantitySpecified = false; }

        /// <summary>
        /// Repeated int64 field with no setter, so callers change it through Add or Clear. No
        /// IsPacked option is set, so each ID is written with its own tag.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, Name=@"destIDList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<long> destIDList
        {
            get { return _destIDList; }
        }

        /// <summary>
        /// Repeated strings at tag 6. Element order is kept, and an empty list sends nothing.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, Name=@"message", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<string> message
        {
            get { return _message; }
        }

        /// <summary>
        /// option1 through option5 take tags 7–11. Each one is written only when its Specified flag
        /// is true.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"option1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
            set { if (value == (_option1 == null)) _option1 = value ? option1 : (int?)null; }
        }
        private bool ShouldSerializeoption1() { return option1Specified; }
        private void Resetoption1() { option1Specified = false; }

        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"option2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
            set { if (value == (_option2 == null)) _option2 = value ? option2 : (int?)null; }
        }
        private bool ShouldSerializeoption2() { return option2Specified; }
        private void Resetoption2() { option2Specified = false; }

        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"option3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
            set { if (value == (_option3 == null)) _option3 = value ? option3 : (int?)null; }
        }
        private bool ShouldSerializeoption3() { return option3Specified; }
        private void Resetoption3() { option3Specified = false; }

        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"option4", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
            set { if (value == (_option4 == null)) _option4 = value ? option4 : (int?)null; }
        }
        private bool ShouldSerializeoption4() { return option4Specified; }
        private void Resetoption4() { option4Specified = false; }

        /// <summary>
        /// Last declared tag in this message. A new field would need a number not already used
        /// here.
        /// </summary>
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"option5", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
            set { if (value == (_option5 == null)) _option5 = value ? option5 : (int?)null; }
        }
        private bool ShouldSerializeoption5() { return option5Specified; }
        private void Resetoption5() { option5Specified = false; }

        /// <summary>
        /// Explicit IExtensible implementation. It passes the private field by ref so the helper
        /// can create the extension object lazily on first request and keep it in that field.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Request contract with activity type, subtype and prizeIndex at tags 1–3, all optional. The
    /// backing fields are declared after each property, which does not affect the wire format.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ACSActItemReq")]
    public class ACSActItemReq : global::ProtoBuf.IExtensible, global::ProtoBuf.IReq
    {
        public ACSActItemReq() {}

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"actType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::RALSAVO.ActivityType actType
        {
            get { return _actType ?? global::RALSAVO.ActivityType.enmActivityType_None; }
            set { _actType = value; }
        }
        /// <summary>
        /// Null until assigned or read. The actType getter returns enmActivityType_None in that
        /// case.
        /// </summary>
        private global::RALSAVO.ActivityType? _actType;
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool actTypeSpecified
        {
            get { return _actType != null; }
            set { if (value == (_actType == null)) _actType = value ? actType : (global::RALSAVO.ActivityType?)null; }
        }
        private bool ShouldSerializeactType() { return actTypeSpecified; }
        private void ResetactType() { actTypeSpecified = false; }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"actSubType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int actSubType
        {
            get { return _actSubType ?? default(int); }
            set { _actSubType = value; }
        }
        private int? _actSubType;
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool actSubTypeSpecified
        {
            get { return _actSubType != null; }
            set { if (value == (_actSubType == null)) _actSubType = value ? actSubType : (int?)null; }
        }
        private bool ShouldSerializeactSubType() { return actSubTypeSpecified; }
        private void ResetactSubType() { actSubTypeSpecified = false; }

        /// <summary>
        /// An unset prizeIndex reads as 0, so a receiver that treats 0 as a real index cannot tell
        /// it from a missing one unless it checks prizeIndexSpecified.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"prizeIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int prizeIndex
        {
            get { return _prizeIndex ?? default(int); }
            set { _prizeIndex = value; }
        }
        private int? _prizeIndex;
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool prizeIndexSpecified
        {
            get { return _prizeIndex != null; }
            set { if (value == (_prizeIndex == null)) _prizeIndex = value ? prizeIndex : (int?)null; }
        }
        private bool ShouldSerializeprizeIndex() { return prizeIndexSpecified; }
        private void ResetprizeIndex() { prizeIndexSpecified = false; }
        /// <summary>
        /// Holds unknown fields in the same way as the other contracts. It is null until something
        /// asks to create it.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Response contract that puts nErrorCode at tag 1 and repeats the request's activity type,
    /// subtype and prizeIndex at tags 2–4, followed by a repeated ItemBase list. Tag numbers belong
    /// to each message, so actType is tag 1 in the request and tag 2 here.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ACSActItemResp")]
    public class ACSActItemResp : global::ProtoBuf.IExtensible, global::ProtoBuf.IResp
    {
        public ACSActItemResp() {}

        /// <summary>
        /// ZigZag maps small negative numbers to small varints. For example, −1 becomes 1 and takes
        /// one byte, where TwosComplement would take ten. An unset code reads as 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nErrorCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int nErrorCode
        {
            get { return _nErrorCode ?? default(int); }
            set { _nErrorCode = value; }
        }
        private int? _nErrorCode;
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nErrorCodeSpecified
        {
            get { return _nErrorCode != null; }
            // Setting nErrorCodeSpecified to true on an unset response stores 0, and 0 is then
            // sent explicitly at tag 1.
            set { if (value == (_nErrorCode == null)) _nErrorCode = value ? nErrorCode : (int?)null; }
        }
        private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
        private void ResetnErrorCode() { nErrorCodeSpecified = false; }

        /// <summary>
        /// Same optional enum pattern as in the request, but at tag 2, so the field numbers of the
        /// two messages are not interchangeable.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"actType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::RALSAVO.ActivityType actType
        {
            get { return _actType ?? global::RALSAVO.ActivityType.enmActivityType_None; }
            set { _actType = value; }
        }
        private global::RALSAVO.ActivityType? _actType;
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool actTypeSpecified
        {
            get { return _actType != null; }
            set { if (value == (_actType == null)) _actType = value ? actType : (global::RALSAVO.ActivityType?)null; }
        }
        private bool ShouldSerializeactType() { return actTypeSpecified; }
        private void ResetactType() { actTypeSpecified = false; }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"actSubType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int actSubType
        {
            get { return _actSubType ?? default(int); }
            set { _actSubType = value; }
        }
        private int? _actSubType;
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool actSubTypeSpecified
        {
            get { return _actSubType != null; }
            set { if (value == (_actSubType == null)) _actSubType = value ? actSubType : (int?)null; }
        }
        private bool ShouldSerializeactSubType() { return actSubTypeSpecified; }
        private void ResetactSubType() { actSubTypeSpecified = false; }

        /// <summary>
        /// Tag 4 here against tag 3 in the request. Unset reads as 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"prizeIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int prizeIndex
        {
            get { return _prizeIndex ?? default(int); }
            set { _prizeIndex = value; }
        }
        private int? _prizeIndex;
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool prizeIndexSpecified
        {
            get { return _prizeIndex != null; }
            set { if (value == (_prizeIndex == null)) _prizeIndex = value ? prizeIndex : (int?)null; }
        }
        private bool ShouldSerializeprizeIndex() { return prizeIndexSpecified; }
        private void ResetprizeIndex() { prizeIndexSpecified = false; }

        /// <summary>
        /// Repeated ItemBase messages at tag 5. DataFormat.Default writes each element as a nested
        /// message, and the get-only list is filled in place when deserializing.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, Name=@"prizeList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ItemBase> prizeList
        {
            get { return _prizeList; }
        }
        private readonly global::System.Collections.Generic.List<ItemBase> _prizeList = new global::System.Collections.Generic.List<ItemBase>();

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Request contract holding a single optional actType at tag 1. If it is never set, nothing is
    /// written and the receiver reads enmActivityType_None.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ACSActDataReq")]
    public class ACSActDataReq : global::ProtoBuf.IExtensible, global::ProtoBuf.IReq
    {
        public ACSActDataReq() {}

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"actType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::RALSAVO.ActivityType actType
        {
            get { return _actType ?? global::RALSAVO.ActivityType.enmActivityType_None; }
            set { _actType = value; }
        }
        private global::RALSAVO.ActivityType? _actType;
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool actTypeSpecified
        {
            get { return _actType != null; }
            set { if (value == (_actType == null)) _actType = value ? actType : (global::RALSAVO.ActivityType?)null; }
        }
        private bool ShouldSerializeactType() { return actTypeSpecified; }
        private void ResetactType() { actTypeSpecified = false; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Response contract with an error code at tag 1 and an optional nested ActValueInfo at tag 2.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ACSActDataResp")]
    public class ACSActDataResp : global::ProtoBuf.IExtensible, global::ProtoBuf.IResp
    {
        public ACSActDataResp() {}

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nErrorCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int nErrorCode
        {
            get { return _nErrorCode ?? default(int); }
            set { _nErrorCode = value; }
        }
        private int? _nErrorCode;
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nErrorCodeSpecified
        {
            get { return _nErrorCode != null; }
            set { if (value == (_nErrorCode == null)) _nErrorCode = value ? nErrorCode : (int?)null; }
        }
        private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
        private void ResetnErrorCode() { nErrorCodeSpecified = false; }

        /// <summary>
        /// Reference member with no Specified pair: presence is simply non-null. DefaultValue(null)
        /// marks null as the default, so a null value is not written and an absent tag deserializes
        /// to null. Callers must check for null.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"actValueInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::RALSAVO.ActValueInfo actValueInfo
        {
            get { return _actValueInfo; }
            set { _actValueInfo = value; }
        }
        private global::RALSAVO.ActValueInfo _actValueInfo;
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Notification contract that pairs an optional int64 roleID at tag 1 with the same nested
    /// ActValueInfo at tag 2.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ACSActDataNoti")]
    public class ACSActDataNoti : global::ProtoBuf.IExtensible, global::ProtoBuf.INoti
    {
        public ACSActDataNoti() {}

        /// <summary>
        /// Int64 with TwosComplement. Unset reads as 0L, so roleIDSpecified is the only way to see
        /// whether a role ID was sent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"roleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long roleID
        {
            get { return _roleID ?? default(long); }
            set { _roleID = value; }
        }
        private long? _roleID;
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool roleIDSpecified
        {
            get { return _roleID != null; }
            set { if (value == (_roleID == null)) _roleID = value ? roleID : (long?)null; }
        }
        private bool ShouldSerializeroleID() { return roleIDSpecified; }
        private void ResetroleID() { roleIDSpecified = false; }

        /// <summary>
        /// Same null-as-absent rule as ACSActDataResp.actValueInfo. Reading a notification without
        /// tag 2 leaves this null.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"actValueInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::RALSAVO.ActValueInfo actValueInfo
        {
            get { return _actValueInfo; }
            set { _actValueInfo = value; }
        }
        private global::RALSAVO.ActValueInfo _actValueInfo;
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Request contract whose only member is a repeated activity-type list, so one request can name
    /// several types.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ACSActRecordReq")]
    public class ACSActRecordReq : global::ProtoBuf.IExtensible, global::ProtoBuf.IReq
    {
        public ACSActRecordReq() {}

        /// <summary>
        /// Repeated enum at tag 1 with no setter. Values are appended in wire order, and an empty
        /// list sends no tag 1 at all.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"actType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<global::RALSAVO.ActivityType> actType
        {
            get { return _actType; }
        }
        private readonly global::System.Collections.Generic.List<global::RALSAVO.ActivityType> _actType = new global::System.Collections.Generic.List<global::RALSAVO.ActivityType>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Response contract with an optional error code and a repeated RoleActRecord list.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ACSActRecordResp")]
    public class ACSActRecordResp : global::ProtoBuf.IExtensible, global::ProtoBuf.IResp
    {
        public ACSActRecordResp() {}

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nErrorCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int nErrorCode
        {
            get { return _nErrorCode ?? default(int); }
            set { _nErrorCode = value; }
        }
        private int? _nErrorCode;
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nErrorCodeSpecified
        {
            get { return _nErrorCode != null; }
            // As in the other responses, turning this flag on while unset stores 0 explicitly.
            // Turning it off clears the field so tag 1 is skipped.
            set { if (value == (_nErrorCode == null)) _nErrorCode = value ? nErrorCode : (int?)null; }
        }
        private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
        private void ResetnErrorCode() { nErrorCodeSpecified = false; }

        /// <summary>
        /// Repeated nested RoleActRecord messages at tag 2. The list is readonly, so it is never
        /// null, and deserialization adds the records to it in the order they arrive.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name=@"RoleActRecordList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<RoleActRecord> RoleActRecordList
        {
            get { return _RoleActRecordList; }
        }
        private readonly global::System.Collections.Generic.List<RoleActRecord> _RoleActRecordList = new global::System.Collections.Generic.List<RoleActRecord>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

/*
 * Defines seven protobuf-net message contracts, each made only of optional fields tagged with wire
 * numbers. They form a request, response and notification trio for two exchanges, plus one
 * single-field request. Every field follows the same pattern. A nullable backing field records
 * whether the field is present, and the public property reads a default when it is absent. A
 * Specified property exposes and toggles that presence, and the ShouldSerialize and Reset methods
 * let the serializer skip unset fields. Each class also keeps an extension object where
 * protobuf-net holds fields that the class does not declare. The classes only store data: callers
 * set properties before serializing and read them after deserializing.
 */
namespace RALSAVO
{
    /// <summary>
    /// The Name given to ProtoContract is the message name that protobuf-net reports, for example
    /// in a generated schema. Because it is a separate string, renaming the class alone leaves the
    /// contract name unchanged.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RLSDivorceReq")]
    public class RLSDivorceReq : global::ProtoBuf.IExtensible, global::ProtoBuf.IReq
    {

        /// <summary>
        /// Null means the field was never assigned or was missing from the decoded bytes. Any
        /// non-null value, including 0, counts as present and will be written.
        /// </summary>
        private long? _DivorceeID;
        /// <summary>
        /// Tag 1 is what identifies this field on the wire, and both ends must agree on it, so
        /// changing the number breaks decoding of existing data. TwosComplement writes a plain
        /// varint: small positive values take a few bytes, but any negative long takes ten.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"DivorceeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long DivorceeID
        {
            // Reading never reveals absence, because an unset field yields 0. Use
            // DivorceeIDSpecified to tell an explicit 0 from a missing value.
            get { return _DivorceeID ?? default(long); }
            // Any assignment, including 0, marks the field as present.
            set { _DivorceeID = value; }
        }
        /// <summary>
        /// XmlIgnore keeps this helper out of XML output, and Browsable(false) hides it from
        /// property grids. It is only a view of whether the backing field is null.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool DivorceeIDSpecified
        {
            get { return _DivorceeID != null; }
            // The guard acts only when the requested state differs from the current one. Setting
            // true while the field is null stores the getter's default, so the field becomes
            // present with value 0. Setting false while a value is held clears it to null. Setting
            // true on a present field, or false on an absent one, does nothing, so an existing
            // value is never overwritten.
            set { if (value == (_DivorceeID == null)) _DivorceeID = value ? this.DivorceeID : (long?)null; }
        }
        /// <summary>
        /// protobuf-net checks ShouldSerialize plus the member name before writing a member, so an
        /// unset field adds no bytes to the output.
        /// </summary>
        private bool ShouldSerializeDivorceeID() { return DivorceeIDSpecified; }
        /// <summary>
        /// Reset plus the member name is the matching convention for returning the member to
        /// absent. It goes through the Specified setter, so the stored value is discarded.
        /// </summary>
        private void ResetDivorceeID() { DivorceeIDSpecified = false; }

        private string _msg;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"msg", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string msg
        {
            // A null string reads as empty, but msgSpecified still tells the two apart. Assigning
            // "" marks the field present and writes an empty length-delimited field, while leaving
            // it null writes nothing.
            get { return _msg ?? ""; }
            set { _msg = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool msgSpecified
        {
            get { return _msg != null; }
            // Setting true on an unset string stores "" through the getter. Setting false drops
            // the text itself, not just a flag.
            set { if (value == (_msg == null)) _msg = value ? this.msg : null; }
        }
        private bool ShouldSerializemsg() { return msgSpecified; }
        private void Resetmsg() { msgSpecified = false; }
        /// <summary>
        /// Created on demand to hold fields that were found while deserializing but have no
        /// matching member here. Keeping them lets them be written back out when the object is
        /// serialized again.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Implemented explicitly, so it is reached only through IExtensible. With createIfMissing
        /// false no object is allocated, and the result can be null when nothing has been stored.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Carries an error code at tag 1 and DivorceeID at tag 2. Tag numbers are scoped to each
    /// message, so DivorceeID being tag 1 in the request has no bearing here.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RLSDivorceResp")]
    public class RLSDivorceResp : global::ProtoBuf.IExtensible, global::ProtoBuf.IResp
    {

        /// <summary>
        /// Null until assigned or decoded. Without the Specified check, an absent code and an
        /// explicit 0 read the same.
        /// </summary>
        private int? _nErrorCode;
        /// <summary>
        /// ZigZag interleaves signs before varint encoding: 0 becomes 0, -1 becomes 1, 1 becomes 2
        /// and -2 becomes 3, so small negative codes fit in one byte. Under TwosComplement, -1
        /// would be sign-extended to ten bytes. Changing the format changes how the same bytes
        /// decode, so both ends must use the same one.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nErrorCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int nErrorCode
        {
            // An absent code reads as 0. Check nErrorCodeSpecified when the difference between
            // missing and explicit 0 matters.
            get { return _nErrorCode ?? default(int); }
            set { _nErrorCode = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nErrorCodeSpecified
        {
            get { return _nErrorCode != null; }
            // Follows the same toggle rule as the other Specified setters: turning it on while
            // unset stores 0, and turning it off clears the stored code.
            set { if (value == (_nErrorCode == null)) _nErrorCode = value ? this.nErrorCode : (int?)null; }
        }
        private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
        private void ResetnErrorCode() { nErrorCodeSpecified = false; }

        /// <summary>
        /// Holds the same kind of ID as the request but under its own tag, 2. Values are not linked
        /// to the request object in any way.
        /// </summary>
        private long? _DivorceeID;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"DivorceeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long DivorceeID
        {
            get { return _DivorceeID ?? default(long); }
            set { _DivorceeID = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool DivorceeIDSpecified
        {
            get { return _DivorceeID != null; }
            set { if (value == (_DivorceeID == null)) _DivorceeID = value ? this.DivorceeID : (long?)null; }
        }
        private bool ShouldSerializeDivorceeID() { return DivorceeIDSpecified; }
        private void ResetDivorceeID() { DivorceeIDSpecified = false; }
        /// <summary>
        /// Unknown-field store for this response, kept apart from the request's store.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Carries both parties' IDs and names plus a text field, at tags 1 to 5. All five are
    /// optional, so a receiver must check the Specified flags rather than trust defaults of 0 or
    /// "".
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RLSDivorceNoti")]
    public class RLSDivorceNoti : global::ProtoBuf.IExtensible, global::ProtoBuf.INoti
    {

        /// <summary>
        /// The ID at tag 1 of this notification. Written only once it has been assigned.
        /// </summary>
        private long? _DivorcerID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"DivorcerID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long DivorcerID
        {
            get { return _DivorcerID ?? default(long); }
            set { _DivorcerID = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool DivorcerIDSpecified
        {
            get { return _DivorcerID != null; }
            set { if (value == (_DivorcerID == null)) _DivorcerID = value ? this.DivorcerID : (long?)null; }
        }
        private bool ShouldSerializeDivorcerID() { return DivorcerIDSpecified; }
        private void ResetDivorcerID() { DivorcerIDSpecified = false; }

        /// <summary>
        /// The getter turns null into "", so display code can use the value directly. Use
        /// DivorcerNameSpecified to tell whether a name was actually sent.
        /// </summary>
        private string _DivorcerName;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"DivorcerName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string DivorcerName
        {
            // Returns "" rather than null, so callers need no null check before using the text.
            get { return _DivorcerName ?? ""; }
            set { _DivorcerName = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool DivorcerNameSpecified
        {
            get { return _DivorcerName != null; }
            // Turning this off discards the stored name. Turning it on while unset stores an empty
            // name that will then be written.
            set { if (value == (_DivorcerName == null)) _DivorcerName = value ? this.DivorcerName : null; }
        }
        private bool ShouldSerializeDivorcerName() { return DivorcerNameSpecified; }
        private void ResetDivorcerName() { DivorcerNameSpecified = false; }

        /// <summary>
        /// The same property name as in the request and response, but the tag here is 3. Copying
        /// tag numbers between these classes would misplace data.
        /// </summary>
        private long? _DivorceeID;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"DivorceeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long DivorceeID
        {
            get { return _DivorceeID ?? default(long); }
            set { _DivorceeID = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool DivorceeIDSpecified
        {
            get { return _DivorceeID != null; }
            set { if (value == (_DivorceeID == null)) _DivorceeID = value ? this.DivorceeID : (long?)null; }
        }
        private bool ShouldSerializeDivorceeID() { return DivorceeIDSpecified; }
        private void ResetDivorceeID() { DivorceeIDSpecified = false; }

        /// <summary>
        /// String field at tag 4, with the same null-versus-empty presence rules as the other
        /// strings.
        /// </summary>
        private string _DivorceeName;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"DivorceeName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string DivorceeName
        {
            get { return _DivorceeName ?? ""; }
            set { _DivorceeName = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool DivorceeNameSpecified
        {
            get { return _DivorceeName != null; }
            set { if (value == (_DivorceeName == null)) _DivorceeName = value ? this.DivorceeName : null; }
        }
        private bool ShouldSerializeDivorceeName() { return DivorceeNameSpecified; }
        private void ResetDivorceeName() { DivorceeNameSpecified = false; }

        /// <summary>
        /// Text at tag 5. The same name is tag 2 in the request, which again shows that tags are
        /// fixed per class.
        /// </summary>
        private string _msg;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"msg", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string msg
        {
            get { return _msg ?? ""; }
            set { _msg = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool msgSpecified
        {
            get { return _msg != null; }
            set { if (value == (_msg == null)) _msg = value ? this.msg : null; }
        }
        private bool ShouldSerializemsg() { return msgSpecified; }
        private void Resetmsg() { msgSpecified = false; }
        /// <summary>
        /// Unknown-field store for this notification.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Takes two IDs at tags 1 and 2. Both are optional on the wire, so a peer can receive either
    /// one missing and see it as 0.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RLSSendStaminaReq")]
    public class RLSSendStaminaReq : global::ProtoBuf.IExtensible, global::ProtoBuf.IReq
    {

        /// <summary>
        /// TwosComplement varint, so a negative ID would cost ten bytes.
        /// </summary>
        private long? _roleID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"roleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long roleID
        {
            get { return _roleID ?? default(long); }
            set { _roleID = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool roleIDSpecified
        {
            get { return _roleID != null; }
            set { if (value == (_roleID == null)) _roleID = value ? this.roleID : (long?)null; }
        }
        private bool ShouldSerializeroleID() { return roleIDSpecified; }
        private void ResetroleID() { roleIDSpecified = false; }

        /// <summary>
        /// Presence of this ID is tracked on its own, independently of roleID.
        /// </summary>
        private long? _friendID;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"friendID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long friendID
        {
            get { return _friendID ?? default(long); }
            set { _friendID = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool friendIDSpecified
        {
            get { return _friendID != null; }
            set { if (value == (_friendID == null)) _friendID = value ? this.friendID : (long?)null; }
        }
        private bool ShouldSerializefriendID() { return friendIDSpecified; }
        private void ResetfriendID() { friendIDSpecified = false; }
        /// <summary>
        /// Unknown-field store for this request.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Repeats both IDs from the request and adds three int counts at tags 4 to 6. Only the error
    /// code at tag 1 uses ZigZag.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RLSSendStaminaResp")]
    public class RLSSendStaminaResp : global::ProtoBuf.IExtensible, global::ProtoBuf.IResp
    {

        /// <summary>
        /// ZigZag suits small signed codes; see the format note in the divorce response, which
        /// applies here too.
        /// </summary>
        private int? _nErrorCode;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nErrorCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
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
            set { if (value == (_nErrorCode == null)) _nErrorCode = value ? this.nErrorCode : (int?)null; }
        }
        private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
        private void ResetnErrorCode() { nErrorCodeSpecified = false; }

        /// <summary>
        /// Tag 2 here, not tag 1 as in the request, so the two objects cannot be decoded as each
        /// other.
        /// </summary>
        private long? _roleID;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"roleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long roleID
        {
            get { return _roleID ?? default(long); }
            set { _roleID = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool roleIDSpecified
        {
            get { return _roleID != null; }
            set { if (value == (_roleID == null)) _roleID = value ? this.roleID : (long?)null; }
        }
        private bool ShouldSerializeroleID() { return roleIDSpecified; }
        private void ResetroleID() { roleIDSpecified = false; }

        /// <summary>
        /// Optional ID at tag 3, with the usual rule that an unset value reads as 0.
        /// </summary>
        private long? _friendID;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"friendID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long friendID
        {
            get { return _friendID ?? default(long); }
            set { _friendID = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool friendIDSpecified
        {
            get { return _friendID != null; }
            set { if (value == (_friendID == null)) _friendID = value ? this.friendID : (long?)null; }
        }
        private bool ShouldSerializefriendID() { return friendIDSpecified; }
        private void ResetfriendID() { friendIDSpecified = false; }

        /// <summary>
        /// Count at tag 4. The getter returns 0 when absent, so a sender that omits it looks the
        /// same as one that sends 0, unless staminaCountSpecified is checked.
        /// </summary>
        private int? _staminaCount;
        /// <summary>
        /// Counts use TwosComplement, so a negative count would take ten bytes on the wire. Only
        /// the error code field uses ZigZag.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"staminaCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int staminaCount
        {
            get { return _staminaCount ?? default(int); }
            set { _staminaCount = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool staminaCountSpecified
        {
            get { return _staminaCount != null; }
            set { if (value == (_staminaCount == null)) _staminaCount = value ? this.staminaCount : (int?)null; }
        }
        private bool ShouldSerializestaminaCount() { return staminaCountSpecified; }
        private void ResetstaminaCount() { staminaCountSpecified = false; }

        /// <summary>
        /// Count at tag 5 with the same presence pattern. The class does no arithmetic or range
        /// checks relating it to MaxSentCount.
        /// </summary>
        private int? _todaySentCount;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"todaySentCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int todaySentCount
        {
            get { return _todaySentCount ?? default(int); }
            set { _todaySentCount = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool todaySentCountSpecified
        {
            get { return _todaySentCount != null; }
            set { if (value == (_todaySentCount == null)) _todaySentCount = value ? this.todaySentCount : (int?)null; }
        }
        private bool ShouldSerializetodaySentCount() { return todaySentCountSpecified; }
        private void ResettodaySentCount() { todaySentCountSpecified = false; }

        /// <summary>
        /// The capitalized Name string is the field name in the contract. It is kept exactly as
        /// written so that it matches the schema name.
        /// </summary>
        private int? _MaxSentCount;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"MaxSentCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int MaxSentCount
        {
            get { return _MaxSentCount ?? default(int); }
            set { _MaxSentCount = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool MaxSentCountSpecified
        {
            get { return _MaxSentCount != null; }
            // The same guarded toggle: enabling it on an absent value sets 0, and disabling it
            // clears the stored count.
            set { if (value == (_MaxSentCount == null)) _MaxSentCount = value ? this.MaxSentCount : (int?)null; }
        }
        private bool ShouldSerializeMaxSentCount() { return MaxSentCountSpecified; }
        private void ResetMaxSentCount() { MaxSentCountSpecified = false; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Pairs each of two IDs with a name string, and adds a count at tag 5.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RLSSendStaminaNoti")]
    public class RLSSendStaminaNoti : global::ProtoBuf.IExtensible, global::ProtoBuf.INoti
    {

        /// <summary>
        /// Long ID at tag 1. Unset by default, so a new instance writes nothing for it.
        /// </summary>
        private long? _roleID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"roleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long roleID
        {
            get { return _roleID ?? default(long); }
            set { _roleID = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool roleIDSpecified
        {
            get { return _roleID != null; }
            set { if (value == (_roleID == null)) _roleID = value ? this.roleID : (long?)null; }
        }
        private bool ShouldSerializeroleID() { return roleIDSpecified; }
        private void ResetroleID() { roleIDSpecified = false; }

        /// <summary>
        /// String at tag 2. The getter's "" hides absence, so check roleNameSpecified when that
        /// matters.
        /// </summary>
        private string _roleName;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"roleName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string roleName
        {
            get { return _roleName ?? ""; }
            set { _roleName = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool roleNameSpecified
        {
            get { return _roleName != null; }
            set { if (value == (_roleName == null)) _roleName = value ? this.roleName : null; }
        }
        private bool ShouldSerializeroleName() { return roleNameSpecified; }
        private void ResetroleName() { roleNameSpecified = false; }

        /// <summary>
        /// The second ID at tag 3, which in the response was tag 3 as well but in the request tag
        /// 2.
        /// </summary>
        private long? _friendID;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"friendID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long friendID
        {
            get { return _friendID ?? default(long); }
            set { _friendID = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool friendIDSpecified
        {
            get { return _friendID != null; }
            set { if (value == (_friendID == null)) _friendID = value ? this.friendID : (long?)null; }
        }
        private bool ShouldSerializefriendID() { return friendIDSpecified; }
        private void ResetfriendID() { friendIDSpecified = false; }

        /// <summary>
        /// String at tag 4, with the same null-versus-empty presence behaviour as roleName.
        /// </summary>
        private string _friendName;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"friendName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string friendName
        {
            get { return _friendName ?? ""; }
            set { _friendName = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool friendNameSpecified
        {
            get { return _friendName != null; }
            set { if (value == (_friendName == null)) _friendName = value ? this.friendName : null; }
        }
        private bool ShouldSerializefriendName() { return friendNameSpecified; }
        private void ResetfriendName() { friendNameSpecified = false; }

        /// <summary>
        /// Int count at tag 5 here, while the response stores a count of the same name at tag 4.
        /// </summary>
        private int? _staminaCount;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"staminaCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int staminaCount
        {
            get { return _staminaCount ?? default(int); }
            set { _staminaCount = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool staminaCountSpecified
        {
            get { return _staminaCount != null; }
            set { if (value == (_staminaCount == null)) _staminaCount = value ? this.staminaCount : (int?)null; }
        }
        private bool ShouldSerializestaminaCount() { return staminaCountSpecified; }
        private void ResetstaminaCount() { staminaCountSpecified = false; }
        /// <summary>
        /// Unknown-field store for this notification.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Request with a single optional ID.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RLSGetStaminaRecordReq")]
    public class RLSGetStaminaRecordReq : global::ProtoBuf.IExtensible, global::ProtoBuf.IReq
    {

        /// <summary>
        /// If roleID is never set and no extension data is held, the message serializes to an empty
        /// payload.
        /// </summary>
        private long? _roleID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"roleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long roleID
        {
            get { return _roleID ?? default(long); }
            set { _roleID = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool roleIDSpecified
        {
            get { return _roleID != null; }
            set { if (value == (_roleID == null)) _roleID = value ? this.roleID : (long?)null; }
        }
        private bool ShouldSerializeroleID() { return roleIDSpecified; }
        private void ResetroleID() { roleIDSpecified = false; }
        /// <summary>
        /// Unknown-field store, which lets fields added by the other end travel through this
        /// single-field type without being lost.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

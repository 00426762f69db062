/*
 * Holds one role's monthly record as a protobuf-net message with thirteen optional fields: role
 * and zone IDs, name, gender, VIP level, level, three pay counters and three login counters. Each
 * field keeps a nullable backing value, so a field that was never set can be told apart from one
 * set to its default. The public property reads through to a fallback default. The matching
 * Specified property reports or toggles presence. The ShouldSerialize and Reset methods expose
 * that presence to serializers that look for those method names. The extension object holds data
 * that protobuf-net attaches through IExtensible.
 */
using System.ComponentModel;

namespace RALSAVO
{
    /// <summary>
    /// The ProtoMember numbers below are the wire tags, so changing or reusing one breaks reading
    /// of data already written with the old numbering.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="RoleMonthInfo")]
    public class RoleMonthInfo : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Null here means absent, which is different from a stored zero.
        /// </summary>
        private long? _nRoleID;
        /// <summary>
        /// TwosComplement writes a plain varint, so a negative ID costs ten bytes on the wire while
        /// small positive IDs stay short.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired=false, Name="nRoleID", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public long nRoleID
        {
            // An absent value reads as 0, so callers must check nRoleIDSpecified to tell absent
            // from a real zero.
            get { return _nRoleID ?? default(long); }
            // Any assignment, including 0, makes the field present and serialized.
            set { _nRoleID = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool nRoleIDSpecified
        {
            get { return _nRoleID != null; }
            // The guard acts only when the requested state differs from the current one: true on
            // an absent field stores the getter's fallback (0), and false on a present field nulls
            // it. Setting true on a field already holding 42 leaves 42 untouched.
            set { if (value == (_nRoleID == null)) _nRoleID = value ? this.nRoleID : (long?)null; }
        }
        /// <summary>
        /// Serializers that honour the ShouldSerialize naming pattern call this to skip fields that
        /// were never set.
        /// </summary>
        private bool ShouldSerializenRoleID() { return this.nRoleIDSpecified; }
        /// <summary>
        /// Clearing goes through the Specified setter, so the field returns to absent rather than
        /// to a stored zero.
        /// </summary>
        private void ResetnRoleID() { this.nRoleIDSpecified = false; }
        
        private int? _nZoneID;
        /// <summary>
        /// Zone is an int32 tag, so zone values beyond the int range cannot be carried by this
        /// message.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired=false, Name="nZoneID", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public int nZoneID
        {
            get { return _nZoneID ?? default(int); }
            set { _nZoneID = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool nZoneIDSpecified
        {
            get { return _nZoneID != null; }
            set { if (value == (_nZoneID == null)) _nZoneID = value ? this.nZoneID : (int?)null; }
        }
        private bool ShouldSerializenZoneID() { return this.nZoneIDSpecified; }
        private void ResetnZoneID() { this.nZoneIDSpecified = false; }
        
        /// <summary>
        /// A null string marks the name as absent; a set empty string is still written as a
        /// zero-length field.
        /// </summary>
        private string _szRoleName;
        [global::ProtoBuf.ProtoMember(3, IsRequired=false, Name="szRoleName", DataFormat=global::ProtoBuf.DataFormat.Default)]
        public string szRoleName
        {
            // Readers never see null, but an empty result may mean either absent or explicitly
            // empty.
            get { return _szRoleName ?? string.Empty; }
            set { _szRoleName = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool szRoleNameSpecified
        {
            get { return _szRoleName != null; }
            // Turning presence on for an absent name stores string.Empty through the getter's
            // fallback.
            set { if (value == (_szRoleName == null)) _szRoleName = value ? this.szRoleName : (string)null; }
        }
        private bool ShouldSerializeszRoleName() { return this.szRoleNameSpecified; }
        private void ResetszRoleName() { this.szRoleNameSpecified = false; }
        
        /// <summary>
        /// When absent, the getter returns Gender.enmGender_Unknown, but that value is not written
        /// out unless it was assigned.
        /// </summary>
        private Gender? _gender;
        /// <summary>
        /// The enum is sent as the varint of its numeric value.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired=false, Name="gender", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public Gender gender
        {
            // The absent case and an explicit enmGender_Unknown read the same, so only
            // genderSpecified separates them.
            get { return _gender ?? Gender.enmGender_Unknown; }
            set { _gender = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool genderSpecified
        {
            get { return _gender != null; }
            set { if (value == (_gender == null)) _gender = value ? this.gender : (Gender?)null; }
        }
        private bool ShouldSerializegender() { return this.genderSpecified; }
        private void Resetgender() { this.genderSpecified = false; }
        
        private VIPLevel? _vipLevel;
        [global::ProtoBuf.ProtoMember(5, IsRequired=false, Name="vipLevel", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public VIPLevel vipLevel
        {
            // When absent, the getter falls back to VIPLevel.enmVIPLevel_Null, with the same
            // presence caveat as gender.
            get { return _vipLevel ?? VIPLevel.enmVIPLevel_Null; }
            set { _vipLevel = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool vipLevelSpecified
        {
            get { return _vipLevel != null; }
            set { if (value == (_vipLevel == null)) _vipLevel = value ? this.vipLevel : (VIPLevel?)null; }
        }
        private bool ShouldSerializevipLevel() { return this.vipLevelSpecified; }
        private void ResetvipLevel() { this.vipLevelSpecified = false; }
        
        private int? _nLevel;
        [global::ProtoBuf.ProtoMember(6, IsRequired=false, Name="nLevel", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public int nLevel
        {
            // The level reads as 0 when absent, so a role at level 0 is told apart only through
            // nLevelSpecified.
            get { return _nLevel ?? default(int); }
            set { _nLevel = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool nLevelSpecified
        {
            get { return _nLevel != null; }
            set { if (value == (_nLevel == null)) _nLevel = value ? this.nLevel : (int?)null; }
        }
        private bool ShouldSerializenLevel() { return this.nLevelSpecified; }
        private void ResetnLevel() { this.nLevelSpecified = false; }
        
        private int? _nTotalPay;
        [global::ProtoBuf.ProtoMember(7, IsRequired=false, Name="nTotalPay", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public int nTotalPay
        {
            // Each pay counter is an int32 that falls back to 0 when absent and is serialized only
            // after assignment.
            get { return _nTotalPay ?? default(int); }
            set { _nTotalPay = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool nTotalPaySpecified
        {
            get { return _nTotalPay != null; }
            set { if (value == (_nTotalPay == null)) _nTotalPay = value ? this.nTotalPay : (int?)null; }
        }
        private bool ShouldSerializenTotalPay() { return this.nTotalPaySpecified; }
        private void ResetnTotalPay() { this.nTotalPaySpecified = false; }
        
        private int? _nMonthPay;
        [global::ProtoBuf.ProtoMember(8, IsRequired=false, Name="nMonthPay", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public int nMonthPay
        {
            // Current-month pay shares the tag-keyed, presence-aware pattern with the other
            // counters.
            get { return _nMonthPay ?? default(int); }
            set { _nMonthPay = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool nMonthPaySpecified
        {
            get { return _nMonthPay != null; }
            set { if (value == (_nMonthPay == null)) _nMonthPay = value ? this.nMonthPay : (int?)null; }
        }
        private bool ShouldSerializenMonthPay() { return this.nMonthPaySpecified; }
        private void ResetnMonthPay() { this.nMonthPaySpecified = false; }
        
        private int? _nLastMonthPay;
        [global::ProtoBuf.ProtoMember(9, IsRequired=false, Name="nLastMonthPay", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public int nLastMonthPay
        {
            // Assigning 0 here still makes the field present, so the 0 is written rather than
            // omitted.
            get { return _nLastMonthPay ?? default(int); }
            set { _nLastMonthPay = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool nLastMonthPaySpecified
        {
            get { return _nLastMonthPay != null; }
            set { if (value == (_nLastMonthPay == null)) _nLastMonthPay = value ? this.nLastMonthPay : (int?)null; }
        }
        private bool ShouldSerializenLastMonthPay() { return this.nLastMonthPaySpecified; }
        private void ResetnLastMonthPay() { this.nLastMonthPaySpecified = false; }
        
        private int? _nThreeMoneyPay;
        [global::ProtoBuf.ProtoMember(10, IsRequired=false, Name="nThreeMoneyPay", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public int nThreeMoneyPay
        {
            // Tag 10 keeps its name as written; the wire format only uses the number.
            get { return _nThreeMoneyPay ?? default(int); }
            set { _nThreeMoneyPay = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool nThreeMoneyPaySpecified
        {
            get { return _nThreeMoneyPay != null; }
            set { if (value == (_nThreeMoneyPay == null)) _nThreeMoneyPay = value ? this.nThreeMoneyPay : (int?)null; }
        }
        private bool ShouldSerializenThreeMoneyPay() { return this.nThreeMoneyPaySpecified; }
        private void ResetnThreeMoneyPay() { this.nThreeMoneyPaySpecified = false; }
        
        private int? _nMonthLogin;
        [global::ProtoBuf.ProtoMember(11, IsRequired=false, Name="nMonthLogin", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public int nMonthLogin
        {
            // The login counters follow the same nullable-backing pattern as the pay counters,
            // with 0 as the absent fallback.
            get { return _nMonthLogin ?? default(int); }
            set { _nMonthLogin = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool nMonthLoginSpecified
        {
            get { return _nMonthLogin != null; }
            set { if (value == (_nMonthLogin == null)) _nMonthLogin = value ? this.nMonthLogin : (int?)null; }
        }
        private bool ShouldSerializenMonthLogin() { return this.nMonthLoginSpecified; }
        private void ResetnMonthLogin() { this.nMonthLoginSpecified = false; }
        
        private int? _nLastMonthLogin;
        [global::ProtoBuf.ProtoMember(12, IsRequired=false, Name="nLastMonthLogin", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public int nLastMonthLogin
        {
            // An explicit 0 differs from absent only through nLastMonthLoginSpecified.
            get { return _nLastMonthLogin ?? default(int); }
            set { _nLastMonthLogin = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool nLastMonthLoginSpecified
        {
            get { return _nLastMonthLogin != null; }
            set { if (value == (_nLastMonthLogin == null)) _nLastMonthLogin = value ? this.nLastMonthLogin : (int?)null; }
        }
        private bool ShouldSerializenLastMonthLogin() { return this.nLastMonthLoginSpecified; }
        private void ResetnLastMonthLogin() { this.nLastMonthLoginSpecified = false; }
        
        private int? _nThreeMonthLogin;
        [global::ProtoBuf.ProtoMember(13, IsRequired=false, Name="nThreeMonthLogin", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public int nThreeMonthLogin
        {
            // Tag 13 is the highest tag in use here, so any new field needs an unused number.
            get { return _nThreeMonthLogin ?? default(int); }
            set { _nThreeMonthLogin = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool nThreeMonthLoginSpecified
        {
            get { return _nThreeMonthLogin != null; }
            set { if (value == (_nThreeMonthLogin == null)) _nThreeMonthLogin = value ? this.nThreeMonthLogin : (int?)null; }
        }
        private bool ShouldSerializenThreeMonthLogin() { return this.nThreeMonthLoginSpecified; }
        private void ResetnThreeMonthLogin() { this.nThreeMonthLoginSpecified = false; }
        
        /// <summary>
        /// Stays null until protobuf-net asks for it with createIfMissing set, so messages without
        /// extension data allocate nothing.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// This is implemented explicitly, so it is reachable only through an IExtensible
        /// reference, and the shared helper creates the store lazily in the field passed by ref.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

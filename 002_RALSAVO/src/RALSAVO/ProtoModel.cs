/*
 * Defines three protobuf-net message contracts: AdmireLover, a flat record of one admirer's
 * profile fields; SocialDataUnit, a small record carrying a friendID, a subID, three numeric slots
 * and a time value; and SocialDataInfo, which pairs a roleID and friendID with a repeated list of
 * SocialDataUnit. Every scalar is held in a nullable backing field, so null means "absent on the
 * wire" and the public getter substitutes a default. Each scalar also has a Specified flag plus
 * private ShouldSerialize and Reset methods that protobuf-net finds by name to decide whether to
 * write the field and how to clear it.
 */
namespace RALSAVO {
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AdmireLover")]
    public class AdmireLover : global::ProtoBuf.IExtensible {
        /// <summary>
        /// Every backing field is nullable or a reference type so an absent value stays distinct
        /// from an explicit zero; the public getters hide that difference and only the Specified
        /// properties expose it.
        /// </summary>
        private long? _admireID;
        private FriendType? _admireType;
        private uint? _admireValue;
        private uint? _goodwill;
        private string _roleName;
        private string _accountID;
        private PicType? _PicType;
        private int? _rolePicID;
        private Gender? _gender;
        private int? _level;
        private uint? _birthday;
        private long? _hobby;
        private uint? _constellation;
        private uint? _address;
        /// <summary>
        /// Holds any fields read from the wire whose numbers this class does not declare, so they
        /// can be written back out; it starts null and is only created when GetExtensionObject is
        /// asked with createIfMissing true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        public AdmireLover() {}
        /// <summary>
        /// Explicit interface implementation, so it is reachable only through an IExtensible
        /// reference; protobuf-net calls it while reading and writing to store and replay
        /// unrecognized fields.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        /// <summary>
        /// The ProtoMember numbers are the wire identity of each field, so changing one breaks
        /// reading of data encoded earlier. TwosComplement writes a plain varint: small positive
        /// IDs take one or two bytes, while any negative long takes ten.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"admireID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long admireID {
            // An unset ID reads as 0, the same as a real 0; check admireIDSpecified when the
            // difference matters.
            get { return _admireID ?? default(long); }
            // Assigning any value, including 0, marks the field present, so it will be written on
            // the next serialization.
            set { _admireID = value; }
        }
        /// <summary>
        /// XmlIgnore and Browsable(false) keep XmlSerializer and property grids from showing this
        /// flag, so only the value property appears there.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool admireIDSpecified {
            get { return _admireID != null; }
            // The setter acts only when the requested state differs from the current one. With
            // _admireID null, setting true gives true == true, so it stores this.admireID, which
            // is 0; with 42 stored, setting true gives true == false and 42 is kept; setting false
            // while 42 is stored nulls the field.
            set {
                if (value == (_admireID == null))
                    _admireID = value ? this.admireID : (long?)null;
            }
        }
        /// <summary>
        /// Private and never called in this class; protobuf-net looks up ShouldSerialize and Reset
        /// methods by name and skips the field on write when this returns false.
        /// </summary>
        private bool ShouldSerializeadmireID() { return admireIDSpecified; }
        /// <summary>
        /// Clearing goes through the Specified setter, so afterwards the getter returns the default
        /// again and the field is omitted on write.
        /// </summary>
        private void ResetadmireID() { admireIDSpecified = false; }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"admireType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public FriendType admireType {
            // Unset reads as enmFriendType_None, so an absent type and an explicitly assigned None
            // look the same here; admireTypeSpecified tells them apart.
            get { return _admireType ?? FriendType.enmFriendType_None; }
            set { _admireType = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool admireTypeSpecified {
            get { return _admireType != null; }
            set {
                if (value == (_admireType == null))
                    _admireType = value ? this.admireType : (FriendType?)null;
            }
        }
        private bool ShouldSerializeadmireType() { return admireTypeSpecified; }
        private void ResetadmireType() { admireTypeSpecified = false; }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"admireValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint admireValue {
            // Unsigned with TwosComplement, so the value is a plain varint and every uint from 0
            // to 4294967295 round-trips unchanged.
            get { return _admireValue ?? default(uint); }
            set { _admireValue = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool admireValueSpecified {
            get { return _admireValue != null; }
            set {
                if (value == (_admireValue == null))
                    _admireValue = value ? this.admireValue : (uint?)null;
            }
        }
        private bool ShouldSerializeadmireValue() { return admireValueSpecified; }
        private void ResetadmireValue() { admireValueSpecified = false; }

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"goodwill", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint goodwill {
            // Same pattern as admireValue: reads 0 when absent, and goodwillSpecified is the only
            // way to tell that from a real 0.
            get { return _goodwill ?? default(uint); }
            set { _goodwill = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool goodwillSpecified {
            get { return _goodwill != null; }
            set {
                if (value == (_goodwill == null))
                    _goodwill = value ? this.goodwill : (uint?)null;
            }
        }
        private bool ShouldSerializegoodwill() { return goodwillSpecified; }
        private void Resetgoodwill() { goodwillSpecified = false; }

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"roleName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string roleName {
            // Unlike the numeric fields, this setter accepts null, which clears the field just as
            // ResetroleName does; assigning an empty string instead marks it present.
            get { return _roleName ?? ""; }
            set { _roleName = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool roleNameSpecified {
            get { return _roleName != null; }
            set {
                // Turning the flag on while the field is null stores this.roleName, which is the
                // empty-string fallback, so the field then encodes as a zero-length string.
                if (value == (_roleName == null))
                    _roleName = value ? this.roleName : (string)null;
            }
        }
        private bool ShouldSerializeroleName() { return roleNameSpecified; }
        private void ResetroleName() { roleNameSpecified = false; }

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"accountID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string accountID {
            // A string field, written length-prefixed under DataFormat.Default; a null assignment
            // makes it absent, any non-null value makes it present.
            get { return _accountID ?? ""; }
            set { _accountID = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool accountIDSpecified {
            get { return _accountID != null; }
            set {
                if (value == (_accountID == null))
                    _accountID = value ? this.accountID : (string)null;
            }
        }
        private bool ShouldSerializeaccountID() { return accountIDSpecified; }
        private void ResetaccountID() { accountIDSpecified = false; }

        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"PicType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public PicType PicType {
            // An absent PicType reads as enmPicType_HeadGame, so a reader sees that value even
            // when the sender never set one; PicTypeSpecified distinguishes the two.
            get { return _PicType ?? PicType.enmPicType_HeadGame; }
            set { _PicType = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool PicTypeSpecified {
            get { return _PicType != null; }
            set {
                if (value == (_PicType == null))
                    _PicType = value ? this.PicType : (PicType?)null;
            }
        }
        private bool ShouldSerializePicType() { return PicTypeSpecified; }
        private void ResetPicType() { PicTypeSpecified = false; }

        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"rolePicID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int rolePicID {
            // Signed int under TwosComplement: a negative rolePicID is sign-extended and written
            // as a ten-byte varint.
            get { return _rolePicID ?? default(int); }
            set { _rolePicID = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool rolePicIDSpecified {
            get { return _rolePicID != null; }
            set {
                if (value == (_rolePicID == null))
                    _rolePicID = value ? this.rolePicID : (int?)null;
            }
        }
        private bool ShouldSerializerolePicID() { return rolePicIDSpecified; }
        private void ResetrolePicID() { rolePicIDSpecified = false; }

        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"gender", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public Gender gender {
            // Absent gender reads as enmGender_Unknown; setting genderSpecified true while unset
            // turns that fallback into an explicit, serialized value.
            get { return _gender ?? Gender.enmGender_Unknown; }
            set { _gender = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool genderSpecified {
            get { return _gender != null; }
            set {
                if (value == (_gender == null))
                    _gender = value ? this.gender : (Gender?)null;
            }
        }
        private bool ShouldSerializegender() { return genderSpecified; }
        private void Resetgender() { genderSpecified = false; }

        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int level {
            // level is a signed int; as with rolePicID, negative values are legal but encode as
            // ten bytes.
            get { return _level ?? default(int); }
            set { _level = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool levelSpecified {
            get { return _level != null; }
            set {
                if (value == (_level == null))
                    _level = value ? this.level : (int?)null;
            }
        }
        private bool ShouldSerializelevel() { return levelSpecified; }
        private void Resetlevel() { levelSpecified = false; }

        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"birthday", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint birthday {
            // The uint is stored and returned as is; no conversion is applied here.
            get { return _birthday ?? default(uint); }
            set { _birthday = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool birthdaySpecified {
            get { return _birthday != null; }
            set {
                if (value == (_birthday == null))
                    _birthday = value ? this.birthday : (uint?)null;
            }
        }
        private bool ShouldSerializebirthday() { return birthdaySpecified; }
        private void Resetbirthday() { birthdaySpecified = false; }

        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"hobby", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long hobby {
            // A 64-bit signed field with a 0 fallback when absent.
            get { return _hobby ?? default(long); }
            set { _hobby = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool hobbySpecified {
            get { return _hobby != null; }
            set {
                if (value == (_hobby == null))
                    _hobby = value ? this.hobby : (long?)null;
            }
        }
        private bool ShouldSerializehobby() { return hobbySpecified; }
        private void Resethobby() { hobbySpecified = false; }

        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"constellation", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint constellation {
            get { return _constellation ?? default(uint); }
            set { _constellation = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool constellationSpecified {
            get { return _constellation != null; }
            set {
                if (value == (_constellation == null))
                    _constellation = value ? this.constellation : (uint?)null;
            }
        }
        private bool ShouldSerializeconstellation() { return constellationSpecified; }
        private void Resetconstellation() { constellationSpecified = false; }

        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"address", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint address {
            // Last field of AdmireLover; like the others it reads as 0 when absent and is written
            // only when addressSpecified is true.
            get { return _address ?? default(uint); }
            set { _address = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool addressSpecified {
            get { return _address != null; }
            set {
                if (value == (_address == null))
                    _address = value ? this.address : (uint?)null;
            }
        }
        private bool ShouldSerializeaddress() { return addressSpecified; }
        /// <summary>
        /// After Resetaddress, addressSpecified is false and address reads 0 until a new value is
        /// assigned.
        /// </summary>
        private void Resetaddress() { addressSpecified = false; }
    }
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SocialDataUnit")]
    public class SocialDataUnit : global::ProtoBuf.IExtensible {
        /// <summary>
        /// Field numbers in this message run from 2 for friendID to 7 for dataTime; nothing is
        /// declared at tag 1, so a tag-1 value read from the wire ends up in extensionObject rather
        /// than in a property.
        /// </summary>
        private long? _friendID;
        private uint? _subID;
        private uint? _data1;
        private uint? _data2;
        private uint? _data3;
        private uint? _dataTime;
        private global::ProtoBuf.IExtension extensionObject;
        public SocialDataUnit() {}
        /// <summary>
        /// Same extension handling as AdmireLover: the store is created lazily and only when
        /// createIfMissing is true.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"friendID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long friendID {
            // Reads 0 when absent; friendIDSpecified separates that from an explicit 0.
            get { return _friendID ?? default(long); }
            set { _friendID = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool friendIDSpecified {
            get { return _friendID != null; }
            set {
                if (value == (_friendID == null))
                    _friendID = value ? this.friendID : (long?)null;
            }
        }
        private bool ShouldSerializefriendID() { return friendIDSpecified; }
        private void ResetfriendID() { friendIDSpecified = false; }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"subID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint subID {
            get { return _subID ?? default(uint); }
            set { _subID = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool subIDSpecified {
            get { return _subID != null; }
            set {
                if (value == (_subID == null))
                    _subID = value ? this.subID : (uint?)null;
            }
        }
        private bool ShouldSerializesubID() { return subIDSpecified; }
        private void ResetsubID() { subIDSpecified = false; }

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"data1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint data1 {
            // data1, data2 and data3 share one shape: unsigned, 0 when absent, written only when
            // their Specified flag is true.
            get { return _data1 ?? default(uint); }
            set { _data1 = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool data1Specified {
            get { return _data1 != null; }
            set {
                // Flag semantics match AdmireLover: setting true on an unset slot stores 0
                // explicitly, and setting false discards any stored value.
                if (value == (_data1 == null))
                    _data1 = value ? this.data1 : (uint?)null;
            }
        }
        private bool ShouldSerializedata1() { return data1Specified; }
        private void Resetdata1() { data1Specified = false; }

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"data2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint data2 {
            get { return _data2 ?? default(uint); }
            set { _data2 = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool data2Specified {
            get { return _data2 != null; }
            set {
                if (value == (_data2 == null))
                    _data2 = value ? this.data2 : (uint?)null;
            }
        }
        private bool ShouldSerializedata2() { return data2Specified; }
        private void Resetdata2() { data2Specified = false; }

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"data3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint data3 {
            get { return _data3 ?? default(uint); }
            set { _data3 = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool data3Specified {
            get { return _data3 != null; }
            set {
                if (value == (_data3 == null))
                    _data3 = value ? this.data3 : (uint?)null;
            }
        }
        private bool ShouldSerializedata3() { return data3Specified; }
        private void Resetdata3() { data3Specified = false; }

        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"dataTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint dataTime {
            // dataTime is kept as a raw uint with no conversion in this class.
            get { return _dataTime ?? default(uint); }
            set { _dataTime = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool dataTimeSpecified {
            get { return _dataTime != null; }
            set {
                if (value == (_dataTime == null))
                    _dataTime = value ? this.dataTime : (uint?)null;
            }
        }
        /// <summary>
        /// protobuf-net calls this by name; when dataTimeSpecified is false, tag 7 is left out of
        /// the output.
        /// </summary>
        private bool ShouldSerializedataTime() { return dataTimeSpecified; }
        private void ResetdataTime() { dataTimeSpecified = false; }
    }
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SocialDataInfo")]
    public class SocialDataInfo : global::ProtoBuf.IExtensible {
        /// <summary>
        /// roleID and friendID follow the nullable-with-default pattern; socialDataUnit is the one
        /// repeated field in these classes and has no Specified flag.
        /// </summary>
        private long? _roleID;
        private long? _friendID;
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Created with the instance and readonly, so socialDataUnit is never null and the list
        /// object itself is never replaced.
        /// </summary>
        private readonly global::System.Collections.Generic.List<SocialDataUnit> _socialDataUnit = new global::System.Collections.Generic.List<SocialDataUnit>();
        public SocialDataInfo() {}
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"roleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long roleID {
            get { return _roleID ?? default(long); }
            set { _roleID = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool roleIDSpecified {
            get { return _roleID != null; }
            set {
                // Setting roleIDSpecified true while unset stores an explicit 0 that will be
                // written as tag 1.
                if (value == (_roleID == null))
                    _roleID = value ? this.roleID : (long?)null;
            }
        }
        private bool ShouldSerializeroleID() { return roleIDSpecified; }
        private void ResetroleID() { roleIDSpecified = false; }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"friendID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long friendID {
            // Reads 0 when absent, as in SocialDataUnit; the two friendID fields are separate
            // values in separate messages.
            get { return _friendID ?? default(long); }
            set { _friendID = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool friendIDSpecified {
            get { return _friendID != null; }
            set {
                if (value == (_friendID == null))
                    _friendID = value ? this.friendID : (long?)null;
            }
        }
        private bool ShouldSerializefriendID() { return friendIDSpecified; }
        private void ResetfriendID() { friendIDSpecified = false; }

        /// <summary>
        /// Repeated field at tag 5; each element is written as its own length-delimited
        /// SocialDataUnit, and an empty list writes nothing, so there is no presence flag to check.
        /// Tags 3 and 4 are not declared in this message.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, Name=@"socialDataUnit", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<SocialDataUnit> socialDataUnit {
            // Getter only: protobuf-net fills the existing list while reading, so deserializing
            // into an instance that already holds units appends to them rather than replacing
            // them; callers change contents through the list's own methods such as Add or Clear.
            get { return _socialDataUnit; }
        }
    }
}

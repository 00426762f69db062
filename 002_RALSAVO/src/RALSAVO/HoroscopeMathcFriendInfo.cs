/*
 * Carries one friend entry of a horoscope-match result as a protobuf-net contract with seven
 * optional fields: ID, name, address, gender, horoscope type, a signed horoscope value and a
 * description string. Each field keeps a nullable backing value in which null means absent, and
 * the property supplies a fixed default when the value is absent. The Specified flag,
 * ShouldSerialize and Reset members expose presence, so only fields that were set are written.
 * Unknown wire fields are kept through IExtensible.
 */
namespace RALSAVO
{
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;
    using ProtoBuf;
    
    
    [Serializable()]
    [ProtoContract(Name="HoroscopeMathcFriendInfo")]
    public class HoroscopeMathcFriendInfo : IExtensible
    {
        
        /// <summary>
        /// Null in this and every backing field below means the field is absent from the message.
        /// </summary>
        private long? _friendID;
        
        private string _friendName;
        
        private uint? _address;
        
        private Gender? _gender;
        
        private HoroscopeType? _horoscopeType;
        
        private int? _horoscopeValue;
        
        private string _horoscopeDesc;
        
        /// <summary>
        /// Filled lazily by protobuf-net's Extensible helper when unknown fields must be kept.
        /// </summary>
        private IExtension extensionObject;

        public HoroscopeMathcFriendInfo()
        {
        }

        /// <summary>
        /// Gives protobuf-net a place for unmapped fields, so they are written back out when the
        /// object is serialized again.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        /// <summary>
        /// The field numbers, 1 to 7, are the wire identity, and they do not line up with the other
        /// friend info contracts.
        /// </summary>
        [ProtoMember(1, DataFormat=DataFormat.TwosComplement, IsRequired=false, Name="friendID")]
        public long friendID
        {
            get
            {
                long? local1 = this._friendID;
                // An absent ID reads as 0L; only friendIDSpecified tells that apart from a real 0.
                return ((long)(!local1.HasValue ? 0L : local1.Value));
            }
            set {
                this._friendID = new long?(value);
            }
        }
        
        [Browsable(false)]
        [XmlIgnore()]
        public bool friendIDSpecified
        {
            get
            {
                return this._friendID.HasValue;
            }
            set
            {
                // Acts only on a change of state: setting true while absent stores 0L from the
                // getter, and setting false while present clears the value to null.
                if (value == (this._friendID == null))
                {
                    this._friendID = (value ? new long?(this.friendID) : null);
                }
            }
        }
        
        /// <summary>
        /// protobuf-net finds this method by its name and uses it to decide whether field 1 is
        /// written.
        /// </summary>
        private bool ShouldSerializefriendID()
        {
            return this.friendIDSpecified;
        }
        
        private void ResetfriendID()
        {
            this.friendIDSpecified = false;
        }
        
        [ProtoMember(2, DataFormat=DataFormat.Default, IsRequired=false, Name="friendName")]
        public string friendName
        {
            get
            {
                // Never null to callers: an absent name reads as empty.
                return (this._friendName ?? string.Empty);
            }
            set {
                // Assigning null clears presence; assigning an empty string marks field 2 present.
                this._friendName = value;
            }
        }
        
        [XmlIgnore()]
        [Browsable(false)]
        public bool friendNameSpecified
        {
            get
            {
                return (this._friendName != null);
            }
            set
            {
                if (value == (this._friendName == null))
                {
                    this._friendName = value ? this.friendName : null;
                }
            }
        }
        
        private bool ShouldSerializefriendName()
        {
            return this.friendNameSpecified;
        }
        
        private void ResetfriendName()
        {
            this.friendNameSpecified = false;
        }
        
        [ProtoMember(3, DataFormat=DataFormat.TwosComplement, IsRequired=false, Name="address")]
        public uint address
        {
            get
            {
                uint? local1 = this._address;
                // An absent address reads as 0, so addressSpecified is needed to tell it apart
                // from an explicit 0.
                return ((uint)(!local1.HasValue ? 0 : local1.Value));
            }
            set {
                this._address = new uint?(value);
            }
        }
        
        [Browsable(false)]
        [XmlIgnore()]
        public bool addressSpecified
        {
            get
            {
                return this._address.HasValue;
            }
            set
            {
                if (value == (this._address == null))
                {
                    this._address = (value ? new uint?(this.address) : null);
                }
            }
        }
        
        private bool ShouldSerializeaddress()
        {
            return this.addressSpecified;
        }
        
        private void Resetaddress()
        {
            this.addressSpecified = false;
        }
        
        [ProtoMember(4, DataFormat=DataFormat.TwosComplement, IsRequired=false, Name="gender")]
        public Gender gender
        {
            get
            {
                Gender? local1 = this._gender;
                // An absent gender reads as enmGender_Unknown, which looks the same here as an
                // explicit Unknown.
                return ((Gender)(!local1.HasValue ? Gender.enmGender_Unknown : local1.Value));
            }
            set {
                this._gender = new Gender?(value);
            }
        }
        
        [XmlIgnore()]
        [Browsable(false)]
        public bool genderSpecified
        {
            get
            {
                return this._gender.HasValue;
            }
            set
            {
                if (value == (this._gender == null))
                {
                    this._gender = (value ? new Gender?(this.gender) : null);
                }
            }
        }
        
        private bool ShouldSerializegender()
        {
            return this.genderSpecified;
        }
        
        private void Resetgender()
        {
            this.genderSpecified = false;
        }
        
        [ProtoMember(5, DataFormat=DataFormat.TwosComplement, IsRequired=false, Name="horoscopeType")]
        public HoroscopeType horoscopeType
        {
            get
            {
                HoroscopeType? local1 = this._horoscopeType;
                // An absent type reads as enmHoroscopeType_Aquarius, so a missing type cannot be
                // told apart here from an explicit Aquarius; horoscopeTypeSpecified makes that
                // distinction.
                return ((HoroscopeType)(!local1.HasValue ? HoroscopeType.enmHoroscopeType_Aquarius : local1.Value));
            }
            set {
                this._horoscopeType = new HoroscopeType?(value);
            }
        }
        
        [XmlIgnore()]
        [Browsable(false)]
        public bool horoscopeTypeSpecified
        {
            get
            {
                return this._horoscopeType.HasValue;
            }
            set
            {
                if (value == (this._horoscopeType == null))
                {
                    // Turning presence on while absent stores enmHoroscopeType_Aquarius, which is
                    // then written as field 5.
                    this._horoscopeType = (value ? new HoroscopeType?(this.horoscopeType) : null);
                }
            }
        }
        
        private bool ShouldSerializehoroscopeType()
        {
            return this.horoscopeTypeSpecified;
        }
        
        private void ResethoroscopeType()
        {
            this.horoscopeTypeSpecified = false;
        }
        
        [ProtoMember(6, DataFormat=DataFormat.TwosComplement, IsRequired=false, Name="horoscopeValue")]
        public int horoscopeValue
        {
            get
            {
                int? local1 = this._horoscopeValue;
                // horoscopeValue is signed: under TwosComplement a negative value is written as a
                // ten-byte varint, and an absent value reads as 0.
                return ((int)(!local1.HasValue ? 0 : local1.Value));
            }
            set {
                this._horoscopeValue = new int?(value);
            }
        }
        
        [Browsable(false)]
        [XmlIgnore()]
        public bool horoscopeValueSpecified
        {
            get
            {
                return this._horoscopeValue.HasValue;
            }
            set
            {
                if (value == (this._horoscopeValue == null))
                {
                    // Example: after horoscopeValue = -3, setting horoscopeValueSpecified to true
                    // leaves -3; setting it to false makes the getter return 0.
                    this._horoscopeValue = (value ? new int?(this.horoscopeValue) : null);
                }
            }
        }
        
        private bool ShouldSerializehoroscopeValue()
        {
            return this.horoscopeValueSpecified;
        }
        
        private void ResethoroscopeValue()
        {
            this.horoscopeValueSpecified = false;
        }
        
        [ProtoMember(7, DataFormat=DataFormat.Default, IsRequired=false, Name="horoscopeDesc")]
        public string horoscopeDesc
        {
            get
            {
                // Follows the same null-as-absent rule as friendName: an absent description reads
                // as empty, and assigning null clears presence.
                return (this._horoscopeDesc ?? string.Empty);
            }
            set {
                this._horoscopeDesc = value;
            }
        }
        
        [XmlIgnore()]
        [Browsable(false)]
        public bool horoscopeDescSpecified
        {
            get
            {
                return (this._horoscopeDesc != null);
            }
            set
            {
                if (value == (this._horoscopeDesc == null))
                {
                    this._horoscopeDesc = value ? this.horoscopeDesc : null;
                }
            }
        }
        
        private bool ShouldSerializehoroscopeDesc()
        {
            return this.horoscopeDescSpecified;
        }
        
        private void ResethoroscopeDesc()
        {
            // Returns field 7 to absent, so horoscopeDesc reads empty and is not written.
            this.horoscopeDescSpecified = false;
        }
    }
}

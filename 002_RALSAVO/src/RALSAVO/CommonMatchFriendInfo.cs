/*
 * Carries one friend entry of a common-match result as a protobuf-net contract: nine optional
 * scalar fields plus a repeated list of common friend names. Each scalar keeps a nullable backing
 * value in which null means absent, and its property reads a fixed default when the value is
 * absent. The Specified flag, together with its ShouldSerialize and Reset methods, lets the
 * serializer skip absent fields. The name list has no presence flag: it always exists and is
 * written item by item. Unknown wire fields are kept in the extension object through IExtensible.
 */
namespace RALSAVO
{
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;
    using System.Collections.Generic;
    using ProtoBuf;
    
    
    [Serializable()]
    [ProtoContract(Name="CommonMatchFriendInfo")]
    public class CommonMatchFriendInfo : IExtensible
    {
        private long? _friendID;
        private uint? _commonCount;
        /// <summary>
        /// Readonly and created with the object, so the list is never null; protobuf-net adds
        /// decoded names to this same instance, because the property offers no setter.
        /// </summary>
        private readonly List<string> _commonFriendName = new List<string>();
        private string _friendName;
        private Gender? _gender;
        private int? _level;
        /// <summary>
        /// Held as a long here, so field 6 in this message accepts values outside the uint range,
        /// negatives included.
        /// </summary>
        private long? _personalityLabel;
        private uint? _birthYear;
        private uint? _address;
        private OnlineState? _status;
        /// <summary>
        /// Stays null until protobuf-net needs to hold unknown fields or an extension is requested
        /// with createIfMissing true.
        /// </summary>
        private IExtension extensionObject;

        public CommonMatchFriendInfo()
        {
        }

        /// <summary>
        /// Hands protobuf-net the slot for fields it cannot map to a member, so those fields are
        /// written out again when this object is serialized.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
        
        /// <summary>
        /// The wire identity is the number 1, not the name. The numbering here differs from
        /// CommonInterestFriendInfo; for example, friendName is field 3 here and field 4 there, so
        /// one type cannot decode the other's data field for field.
        /// </summary>
        [ProtoMember(1, DataFormat=DataFormat.TwosComplement, IsRequired=false, Name="friendID")]
        public long friendID
        {
            get
            {
                long? local1 = this._friendID;
                // An absent ID reads as 0L; friendIDSpecified tells an absent ID apart from an
                // explicit 0.
                return ((long)(!local1.HasValue ? 0L : local1.Value));
            }
            set
            {
                // Assigning any value, 0 included, marks field 1 as present for serialization.
                this._friendID = new long?(value);
            }
        }
        
        [XmlIgnore()]
        [Browsable(false)]
        public bool friendIDSpecified
        {
            get
            {
                return this._friendID.HasValue;
            }
            set
            {
                // Acts only on a change of state: setting true while absent stores the getter's
                // 0L, setting false while present clears the value to null, and a request that
                // matches the current state does nothing.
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

        /// <summary>
        /// Clears through the flag, so friendID reads 0 afterwards.
        /// </summary>
        private void ResetfriendID()
        {
            this.friendIDSpecified = false;
        }
        
        [ProtoMember(2, DataFormat=DataFormat.TwosComplement, IsRequired=false, Name="commonCount")]
        public uint commonCount
        {
            get
            {
                uint? local1 = this._commonCount;
                return ((uint)(!local1.HasValue ? 0 : local1.Value));
            }
            set {
                this._commonCount = new uint?(value);
            }
        }
        
        [XmlIgnore()]
        [Browsable(false)]
        public bool commonCountSpecified
        {
            get
            {
                return this._commonCount.HasValue;
            }
            set
            {
                if (value == (this._commonCount == null))
                {
                    this._commonCount = (value ? new uint?(this.commonCount) : null);
                }
            }
        }

        private bool ShouldSerializecommonCount()
        {
            return this.commonCountSpecified;
        }

        private void ResetcommonCount()
        {
            this.commonCountSpecified = false;
        }
        
        [ProtoMember(3, DataFormat=DataFormat.Default, IsRequired=false, Name="friendName")]
        public string friendName
        {
            get
            {
                // An absent name reads as empty. Setting null clears presence, while setting an
                // empty string marks field 3 present.
                return (this._friendName ?? string.Empty);
            }
            set {
                this._friendName = value;
            }
        }
        
        [Browsable(false)]
        [XmlIgnore()]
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
                    // Turning presence on while absent stores string.Empty.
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
        
        [ProtoMember(4, DataFormat=DataFormat.TwosComplement, IsRequired=false, Name="gender")]
        public Gender gender
        {
            get
            {
                Gender? local1 = this._gender;
                // An absent gender reads as enmGender_Unknown; genderSpecified is the only way to
                // tell it apart from an explicit Unknown.
                return ((Gender)(!local1.HasValue ? Gender.enmGender_Unknown : local1.Value));
            }
            set {
                this._gender = new Gender?(value);
            }
        }
        
        [Browsable(false)]
        [XmlIgnore()]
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
        
        [ProtoMember(5, DataFormat=DataFormat.TwosComplement, IsRequired=false, Name="level")]
        public int level
        {
            get
            {
                int? local1 = this._level;
                // level is signed; under TwosComplement, a negative level is written as a ten-byte
                // varint.
                return ((int)(!local1.HasValue ? 0 : local1.Value));
            }
            set {
                this._level = new int?(value);
            }
        }
        
        [Browsable(false)]
        [XmlIgnore()]
        public bool levelSpecified
        {
            get
            {
                return this._level.HasValue;
            }
            set
            {
                if (value == (this._level == null))
                {
                    this._level = (value ? new int?(this.level) : null);
                }
            }
        }
        
        private bool ShouldSerializelevel()
        {
            return this.levelSpecified;
        }
        
        private void Resetlevel()
        {
            this.levelSpecified = false;
        }
        
        [ProtoMember(6, DataFormat=DataFormat.TwosComplement, IsRequired=false, Name="personalityLabel")]
        public long personalityLabel
        {
            get
            {
                long? local1 = this._personalityLabel;
                // An absent label reads as 0L. Example: after personalityLabel = 7 and then
                // personalityLabelSpecified = false, the backing value is null and the getter
                // returns 0.
                return ((long)(!local1.HasValue ? 0L : local1.Value));
            }
            set {
                this._personalityLabel = new long?(value);
            }
        }
        
        [XmlIgnore()]
        [Browsable(false)]
        public bool personalityLabelSpecified
        {
            get
            {
                return this._personalityLabel.HasValue;
            }
            set
            {
                if (value == (this._personalityLabel == null))
                {
                    this._personalityLabel = (value ? new long?(this.personalityLabel) : null);
                }
            }
        }
        
        private bool ShouldSerializepersonalityLabel()
        {
            return this.personalityLabelSpecified;
        }

        private void ResetpersonalityLabel()
        {
            this.personalityLabelSpecified = false;
        }
        
        [ProtoMember(7, DataFormat=DataFormat.TwosComplement, IsRequired=false, Name="birthYear")]
        public uint birthYear
        {
            get
            {
                uint? local1 = this._birthYear;
                return ((uint)(!local1.HasValue ? 0 : local1.Value));
            }
            set {
                this._birthYear = new uint?(value);
            }
        }
        
        [Browsable(false)]
        [XmlIgnore()]
        public bool birthYearSpecified
        {
            get
            {
                return this._birthYear.HasValue;
            }
            set
            {
                if (value == (this._birthYear == null))
                {
                    // Turning presence on while absent stores 0u as the birth year.
                    this._birthYear = (value ? new uint?(this.birthYear) : null);
                }
            }
        }

        private bool ShouldSerializebirthYear()
        {
            return this.birthYearSpecified;
        }

        private void ResetbirthYear()
        {
            this.birthYearSpecified = false;
        }
        
        [ProtoMember(8, DataFormat=DataFormat.TwosComplement, IsRequired=false, Name="address")]
        public uint address
        {
            get
            {
                uint? local1 = this._address;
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
        
        /// <summary>
        /// Repeated field 9: each list item is written as its own field-9 string, neither
        /// IsRequired nor a Specified flag is involved, and an empty list writes nothing. Decoding
        /// appends to whatever the list already holds, so a reused instance keeps its earlier
        /// names.
        /// </summary>
        [ProtoMember(9, DataFormat=DataFormat.Default, Name="commonFriendName")]
        public List<string> commonFriendName
        {
            get
            {
                // Callers change the contents through this reference; there is no way to swap in a
                // different list.
                return this._commonFriendName;
            }
        }
        
        [ProtoMember(10, DataFormat=DataFormat.TwosComplement, IsRequired=false, Name="status")]
        public OnlineState status
        {
            get
            {
                OnlineState? local1 = this._status;
                // An absent status reads as enmOnlineState_Normal, so a missing status and an
                // explicit Normal look alike here.
                return ((OnlineState)(!local1.HasValue ? OnlineState.enmOnlineState_Normal : local1.Value));
            }
            set {
                this._status = new OnlineState?(value);
            }
        }
        
        [XmlIgnore()]
        [Browsable(false)]
        public bool statusSpecified
        {
            get
            {
                return this._status.HasValue;
            }
            set
            {
                // Turning presence on while absent stores enmOnlineState_Normal, which is then
                // written as field 10.
                if (value == (this._status == null))
                {
                    this._status = (value ? new OnlineState?(this.status) : null);
                }
            }
        }

        private bool ShouldSerializestatus()
        {
            return this.statusSpecified;
        }
        
        /// <summary>
        /// Clears field 10, so status falls back to enmOnlineState_Normal and is not written.
        /// </summary>
        private void Resetstatus()
        {
            this.statusSpecified = false;
        }
    }
}

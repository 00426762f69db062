/*
 * Holds one friend entry of a common-interest result as a protobuf-net contract with nine optional
 * fields. Each field keeps a nullable backing value in which null means absent. The public
 * property reads a fixed default when the field is absent. The matching Specified flag,
 * ShouldSerialize and Reset members expose and change that presence, so the serializer writes only
 * the fields that were set. Field numbers the class does not map are kept in the extension object
 * through IExtensible, so they survive a decode followed by a re-encode.
 */
namespace RALSAVO
{
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;
    using ProtoBuf;
    
    
    [Serializable()]
    [ProtoContract(Name="CommonInterestFriendInfo")]
    public class CommonInterestFriendInfo : IExtensible
    {
        /// <summary>
        /// Null means field 1 was never assigned or decoded; the same null-as-absent rule holds for
        /// every nullable field below.
        /// </summary>
        private long? _friendID;
        private uint? _commonCount;
        private uint? _commonLabel;
        private string _friendName;
        private Gender? _gender;
        private int? _level;
        private uint? _personalityLabel;
        private uint? _birthYear;
        private uint? _address;
        /// <summary>
        /// Created lazily by protobuf-net's Extensible helper; it stays null until an unknown field
        /// arrives or an extension is requested with createIfMissing true.
        /// </summary>
        private IExtension extensionObject;

        public CommonInterestFriendInfo()
        {
        }

        /// <summary>
        /// Lets protobuf-net keep unrecognised field numbers here; with createIfMissing false,
        /// nothing is created when nothing has been stored.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
        
        /// <summary>
        /// The wire carries the number 1, not the name, so renumbering breaks compatibility with
        /// data that is already encoded. TwosComplement writes a plain varint, so a negative ID
        /// takes ten bytes.
        /// </summary>
        [ProtoMember(1, DataFormat=DataFormat.TwosComplement, IsRequired=false, Name="friendID")]
        public long friendID
        {
            // An absent ID reads as 0, so the value alone cannot tell an unset ID from one set to
            // 0; friendIDSpecified makes that distinction.
            get
            {
                long? local1 = this._friendID;
                return ((long)(!local1.HasValue ? 0L : local1.Value));
            }
            // Any assignment marks the field present, 0 included, so it will be written.
            set {
                this._friendID = new long?(value);
            }
        }
        
        /// <summary>
        /// XmlIgnore and Browsable(false) keep this presence flag out of XML output and property
        /// grids, while protobuf-net's Specified pattern still uses it.
        /// </summary>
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
                // Acts only when the request differs from the current state, that is, true while
                // absent or false while present. Example: if the field is absent, setting true
                // stores 0 from the getter; if it holds 42, setting true leaves 42; setting false
                // returns it to null.
                if (value == (this._friendID == null))
                {
                    this._friendID = (value ? new long?(this.friendID) : null);
                }
            }
        }
        
        /// <summary>
        /// protobuf-net finds this method by its name and calls it before writing field 1; when it
        /// returns false, the field is skipped.
        /// </summary>
        private bool ShouldSerializefriendID()
        {
            return this.friendIDSpecified;
        }

        /// <summary>
        /// Clears by going through the flag setter, so the backing value becomes null and friendID
        /// reads 0 again.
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
                // This is the same toggle as friendIDSpecified: turning it on while absent stores
                // 0u, so field 2 is then written with that value.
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
        
        /// <summary>
        /// commonLabel, and below it personalityLabel, birthYear and address, follow the same
        /// nullable pattern, each reading 0 when absent.
        /// </summary>
        [ProtoMember(3, DataFormat=DataFormat.TwosComplement, IsRequired=false, Name="commonLabel")]
        public uint commonLabel
        {
            get
            {
                uint? local1 = this._commonLabel;
                return ((uint)(!local1.HasValue ? 0 : local1.Value));
            }
            set {
                this._commonLabel = new uint?(value);
            }
        }
        
        [XmlIgnore()]
        [Browsable(false)]
        public bool commonLabelSpecified
        {
            get
            {
                return this._commonLabel.HasValue;
            }
            set
            {
                if (value == (this._commonLabel == null))
                {
                    this._commonLabel = (value ? new uint?(this.commonLabel) : null);
                }
            }
        }
        
        private bool ShouldSerializecommonLabel()
        {
            return this.commonLabelSpecified;
        }
        
        private void ResetcommonLabel()
        {
            this.commonLabelSpecified = false;
        }
        
        /// <summary>
        /// With DataFormat.Default, a string field is written as length-prefixed UTF-8 bytes.
        /// </summary>
        [ProtoMember(4, DataFormat=DataFormat.Default, IsRequired=false, Name="friendName")]
        public string friendName
        {
            get
            {
                // Never returns null: an absent name reads as an empty string, yet
                // friendNameSpecified still tells empty apart from absent.
                return (this._friendName ?? string.Empty);
            }
            set {
                // Assigning null clears presence, the same as setting friendNameSpecified to
                // false; assigning an empty string marks the field present, so an empty field 4 is
                // written.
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
                    // Turning the flag on while absent stores string.Empty, taken from the getter.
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
        
        [ProtoMember(5, DataFormat=DataFormat.TwosComplement, IsRequired=false, Name="gender")]
        public Gender gender
        {
            get
            {
                Gender? local1 = this._gender;
                // An absent gender reads as enmGender_Unknown, so a decoded enmGender_Unknown and
                // a missing field look the same here; genderSpecified separates them.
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
        
        /// <summary>
        /// level is the only signed int field in this class; under TwosComplement, a negative level
        /// is written as a ten-byte varint.
        /// </summary>
        [ProtoMember(6, DataFormat=DataFormat.TwosComplement, IsRequired=false, Name="level")]
        public int level
        {
            get
            {
                int? local1 = this._level;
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
        
        [ProtoMember(7, DataFormat=DataFormat.TwosComplement, IsRequired=false, Name="personalityLabel")]
        public uint personalityLabel
        {
            get
            {
                uint? local1 = this._personalityLabel;
                return ((uint)(!local1.HasValue ? 0 : local1.Value));
            }
            set {
                this._personalityLabel = new uint?(value);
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
                    this._personalityLabel = (value ? new uint?(this.personalityLabel) : null);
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
        
        [ProtoMember(8, DataFormat=DataFormat.TwosComplement, IsRequired=false, Name="birthYear")]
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
        
        [XmlIgnore()]
        [Browsable(false)]
        public bool birthYearSpecified
        {
            get
            {
                return this._birthYear.HasValue;
            }
            set
            {
                // The toggle keeps the same rule here: setting birthYearSpecified to true on an
                // absent year stores 0u.
                if (value == (this._birthYear == null))
                {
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
        
        [ProtoMember(9, DataFormat=DataFormat.TwosComplement, IsRequired=false, Name="address")]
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

        /// <summary>
        /// Like the other Reset methods, this one is found by naming convention, so renaming the
        /// address property without renaming this method breaks the link.
        /// </summary>
        private void Resetaddress()
        {
            this.addressSpecified = false;
        }
    }
}

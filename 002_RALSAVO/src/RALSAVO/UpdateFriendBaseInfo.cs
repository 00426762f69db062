/*
 * Defines the UpdateFriendBaseInfo protobuf-net message, a flat set of optional fields. It holds
 * accountID and friendname strings, gender and friendType enums, level, friendshipLevel and option
 * ints, and three uint fields named birthday, address and label. Each member pairs a nullable
 * backing field with a getter that supplies a default when absent, a setter that marks the field
 * present, and a Specified flag. protobuf-net calls the private ShouldSerialize methods by naming
 * convention, so only present fields are written. Field numbers run from 1 to 11 with 5 unused,
 * and wire fields the class does not declare go to the extension object.
 */
using System;
using ProtoBuf;
namespace RALSAVO
{
    #region M->C[19 - 000][UpdateFriendBaseInfo]
    /// <summary>
    /// Peers agree on this message by field number, so renumbering any ProtoMember below breaks
    /// decoding on the other side.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = @"UpdateFriendBaseInfo")]
    public class UpdateFriendBaseInfo : IExtensible
    {
        /// <summary>
        /// protobuf-net builds the message through this constructor before applying decoded fields,
        /// so every field begins absent.
        /// </summary>
        public UpdateFriendBaseInfo() { }

        /// <summary>
        /// Null marks accountID as absent. Assigning null through the setter clears it, while an
        /// empty string stays present and is written as a zero-length field.
        /// </summary>
        private string _accountID;
        [ProtoMember(1, IsRequired = false, Name = @"accountID", DataFormat = DataFormat.Default)]
        public string accountID
        {
            // Absent and empty both read as string.Empty here; accountIDSpecified is the only way
            // to tell them apart.
            get { return _accountID ?? string.Empty; }
            set { _accountID = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool accountIDSpecified
        {
            get { return null != _accountID; }
            set
            {
                // Presence changes only when the request differs from the current state. For
                // example, setting accountIDSpecified = true on an absent id stores string.Empty,
                // so the field is then written empty; setting it false clears the field whatever
                // it held.
                if (value == (null == _accountID))
                    _accountID = value ? this.accountID : (string)null;
            }
        }
        /// <summary>
        /// protobuf-net looks up ShouldSerializeaccountID by name and skips field 1 when it returns
        /// false; ResetaccountID clears the member through the same flag.
        /// </summary>
        private bool ShouldSerializeaccountID() { return accountIDSpecified; }
        private void ResetaccountID() { accountIDSpecified = false; }

        private string _friendname;
        [ProtoMember(2, IsRequired = false, Name = @"friendname", DataFormat = DataFormat.Default)]
        public string friendname
        {
            get { return _friendname ?? string.Empty; }
            set { _friendname = value; }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute]
        [System.ComponentModel.Browsable(false)]
        public bool friendnameSpecified
        {
            get { return null != _friendname; }
            set
            {
                if (value == (null == _friendname))
                    _friendname = value ? this.friendname : (string)null;
            }
        }
        private bool ShouldSerializefriendname() { return friendnameSpecified; }
        private void Resetfriendname() { friendnameSpecified = false; }

        private Gender? _gender;
        [ProtoMember(3, IsRequired = false, Name = @"gender", DataFormat = DataFormat.TwosComplement)]
        public Gender gender
        {
            // An absent gender reads as enmGender_Unknown, so check genderSpecified before
            // treating that value as sent.
            get { return _gender ?? Gender.enmGender_Unknown; }
            set { _gender = value; }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute]
        [System.ComponentModel.Browsable(false)]
        public bool genderSpecified
        {
            get { return null != _gender; }
            set
            {
                if (value == (null == _gender))
                    _gender = value ? this.gender : (Gender?)null;
            }
        }
        private bool ShouldSerializegender() { return genderSpecified; }
        private void Resetgender() { genderSpecified = false; }

        private int? _level;
        [ProtoMember(4, IsRequired = false, Name = @"level", DataFormat = DataFormat.TwosComplement)]
        public int level
        {
            // An absent level reads as 0. Assigning 0 still marks it present and writes it.
            get { return _level ?? default(int); }
            set { _level = value; }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute]
        [System.ComponentModel.Browsable(false)]
        public bool levelSpecified
        {
            get { return null != _level; }
            set
            {
                if (value == (null == _level))
                    _level = value ? this.level : (int?)null;
            }
        }
        private bool ShouldSerializelevel() { return levelSpecified; }
        private void Resetlevel() { levelSpecified = false; }

        /// <summary>
        /// No member here uses field number 5, so a field 5 arriving on the wire is not mapped to
        /// any property and ends up in extensionObject.
        /// </summary>
        private uint? _birthday;
        [ProtoMember(6, IsRequired = false, Name = @"birthday", DataFormat = DataFormat.TwosComplement)]
        public uint birthday
        {
            // birthday, address and label are uints encoded as plain varints; each reads 0 when
            // absent, and only its Specified flag reveals whether it was sent.
            get { return _birthday ?? default(uint); }
            set { _birthday = value; }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute]
        [System.ComponentModel.Browsable(false)]
        public bool birthdaySpecified
        {
            get { return null != _birthday; }
            set
            {
                if (value == (null == _birthday))
                    _birthday = value ? this.birthday : (uint?)null;
            }
        }
        private bool ShouldSerializebirthday() { return birthdaySpecified; }
        private void Resetbirthday() { birthdaySpecified = false; }

        private uint? _address;
        [ProtoMember(7, IsRequired = false, Name = @"address", DataFormat = DataFormat.TwosComplement)]
        public uint address
        {
            get { return _address ?? default(uint); }
            set { _address = value; }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute]
        [System.ComponentModel.Browsable(false)]
        public bool addressSpecified
        {
            get { return null != _address; }
            set
            {
                if (value == (null == _address))
                    _address = value ? this.address : (uint?)null;
            }
        }
        private bool ShouldSerializeaddress() { return addressSpecified; }
        private void Resetaddress() { addressSpecified = false; }

        private uint? _label;
        [ProtoMember(8, IsRequired = false, Name = @"label", DataFormat = DataFormat.TwosComplement)]
        public uint label
        {
            get { return _label ?? default(uint); }
            set { _label = value; }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute]
        [System.ComponentModel.Browsable(false)]
        public bool labelSpecified
        {
            get { return null != _label; }
            set
            {
                // Enabling labelSpecified on an absent label stores 0 and makes it present;
                // disabling it nulls the field so it is omitted.
                if (value == (null == _label))
                    _label = value ? this.label : (uint?)null;
            }
        }
        private bool ShouldSerializelabel() { return labelSpecified; }
        private void Resetlabel() { labelSpecified = false; }

        private FriendType? _friendType;
        [ProtoMember(9, IsRequired = false, Name = @"friendType", DataFormat = DataFormat.TwosComplement)]
        public FriendType friendType
        {
            // An absent friendType reads as enmFriendType_None.
            get { return _friendType ?? FriendType.enmFriendType_None; }
            set { _friendType = value; }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute]
        [System.ComponentModel.Browsable(false)]
        public bool friendTypeSpecified
        {
            get { return null != _friendType; }
            set
            {
                if (value == (null == _friendType))
                    _friendType = value ? this.friendType : (FriendType?)null;
            }
        }
        private bool ShouldSerializefriendType() { return friendTypeSpecified; }
        private void ResetfriendType() { friendTypeSpecified = false; }

        private int? _friendshipLevel;
        /// <summary>
        /// friendshipLevel is a varint-encoded int, so a negative value such as -1 costs ten bytes
        /// on the wire while small positives take one.
        /// </summary>
        [ProtoMember(10, IsRequired = false, Name = @"friendshipLevel", DataFormat = DataFormat.TwosComplement)]
        public int friendshipLevel
        {
            get { return _friendshipLevel ?? default(int); }
            set { _friendshipLevel = value; }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute]
        [System.ComponentModel.Browsable(false)]
        public bool friendshipLevelSpecified
        {
            get { return null != _friendshipLevel; }
            set
            {
                if (value == (null == _friendshipLevel))
                    _friendshipLevel = value ? this.friendshipLevel : (int?)null;
            }
        }
        private bool ShouldSerializefriendshipLevel() { return friendshipLevelSpecified; }
        private void ResetfriendshipLevel() { friendshipLevelSpecified = false; }

        private int? _option;
        [ProtoMember(11, IsRequired = false, Name = @"option", DataFormat = DataFormat.TwosComplement)]
        public int option
        {
            // An absent option reads as 0; the message gives 0 no other meaning of its own, so use
            // optionSpecified to tell absence from an explicit 0.
            get { return _option ?? default(int); }
            set { _option = value; }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute]
        [System.ComponentModel.Browsable(false)]
        public bool optionSpecified
        {
            get { return null != _option; }
            set
            {
                if (value == (null == _option))
                    _option = value ? this.option : (int?)null;
            }
        }
        private bool ShouldSerializeoption() { return optionSpecified; }
        private void Resetoption() { optionSpecified = false; }
        /// <summary>
        /// Stores wire fields this class does not declare, including any field 5, so re-encoding a
        /// decoded message keeps them; the store is created only when requested with
        /// createIfMissing.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }
    #endregion
}

/*
 * Defines two protobuf-net message contracts. FriendList pairs a single roleID with a repeated
 * list of friendID values. FriendRecord carries one friend's id, name and nickname, gender, type,
 * friendship level, group id and two uint times. Every scalar member keeps a nullable backing
 * field so an absent field can be told apart from one set to its default: the getter supplies a
 * default, the setter marks the field present, and a Specified flag plus private
 * ShouldSerialize/Reset methods let protobuf-net skip absent fields on write. Each class also
 * keeps an extension object for wire fields it does not declare.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace RALSAVO
{
    #region Q->A[19 - 016][FriendList]
    /// <summary>
    /// Field numbers, not names, identify members on the wire, so changing a ProtoMember number
    /// breaks compatibility with any peer that encodes or decodes this message.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = @"FriendList")]
    public class FriendList : IExtensible
    {
        /// <summary>
        /// protobuf-net creates the instance through this parameterless constructor before filling
        /// in decoded fields, so every scalar field starts out absent.
        /// </summary>
        public FriendList() { }

        /// <summary>
        /// Null means roleID was never set or was cleared; it is the only thing separating an
        /// absent field from one explicitly set to 0.
        /// </summary>
        private long? _roleID;
        [ProtoMember(1, IsRequired = false, Name = @"roleID", DataFormat = DataFormat.TwosComplement)]
        public long roleID
        {
            // Absent reads as 0, so a caller that needs to know whether 0 actually came from the
            // wire must check roleIDSpecified.
            get { return _roleID ?? default(long); }
            // Any assignment, including 0, makes the field present, so it will be written.
            set { _roleID = value; }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute]
        [System.ComponentModel.Browsable(false)]
        public bool roleIDSpecified
        {
            get { return null != _roleID; }
            set
            {
                // The setter acts only when the request changes presence. On a fresh message,
                // roleIDSpecified = true finds _roleID null and stores the getter's default, so 0
                // is now serialized. Setting it true again is a no-op that keeps the current
                // value. Setting it false drops the value back to null.
                if (value == (null == _roleID))
                    _roleID = value ? this.roleID : (long?)null;
            }
        }
        /// <summary>
        /// protobuf-net finds ShouldSerializeroleID by naming convention and omits field 1 when it
        /// returns false; ResetroleID is the matching hook for clearing the member.
        /// </summary>
        private bool ShouldSerializeroleID() { return roleIDSpecified; }
        private void ResetroleID() { roleIDSpecified = false; }

        /// <summary>
        /// The list is created once and has no setter, so protobuf-net appends decoded elements to
        /// it and callers must edit it in place instead of replacing it. It is never null, and an
        /// empty list writes nothing. It is not marked packed, so each element is written with its
        /// own field header.
        /// </summary>
        private readonly List<long> _friendID = new List<long>();
        [ProtoMember(2, Name = @"friendID", DataFormat = DataFormat.TwosComplement)]
        public List<long> friendID
        {
            get { return _friendID; }
        }

        /// <summary>
        /// Holds wire fields whose numbers this class does not declare, so a decoded and re-encoded
        /// message keeps them; GetExtensionObject creates the store lazily, and only when
        /// createIfMissing is true.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    #endregion

    #region A->Q[19 - 017][FriendRecord]
    [Serializable]
    [ProtoContract(Name = @"FriendRecord")]
    public class FriendRecord : IExtensible
    {
        public FriendRecord() { }

        /// <summary>
        /// Every member of FriendRecord follows the same pattern as roleID above: a nullable
        /// backing field, a defaulting getter, a presence flag and ShouldSerialize/Reset hooks. The
        /// comments below note only where a member behaves differently.
        /// </summary>
        private long? _friendID;
        [ProtoMember(1, IsRequired = false, Name = @"friendID", DataFormat = DataFormat.TwosComplement)]
        public long friendID
        {
            get { return _friendID ?? default(long); }
            set { _friendID = value; }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute]
        [System.ComponentModel.Browsable(false)]
        public bool friendIDSpecified
        {
            get { return null != _friendID; }
            set
            {
                if (value == (null == _friendID))
                    _friendID = value ? this.friendID : (long?)null;
            }
        }
        private bool ShouldSerializefriendID() { return friendIDSpecified; }
        private void ResetfriendID() { friendIDSpecified = false; }

        private string _friendName;
        [ProtoMember(2, IsRequired = false, Name = @"friendName", DataFormat = DataFormat.Default)]
        public string friendName
        {
            // A string member treats null as absent. Assigning null through friendName clears
            // presence, while assigning an empty string keeps it present and writes a zero-length
            // field.
            get { return _friendName ?? string.Empty; }
            set { _friendName = value; }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute]
        [System.ComponentModel.Browsable(false)]
        public bool friendNameSpecified
        {
            get { return null != _friendName; }
            set
            {
                // Turning presence on for an absent name stores string.Empty, which is the
                // getter's fallback.
                if (value == (null == _friendName))
                    _friendName = value ? this.friendName : (string)null;
            }
        }
        private bool ShouldSerializefriendName() { return friendNameSpecified; }
        private void ResetfriendName() { friendNameSpecified = false; }

        private Gender? _gender;
        [ProtoMember(3, IsRequired = false, Name = @"gender", DataFormat = DataFormat.TwosComplement)]
        public Gender gender
        {
            // An absent gender reads as enmGender_Unknown, and only genderSpecified distinguishes
            // that from an explicitly sent enmGender_Unknown.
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

        private FriendType? _friendType;
        [ProtoMember(4, IsRequired = false, Name = @"friendType", DataFormat = DataFormat.TwosComplement)]
        public FriendType friendType
        {
            // An absent friendType reads as enmFriendType_None; check friendTypeSpecified to know
            // whether it was sent.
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
        /// TwosComplement writes the int as a plain varint. A small positive friendshipLevel takes
        /// one byte, but a negative one such as -1 takes ten.
        /// </summary>
        [ProtoMember(5, IsRequired = false, Name = @"friendshipLevel", DataFormat = DataFormat.TwosComplement)]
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

        private string _friendNickName;
        [ProtoMember(6, IsRequired = false, Name = @"friendNickName", DataFormat = DataFormat.Default)]
        public string friendNickName
        {
            // The nickname follows the same null-means-absent rule as friendName, so assigning
            // null removes it from the encoded message.
            get { return _friendNickName ?? string.Empty; }
            set { _friendNickName = value; }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute]
        [System.ComponentModel.Browsable(false)]
        public bool friendNickNameSpecified
        {
            get { return null != _friendNickName; }
            set
            {
                if (value == (null == _friendNickName))
                    _friendNickName = value ? this.friendNickName : (string)null;
            }
        }
        private bool ShouldSerializefriendNickName() { return friendNickNameSpecified; }
        private void ResetfriendNickName() { friendNickNameSpecified = false; }

        private int? _groupID;
        [ProtoMember(7, IsRequired = false, Name = @"groupID", DataFormat = DataFormat.TwosComplement)]
        public int groupID
        {
            get { return _groupID ?? default(int); }
            set { _groupID = value; }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute]
        [System.ComponentModel.Browsable(false)]
        public bool groupIDSpecified
        {
            get { return null != _groupID; }
            set
            {
                if (value == (null == _groupID))
                    _groupID = value ? this.groupID : (int?)null;
            }
        }
        private bool ShouldSerializegroupID() { return groupIDSpecified; }
        private void ResetgroupID() { groupIDSpecified = false; }

        private uint? _establishTime;
        /// <summary>
        /// For the uint times, TwosComplement is an ordinary varint: 0 takes one byte, and any
        /// value at or above 2^28 takes five.
        /// </summary>
        [ProtoMember(8, IsRequired = false, Name = @"establishTime", DataFormat = DataFormat.TwosComplement)]
        public uint establishTime
        {
            get { return _establishTime ?? default(uint); }
            set { _establishTime = value; }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute]
        [System.ComponentModel.Browsable(false)]
        public bool establishTimeSpecified
        {
            get { return null != _establishTime; }
            set
            {
                if (value == (null == _establishTime))
                    _establishTime = value ? this.establishTime : (uint?)null;
            }
        }
        private bool ShouldSerializeestablishTime() { return establishTimeSpecified; }
        private void ResetestablishTime() { establishTimeSpecified = false; }

        private uint? _deleteTime;
        [ProtoMember(9, IsRequired = false, Name = @"deleteTime", DataFormat = DataFormat.TwosComplement)]
        public uint deleteTime
        {
            // As with establishTime, reading 0 does not show whether the field was sent;
            // deleteTimeSpecified does.
            get { return _deleteTime ?? default(uint); }
            set { _deleteTime = value; }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute]
        [System.ComponentModel.Browsable(false)]
        public bool deleteTimeSpecified
        {
            get { return null != _deleteTime; }
            set
            {
                if (value == (null == _deleteTime))
                    _deleteTime = value ? this.deleteTime : (uint?)null;
            }
        }
        private bool ShouldSerializedeleteTime() { return deleteTimeSpecified; }
        private void ResetdeleteTime() { deleteTimeSpecified = false; }
        /// <summary>
        /// Keeps unknown wire fields of a FriendRecord for re-encoding, in the same way as
        /// FriendList's extension object.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }
    #endregion
}

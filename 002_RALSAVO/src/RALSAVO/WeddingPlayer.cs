/*
 * Describes one player at a wedding as a protobuf-net message. It has an optional role ID, name,
 * gender and level under fields 1 to 4, and an optional nested avatar under field 5. The first
 * four fields match GameEndPlayer's, but the avatar sits at field 5 here rather than 7. Each
 * scalar's nullable backing field records presence. The getters substitute 0, an empty string or
 * enmGender_Male, and the Specified, ShouldSerialize and Reset members control what is written.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace RALSAVO
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"WeddingPlayer")]
    public class WeddingPlayer : global::ProtoBuf.IExtensible
    {
        public WeddingPlayer() {}
        
        /// <summary>
        /// Null means the role ID was not set or not received. The getter then reports 0.
        /// </summary>
        private long? _nRoleID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"nRoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long nRoleID
        {
            get { return _nRoleID ?? default(long); }
            set { _nRoleID = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nRoleIDSpecified
        {
            get { return _nRoleID != null; }
            set 
            {
                // On a fresh object, setting true stores 0 so the ID is written as 0. Setting
                // false clears it to null so it is left out. A request matching the current
                // presence changes nothing.
                if (value == (_nRoleID == null))
                    _nRoleID = value ? nRoleID : (long?)null;
            }
        }
        /// <summary>
        /// protobuf-net finds this method by name. When it returns false, field 1 is not written.
        /// </summary>
        private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }
        private void ResetnRoleID() { nRoleIDSpecified = false; }

        /// <summary>
        /// Null means absent. An empty string set explicitly still counts as present and is
        /// written.
        /// </summary>
        private string _szRoleName;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"szRoleName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string szRoleName
        {
            get { return _szRoleName ?? string.Empty; }
            set { _szRoleName = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool szRoleNameSpecified
        {
            get { return _szRoleName != null; }
            set 
            {
                if (value == (_szRoleName == null))
                    _szRoleName = value ? szRoleName : (string)null;
            }
        }
        private bool ShouldSerializeszRoleName() { return szRoleNameSpecified; }
        private void ResetszRoleName() { szRoleNameSpecified = false; }

        private Gender? _gender;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"gender", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public Gender gender
        {
            // A null gender reads as enmGender_Male. genderSpecified shows whether that value was
            // actually sent.
            get { return _gender ?? Gender.enmGender_Male; }
            set { _gender = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool genderSpecified
        {
            get { return _gender != null; }
            set 
            {
                if (value == (_gender == null))
                    _gender = value ? gender : (Gender?)null;
            }
        }
        private bool ShouldSerializegender() { return genderSpecified; }
        private void Resetgender() { genderSpecified = false; }

        /// <summary>
        /// Null until set, and nLevel then reads 0. nLevelSpecified separates an unknown level from
        /// level 0.
        /// </summary>
        private int? _nLevel;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"nLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nLevel
        {
            get { return _nLevel ?? default(int); }
            set { _nLevel = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nLevelSpecified
        {
            get { return _nLevel != null; }
            set 
            {
                if (value == (_nLevel == null))
                    _nLevel = value ? nLevel : (int?)null;
            }
        }
        /// <summary>
        /// The shared Specified flag keeps this check and the getter consistent.
        /// </summary>
        private bool ShouldSerializenLevel() { return nLevelSpecified; }
        private void ResetnLevel() { nLevelSpecified = false; }

        /// <summary>
        /// Has no Specified pair: a null avatar is simply not written. After decoding it stays null
        /// if field 5 was missing, so readers must check it.
        /// </summary>
        private AvatarInfo _stAvatarInfo = null;
        [global::ProtoBuf.ProtoMember(5, IsRequired=false, Name=@"stAvatarInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public AvatarInfo stAvatarInfo
        {
            get { return _stAvatarInfo; }
            set { _stAvatarInfo = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Holds undeclared fields from incoming data so they are written back when the message is
        /// re-serialized.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

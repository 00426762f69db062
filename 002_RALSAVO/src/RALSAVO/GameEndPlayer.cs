/*
 * Describes one player's end-of-game record as a protobuf-net message. It has five optional
 * scalars (role ID, name, gender, level and the nDance count) under fields 1 to 5, and three
 * optional nested messages under fields 6 to 8. Each scalar keeps a nullable backing field, so a
 * value that was never set differs from a zero or empty value. The public getter hides that by
 * returning a default, while the matching Specified property and the ShouldSerialize and Reset
 * methods expose and control presence. Only non-null fields are written.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace RALSAVO
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GameEndPlayer")]
    public class GameEndPlayer : global::ProtoBuf.IExtensible
    {
        public GameEndPlayer() {}
        
        /// <summary>
        /// Null means absent, and nRoleID then reads 0. Check nRoleIDSpecified to tell an unset ID
        /// from an ID of 0.
        /// </summary>
        private long? _nRoleID;
        /// <summary>
        /// TwosComplement writes a plain varint, not the zigzag form. Field number 1 is the wire
        /// identity, so peers must agree on it.
        /// </summary>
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
                // Acts only when the request differs from the current presence. On a fresh object,
                // setting true stores the getter's 0, making 0 explicit. Setting false on a set
                // field nulls it. Setting true on a field already holding 42 keeps 42.
                if (value == (_nRoleID == null))
                    _nRoleID = value ? nRoleID : (long?)null;
            }
        }
        /// <summary>
        /// protobuf-net finds this method through its name pattern. Returning false leaves field 1
        /// out of the output.
        /// </summary>
        private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }
        /// <summary>
        /// Clearing goes through the Specified setter, so the field returns to null rather than to
        /// 0.
        /// </summary>
        private void ResetnRoleID() { nRoleIDSpecified = false; }

        private string _szRoleName;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"szRoleName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string szRoleName
        {
            // Null reads back as an empty string, so here an empty name and a missing name look
            // the same. szRoleNameSpecified separates them.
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
                // Setting true on an absent name stores string.Empty, so field 2 is then written
                // as an empty length-delimited value.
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
            // An absent gender reads as enmGender_Male. Only genderSpecified distinguishes it from
            // an explicit male value.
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
        private bool ShouldSerializenLevel() { return nLevelSpecified; }
        private void ResetnLevel() { nLevelSpecified = false; }

        /// <summary>
        /// Follows the same presence rules as nLevel: null reads as 0 and is not written.
        /// </summary>
        private int? _nDance;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"nDance", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nDance
        {
            get { return _nDance ?? default(int); }
            set { _nDance = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nDanceSpecified
        {
            get { return _nDance != null; }
            set 
            {
                if (value == (_nDance == null))
                    _nDance = value ? nDance : (int?)null;
            }
        }
        private bool ShouldSerializenDance() { return nDanceSpecified; }
        private void ResetnDance() { nDanceSpecified = false; }

        /// <summary>
        /// Nested messages have no Specified flag. A null value is treated as absent and not
        /// written, and DefaultValue(null) marks null as the default.
        /// </summary>
        private BalanceResult _stBalanceResult = null;
        [global::ProtoBuf.ProtoMember(6, IsRequired=false, Name=@"stBalanceResult", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public BalanceResult stBalanceResult
        {
            get { return _stBalanceResult; }
            set { _stBalanceResult = value; }
        }

        private AvatarInfo _stAvatarInfo = null;
        [global::ProtoBuf.ProtoMember(7, IsRequired=false, Name=@"stAvatarInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public AvatarInfo stAvatarInfo
        {
            get { return _stAvatarInfo; }
            set { _stAvatarInfo = value; }
        }
  
        /// <summary>
        /// After decoding, this stays null if field 8 was missing, so readers must check it before
        /// use.
        /// </summary>
        private RoleAttrInfo _stRoleAttrInfo = null;
        [global::ProtoBuf.ProtoMember(8, IsRequired=false, Name=@"stRoleAttrInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public RoleAttrInfo stRoleAttrInfo
        {
            get { return _stRoleAttrInfo; }
            set { _stRoleAttrInfo = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Holds fields read from incoming data that this type does not declare, so they can be
        /// written back out when the message is serialized again.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

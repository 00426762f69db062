/*
 * Defines three protobuf-net message contracts: RoomMsgInfo, RealmInfo and RoleChannelIdleInfo.
 * Each optional scalar is kept in a nullable backing field, and its public getter substitutes a
 * fixed default when the field is unset, so readers never get null. The paired Specified property
 * and the private ShouldSerialize and Reset methods are found by protobuf-net through their names,
 * so a field is written only when it was assigned. Repeated fields are exposed as get-only lists,
 * so deserialization adds items to the existing list. Fields read from the wire that no member
 * declares are kept in the IExtensible extension object, so they survive a read-then-write round
 * trip.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace RALSAVO
{
    /// <summary>
    /// Carries a position enum, a text string and a repeated list of ints under tags 1 to 3.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name=@"RoomMsgInfo")]
    public class RoomMsgInfo : IExtensible
    {
        public RoomMsgInfo() {}
        
        /// <summary>
        /// Null means never assigned, and that is what ShouldSerializemsgPos tests. Assigning any
        /// value, including Top, marks the field as set.
        /// </summary>
        private RALSAVO.RoomMsgPos? _msgPos = default(RALSAVO.RoomMsgPos?);
        private string _szMsgText = default(string);
        private readonly global::System.Collections.Generic.List<int> _arrOption = new global::System.Collections.Generic.List<int>();
        private IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"msgPos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public RALSAVO.RoomMsgPos msgPos
        {
            // An unset field reads back as enmRoomMsgPos_Top, the same as an explicit Top. Check
            // msgPosSpecified to tell the two apart.
            get { return _msgPos ?? RALSAVO.RoomMsgPos.enmRoomMsgPos_Top; }
            set { _msgPos = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool msgPosSpecified
        {
            get { return _msgPos != null; }
            // The setter acts only when the requested state differs from the current one. Setting
            // true on an unset field stores the current default (Top), so Top is then written out.
            // Setting false on a set field clears it to null. Setting true again on a set field
            // keeps its value.
            set { if (value == (_msgPos == null)) _msgPos = value ? this.msgPos : (RALSAVO.RoomMsgPos?)null; }
        }
        /// <summary>
        /// Makes protobuf-net skip tag 1 while _msgPos is null.
        /// </summary>
        private bool ShouldSerializemsgPos() { return msgPosSpecified; }
        private void ResetmsgPos() { msgPosSpecified = false; }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"szMsgText", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string szMsgText
        {
            // An unset string reads as empty, so null never reaches callers. An explicit empty
            // string still counts as set and is serialized.
            get { return _szMsgText ?? ""; }
            set { _szMsgText = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool szMsgTextSpecified
        {
            get { return _szMsgText != null; }
            // Turning this on for an unset field stores "", so an empty string is then written
            // under tag 2.
            set { if (value == (_szMsgText == null)) _szMsgText = value ? this.szMsgText : (string)null; }
        }
        private bool ShouldSerializeszMsgText() { return szMsgTextSpecified; }
        private void ResetszMsgText() { szMsgTextSpecified = false; }

        /// <summary>
        /// Each element is written as its own varint under tag 3, since no IsPacked option is
        /// given. With no setter, incoming elements are appended to the list the constructor
        /// created.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name=@"arrOption", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> arrOption
        {
            get { return _arrOption; }
        }
        /// <summary>
        /// With createIfMissing false, this can return null when no extension data was ever stored.
        /// With true, the storage is created once and then reused.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Declares only tag 2. Any other tag found on the wire goes to the extension object instead of
    /// a member.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name=@"RealmInfo")]
    public class RealmInfo : IExtensible
    {
        public RealmInfo() {}

        /// <summary>
        /// Readonly, so the list instance lives as long as the object. Clear it to reset the field
        /// rather than replacing it.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ChannelStatus> _arrChannelStatus = new global::System.Collections.Generic.List<ChannelStatus>();
        private IExtension extensionObject;
        [global::ProtoBuf.ProtoMember(2, Name=@"arrChannelStatus", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ChannelStatus> arrChannelStatus
        {
            get { return _arrChannelStatus; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Seven optional fields under tags 1 to 7, each with the same nullable, Specified and
    /// ShouldSerialize pattern as RoomMsgInfo.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name=@"RoleChannelIdleInfo")]
    public class RoleChannelIdleInfo : IExtensible
    {
        public RoleChannelIdleInfo() {}

        private long? _nRoleID = default(long?);
        private string _szAccountID = default(string);
        private string _szRoleName = default(string);
        private int? _nZoneID = default(int?);
        private RALSAVO.Gender? _gender = default(RALSAVO.Gender?);
        private RALSAVO.VIPLevel? _vipLevel = default(RALSAVO.VIPLevel?);
        private uint? _nLevel = default(uint?);
        private IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nRoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long nRoleID
        {
            // Unset reads as 0, so a role ID of 0 and a missing one look alike without
            // nRoleIDSpecified.
            get { return _nRoleID ?? default(long); }
            set { _nRoleID = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nRoleIDSpecified
        {
            get { return _nRoleID != null; }
            // On a fresh object, setting nRoleIDSpecified to true stores 0, so tag 1 is then
            // written with the value 0.
            set { if (value == (_nRoleID == null)) _nRoleID = value ? this.nRoleID : (long?)null; }
        }
        private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }
        private void ResetnRoleID() { nRoleIDSpecified = false; }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"szAccountID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string szAccountID
        {
            // Returns "" when unset. The same holds for szRoleName below.
            get { return _szAccountID ?? ""; }
            set { _szAccountID = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool szAccountIDSpecified
        {
            get { return _szAccountID != null; }
            set { if (value == (_szAccountID == null)) _szAccountID = value ? this.szAccountID : (string)null; }
        }
        private bool ShouldSerializeszAccountID() { return szAccountIDSpecified; }
        private void ResetszAccountID() { szAccountIDSpecified = false; }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"szRoleName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string szRoleName
        {
            get { return _szRoleName ?? ""; }
            set { _szRoleName = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool szRoleNameSpecified
        {
            get { return _szRoleName != null; }
            set { if (value == (_szRoleName == null)) _szRoleName = value ? this.szRoleName : (string)null; }
        }
        private bool ShouldSerializeszRoleName() { return szRoleNameSpecified; }
        private void ResetszRoleName() { szRoleNameSpecified = false; }

        /// <summary>
        /// With TwosComplement, a negative zone ID is sign-extended and takes ten bytes on the
        /// wire. A value such as 5 takes one byte.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"nZoneID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nZoneID
        {
            get { return _nZoneID ?? default(int); }
            set { _nZoneID = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nZoneIDSpecified
        {
            get { return _nZoneID != null; }
            set { if (value == (_nZoneID == null)) _nZoneID = value ? this.nZoneID : (int?)null; }
        }
        private bool ShouldSerializenZoneID() { return nZoneIDSpecified; }
        private void ResetnZoneID() { nZoneIDSpecified = false; }

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"gender", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public RALSAVO.Gender gender
        {
            // Unset falls back to enmGender_Unknown, so only genderSpecified shows whether that
            // value was actually sent.
            get { return _gender ?? RALSAVO.Gender.enmGender_Unknown; }
            set { _gender = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool genderSpecified
        {
            get { return _gender != null; }
            set { if (value == (_gender == null)) _gender = value ? this.gender : (RALSAVO.Gender?)null; }
        }
        private bool ShouldSerializegender() { return genderSpecified; }
        private void Resetgender() { genderSpecified = false; }

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"vipLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public RALSAVO.VIPLevel vipLevel
        {
            // Unset falls back to enmVIPLevel_Null. Setting vipLevelSpecified to true on an unset
            // field stores and then sends that value.
            get { return _vipLevel ?? RALSAVO.VIPLevel.enmVIPLevel_Null; }
            set { _vipLevel = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool vipLevelSpecified
        {
            get { return _vipLevel != null; }
            set { if (value == (_vipLevel == null)) _vipLevel = value ? this.vipLevel : (RALSAVO.VIPLevel?)null; }
        }
        private bool ShouldSerializevipLevel() { return vipLevelSpecified; }
        private void ResetvipLevel() { vipLevelSpecified = false; }

        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"nLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nLevel
        {
            // An unsigned varint. Unset reads as 0, and setting nLevelSpecified to true on an
            // unset field stores 0.
            get { return _nLevel ?? default(uint); }
            set { _nLevel = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nLevelSpecified
        {
            get { return _nLevel != null; }
            set { if (value == (_nLevel == null)) _nLevel = value ? this.nLevel : (uint?)null; }
        }
        private bool ShouldSerializenLevel() { return nLevelSpecified; }
        private void ResetnLevel() { nLevelSpecified = false; }
        
        /// <summary>
        /// Lazily holds unknown fields for this message, in the same way as the other two classes.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

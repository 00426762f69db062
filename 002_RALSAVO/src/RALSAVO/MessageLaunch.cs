/*
 * Declares protobuf-net message contracts for a realm-info response, a role-info update
 * notification, and a room-creation request, response and notification, each tagged through IResp,
 * INoti or IReq. Each property maps to a numbered protobuf field, and the wire format depends only
 * on those tag numbers, not on declaration order or C# names. Optional scalar, enum and string
 * fields keep a nullable backing field, so an unset field stays distinguishable from one
 * explicitly set to its default. protobuf-net finds the paired Specified property and the
 * ShouldSerialize and Reset methods by name, and writes such a field only when it has a value.
 * Nested message and list fields have no Specified flag; a null reference or an empty list is
 * simply not written.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

using RALSAVO;

namespace RALSAVO
{
    [global::ProtoBuf.ProtoContract(Name=@"COSGetRealmInfoResp")]
    [global::System.Serializable]
    public partial class COSGetRealmInfoResp : global::ProtoBuf.IExtensible, global::ProtoBuf.IResp
    {
        /// <summary>
        /// Readonly and created up front, so the list is never null, and deserialization fills this
        /// same instance instead of replacing it.
        /// </summary>
        private readonly global::System.Collections.Generic.List<global::RALSAVO.RealmInfo> _arrRealmInfo = new global::System.Collections.Generic.List<global::RALSAVO.RealmInfo>();
        /// <summary>
        /// Tag 3 is declared ahead of tags 1 and 2; this does not affect encoding, since
        /// protobuf-net orders and matches fields by tag number.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name=@"arrRealmInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::RALSAVO.RealmInfo> arrRealmInfo
        {
            // Getter only: callers change the contents in place, for example by calling Add or
            // Clear, and cannot swap in another list.
            get { return _arrRealmInfo; }
        }

        /// <summary>
        /// Null means the field was absent on the wire or never assigned, and that is what keeps it
        /// out of the output.
        /// </summary>
        private int? _nErrorCode;
        /// <summary>
        /// ZigZag keeps small negative codes short: -1 encodes as 1, 1 as 2 and -2 as 3, whereas a
        /// TwosComplement varint for -1 takes ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nErrorCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int nErrorCode
        {
            // An absent field reads as 0, the same as an explicit 0, so callers that need to tell
            // these apart must check nErrorCodeSpecified.
            get { return _nErrorCode ?? default(int); }
            set { _nErrorCode = value; }
        }
        /// <summary>
        /// Hidden from XML serialization and from property grids, because it only mirrors whether
        /// the backing field is null.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nErrorCodeSpecified
        {
            get { return _nErrorCode != null; }
            // Acts only when the requested state differs from the current one. With the field
            // null, setting true stores the current getter value, 0. With the field at 5, setting
            // false stores null. Setting true while a value is present leaves that value
            // unchanged.
            set { if (value == (_nErrorCode == null)) _nErrorCode = value ? this.nErrorCode : (int?)null; }
        }
        /// <summary>
        /// protobuf-net calls this by name and skips the field whenever it returns false.
        /// </summary>
        private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
        /// <summary>
        /// Clearing the Specified flag nulls the backing field, returning the member to the absent
        /// state.
        /// </summary>
        private void ResetnErrorCode() { nErrorCodeSpecified = false; }

        private long? _nRoleID;
        /// <summary>
        /// TwosComplement writes the 64-bit id as a plain varint, which stays short for
        /// non-negative ids.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nRoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
            set { if (value == (_nRoleID == null)) _nRoleID = value ? this.nRoleID : (long?)null; }
        }
        private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }
        private void ResetnRoleID() { nRoleIDSpecified = false; }

        /// <summary>
        /// Holds data read for tags this contract does not declare, so a message can be read and
        /// written back without losing them.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Implemented explicitly, so this is reachable only through an IExtensible reference. With
        /// createIfMissing false it may return null when nothing was stored.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::ProtoBuf.ProtoContract(Name=@"COSRoleInfoUpdatedNoti")]
    [global::System.Serializable]
    public partial class COSRoleInfoUpdatedNoti : global::ProtoBuf.IExtensible, global::ProtoBuf.INoti
    {
        /// <summary>
        /// The id uses tag 1 here, while the realm-info response carries it under tag 2. Each
        /// contract keeps its own numbering.
        /// </summary>
        private long? _nRoleID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nRoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
            set { if (value == (_nRoleID == null)) _nRoleID = value ? this.nRoleID : (long?)null; }
        }
        private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }
        private void ResetnRoleID() { nRoleIDSpecified = false; }

        /// <summary>
        /// A nested message with no Specified companion: null means absent. Because the serializer
        /// fills it when the field is present, callers must check for null before use.
        /// </summary>
        private global::RALSAVO.RoleGuildInfo _stRoleGuildInfo = null;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"stRoleGuildInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::RALSAVO.RoleGuildInfo stRoleGuildInfo
        {
            get { return _stRoleGuildInfo; }
            set { _stRoleGuildInfo = value; }
        }

        /// <summary>
        /// Handled like the guild info above. The notification can carry either part, both parts or
        /// neither.
        /// </summary>
        private global::RALSAVO.RoleLoverInfo _stRoleLoverInfo = null;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"stRoleLoverInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::RALSAVO.RoleLoverInfo stRoleLoverInfo
        {
            get { return _stRoleLoverInfo; }
            set { _stRoleLoverInfo = value; }
        }

        /// <summary>
        /// Stores fields from the wire that have no declared tag here; same explicit IExtensible
        /// hookup as the realm-info response.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::ProtoBuf.ProtoContract(Name=@"COSCreateRoomReq")]
    [global::System.Serializable]
    public partial class COSCreateRoomReq : global::ProtoBuf.IExtensible, global::ProtoBuf.IReq
    {
        /// <summary>
        /// Declared first but encoded under tag 8. As with the realm list, the instance is fixed
        /// and starts empty.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _arrWedItemID = new global::System.Collections.Generic.List<int>();
        /// <summary>
        /// Each item is written as a plain varint under tag 8; an empty list writes nothing.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, Name=@"arrWedItemID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> arrWedItemID
        {
            get { return _arrWedItemID; }
        }

        private long? _nRoleID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nRoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
            set { if (value == (_nRoleID == null)) _nRoleID = value ? this.nRoleID : (long?)null; }
        }
        private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }
        private void ResetnRoleID() { nRoleIDSpecified = false; }

        /// <summary>
        /// Null marks the room type as unsent, so a reader cannot tell an omitted type from an
        /// explicit None without roomtypeSpecified.
        /// </summary>
        private global::RALSAVO.RoomType? _roomtype;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"roomtype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::RALSAVO.RoomType roomtype
        {
            // When unset, reads as enmRoomType_None rather than as the enum's zero value.
            get { return _roomtype ?? RoomType.enmRoomType_None; }
            set { _roomtype = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool roomtypeSpecified
        {
            get { return _roomtype != null; }
            set { if (value == (_roomtype == null)) _roomtype = value ? this.roomtype : (global::RALSAVO.RoomType?)null; }
        }
        private bool ShouldSerializeroomtype() { return roomtypeSpecified; }
        private void Resetroomtype() { roomtypeSpecified = false; }

        /// <summary>
        /// A null name stays off the wire, while an empty string that was assigned is written as a
        /// zero-length field.
        /// </summary>
        private string _szRoomName;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"szRoomName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string szRoomName
        {
            // Readers get an empty string, not null, when no name was sent; szRoomNameSpecified is
            // the only way to tell the two apart.
            get { return _szRoomName ?? string.Empty; }
            set { _szRoomName = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool szRoomNameSpecified
        {
            get { return _szRoomName != null; }
            set { if (value == (_szRoomName == null)) _szRoomName = value ? this.szRoomName : (string)null; }
        }
        private bool ShouldSerializeszRoomName() { return szRoomNameSpecified; }
        private void ResetszRoomName() { szRoomNameSpecified = false; }

        /// <summary>
        /// Follows the same null-versus-empty rule as the room name: null is omitted, an assigned
        /// empty string is sent.
        /// </summary>
        private string _szPassword;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"szPassword", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string szPassword
        {
            get { return _szPassword ?? string.Empty; }
            set { _szPassword = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool szPasswordSpecified
        {
            get { return _szPassword != null; }
            set { if (value == (_szPassword == null)) _szPassword = value ? this.szPassword : (string)null; }
        }
        private bool ShouldSerializeszPassword() { return szPasswordSpecified; }
        private void ResetszPassword() { szPasswordSpecified = false; }

        /// <summary>
        /// An unsent background reads as 0, the same as an explicit 0, so the Specified flag is the
        /// only difference.
        /// </summary>
        private int? _nBackgroundID;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"nBackgroundID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nBackgroundID
        {
            get { return _nBackgroundID ?? default(int); }
            set { _nBackgroundID = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nBackgroundIDSpecified
        {
            get { return _nBackgroundID != null; }
            set { if (value == (_nBackgroundID == null)) _nBackgroundID = value ? this.nBackgroundID : (int?)null; }
        }
        private bool ShouldSerializenBackgroundID() { return nBackgroundIDSpecified; }
        private void ResetnBackgroundID() { nBackgroundIDSpecified = false; }

        /// <summary>
        /// Another optional enum with the same presence pattern as room type.
        /// </summary>
        private global::RALSAVO.GamePlay? _gamePlay;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"gamePlay", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::RALSAVO.GamePlay gamePlay
        {
            // When the field is absent, reads as enmGamePlay_TOUCH. Setting gamePlaySpecified true
            // on an empty field stores this same fallback.
            get { return _gamePlay ?? global::RALSAVO.GamePlay.enmGamePlay_TOUCH; }
            set { _gamePlay = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool gamePlaySpecified
        {
            get { return _gamePlay != null; }
            set { if (value == (_gamePlay == null)) _gamePlay = value ? this.gamePlay : (global::RALSAVO.GamePlay?)null; }
        }
        private bool ShouldSerializegamePlay() { return gamePlaySpecified; }
        private void ResetgamePlay() { gamePlaySpecified = false; }

        /// <summary>
        /// Optional game mode, stored as a nullable enum so that absence survives a round trip.
        /// </summary>
        private global::RALSAVO.GameMode? _gameMode;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"gameMode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::RALSAVO.GameMode gameMode
        {
            // When unset, reads as enmGameMode_Normal. Readers see Normal whether it was sent or
            // omitted.
            get { return _gameMode ?? global::RALSAVO.GameMode.enmGameMode_Normal; }
            set { _gameMode = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool gameModeSpecified
        {
            get { return _gameMode != null; }
            set { if (value == (_gameMode == null)) _gameMode = value ? this.gameMode : (global::RALSAVO.GameMode?)null; }
        }
        private bool ShouldSerializegameMode() { return gameModeSpecified; }
        private void ResetgameMode() { gameModeSpecified = false; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::ProtoBuf.ProtoContract(Name=@"COSCreateRoomResp")]
    [global::System.Serializable]
    public partial class COSCreateRoomResp : global::ProtoBuf.IExtensible, global::ProtoBuf.IResp
    {
        /// <summary>
        /// The error code sits at tag 1 with ZigZag encoding, the same as in the realm-info
        /// response.
        /// </summary>
        private int? _nErrorCode;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nErrorCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int nErrorCode
        {
            get { return _nErrorCode ?? default(int); }
            set { _nErrorCode = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nErrorCodeSpecified
        {
            get { return _nErrorCode != null; }
            set { if (value == (_nErrorCode == null)) _nErrorCode = value ? this.nErrorCode : (int?)null; }
        }
        private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
        private void ResetnErrorCode() { nErrorCodeSpecified = false; }

        /// <summary>
        /// Null when the response carries no room details. Callers reading it should null-check
        /// before use, whatever the error code says.
        /// </summary>
        private global::RALSAVO.RoomDetailInfo _stRoomDetailInfo = null;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"stRoomDetailInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::RALSAVO.RoomDetailInfo stRoomDetailInfo
        {
            get { return _stRoomDetailInfo; }
            set { _stRoomDetailInfo = value; }
        }

        /// <summary>
        /// Keeps undeclared fields from incoming data so that they survive re-serialization.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::ProtoBuf.ProtoContract(Name=@"COSCreateRoomNoti")]
    [global::System.Serializable]
    public partial class COSCreateRoomNoti : global::ProtoBuf.IExtensible, global::ProtoBuf.INoti
    {
        /// <summary>
        /// The role id at tag 1 under the same presence rules as in the other contracts.
        /// </summary>
        private long? _nRoleID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nRoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
            set { if (value == (_nRoleID == null)) _nRoleID = value ? this.nRoleID : (long?)null; }
        }
        private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }
        private void ResetnRoleID() { nRoleIDSpecified = false; }

        /// <summary>
        /// The kind of room notification. Sending no value and sending New read the same unless
        /// notiTypeSpecified is checked.
        /// </summary>
        private global::RALSAVO.RoomNotiType? _notiType;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"notiType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::RALSAVO.RoomNotiType notiType
        {
            // When absent, reads as enmRoomNotiType_New.
            get { return _notiType ?? RoomNotiType.enmRoomNotiType_New; }
            set { _notiType = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool notiTypeSpecified
        {
            get { return _notiType != null; }
            set { if (value == (_notiType == null)) _notiType = value ? this.notiType : (RoomNotiType?)null; }
        }
        private bool ShouldSerializenotiType() { return notiTypeSpecified; }
        private void ResetnotiType() { notiTypeSpecified = false; }

        /// <summary>
        /// Referenced by its short name through the RALSAVO namespace; null means no general info
        /// was sent.
        /// </summary>
        private RoomGeneralInfo _stRoomGeneralInfo = null;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"stRoomGeneralInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public RoomGeneralInfo stRoomGeneralInfo
        {
            get { return _stRoomGeneralInfo; }
            set { _stRoomGeneralInfo = value; }
        }

        /// <summary>
        /// Extension storage for unknown fields, exposed only through the explicit IExtensible
        /// method below.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}

/*
 * Declares protobuf-net message contracts for channel traffic: a notification when a role leaves a
 * room, and request/response pairs for entering a channel, listing idle players and inviting
 * players. Every optional scalar or enum field follows one pattern: a nullable backing field
 * records presence, the public property reads a fallback when it is absent, and a paired Specified
 * flag and ShouldSerialize method let serializers skip absent fields. Nested messages use null for
 * absence, and repeated fields are read-only lists that are never null. Each class also keeps an
 * extension object so that unknown fields read from the wire are retained.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace RALSAVO
{
    /// <summary>
    /// Notification message carrying up to six optional fields: the leaving role, room index,
    /// reason, two nested info messages and a second role identifier.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = "COSExitRoomNoti")]
    public class COSExitRoomNoti : IExtensible, INoti
    {
        /// <summary>
        /// A public parameterless constructor lets protobuf-net and XmlSerializer create instances
        /// before filling fields.
        /// </summary>
        public COSExitRoomNoti() { }

        /// <summary>
        /// Null means field 1 was never set or received; this is what separates "absent" from an
        /// explicit 0.
        /// </summary>
        private long? _nRoleID;
        /// <summary>
        /// Tag 1 is the wire identity of this field, so renumbering it breaks compatibility with
        /// peers. TwosComplement writes a plain varint, which costs ten bytes for any negative
        /// value.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = "nRoleID", DataFormat = DataFormat.TwosComplement)]
        public long nRoleID
        {
            // Reading an absent field returns 0 but leaves it absent, so a read-then-serialize
            // round trip still omits it.
            get { return _nRoleID ?? default(long); }
            set { _nRoleID = value; }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool nRoleIDSpecified
        {
            get { return _nRoleID != null; }
            // Setting true when absent stores the current fallback, so the field becomes present
            // with value 0. Setting false when present clears it to null. Setting the flag to the
            // state it already has is a no-op, because the condition only passes when the request
            // differs from the current presence.
            set { if (value == (_nRoleID == null)) _nRoleID = value ? nRoleID : (long?)null; }
        }
        /// <summary>
        /// Serializers that follow the ShouldSerialize naming convention call this and write the
        /// field only when it is present.
        /// </summary>
        private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }
        /// <summary>
        /// Follows the Reset naming convention used by component-model tooling; clearing the flag
        /// makes the field absent again.
        /// </summary>
        private void ResetnRoleID() { nRoleIDSpecified = false; }

        private int? _nRoomIndex;
        [ProtoMember(2, IsRequired = false, Name = "nRoomIndex", DataFormat = DataFormat.TwosComplement)]
        public int nRoomIndex
        {
            get { return _nRoomIndex ?? default(int); }
            set { _nRoomIndex = value; }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool nRoomIndexSpecified
        {
            get { return _nRoomIndex != null; }
            set { if (value == (_nRoomIndex == null)) _nRoomIndex = value ? nRoomIndex : (int?)null; }
        }
        private bool ShouldSerializenRoomIndex() { return nRoomIndexSpecified; }
        private void ResetnRoomIndex() { nRoomIndexSpecified = false; }

        private ExitRoomReason? _reason;
        [ProtoMember(3, IsRequired = false, Name = "reason", DataFormat = DataFormat.TwosComplement)]
        public ExitRoomReason reason
        {
            // An absent reason reads as enmExitRoomReason_Normal rather than the enum's zero
            // value, so callers cannot tell "unset" from an explicit Normal without checking
            // reasonSpecified.
            get { return _reason ?? ExitRoomReason.enmExitRoomReason_Normal; }
            set { _reason = value; }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool reasonSpecified
        {
            get { return _reason != null; }
            set { if (value == (_reason == null)) _reason = value ? reason : (ExitRoomReason?)null; }
        }
        private bool ShouldSerializereason() { return reasonSpecified; }
        private void Resetreason() { reasonSpecified = false; }

        /// <summary>
        /// Nested messages use null for absence instead of a Specified flag; DefaultValue(null)
        /// marks null as the value that is not written.
        /// </summary>
        private RoleChannelInfo _stRoleChannelInfo = null;
        [ProtoMember(4, IsRequired = false, Name = "stRoleChannelInfo", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public RoleChannelInfo stRoleChannelInfo
        {
            get { return _stRoleChannelInfo; }
            set { _stRoleChannelInfo = value; }
        }

        private ChannelDetailInfo _stChannelDetailInfo = null;
        [ProtoMember(5, IsRequired = false, Name = "stChannelDetailInfo", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public ChannelDetailInfo stChannelDetailInfo
        {
            get { return _stChannelDetailInfo; }
            set { _stChannelDetailInfo = value; }
        }

        /// <summary>
        /// Field 6 follows the same presence pattern as nRoleID; an unset value reads as 0.
        /// </summary>
        private long? _nOtherID;
        [ProtoMember(6, IsRequired = false, Name = "nOtherID", DataFormat = DataFormat.TwosComplement)]
        public long nOtherID
        {
            get { return _nOtherID ?? default(long); }
            set { _nOtherID = value; }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool nOtherIDSpecified
        {
            get { return _nOtherID != null; }
            set { if (value == (_nOtherID == null)) _nOtherID = value ? nOtherID : (long?)null; }
        }
        private bool ShouldSerializenOtherID() { return nOtherIDSpecified; }
        private void ResetnOtherID() { nOtherIDSpecified = false; }

        private IExtension extensionObject;
        /// <summary>
        /// Extensible.GetExtensionObject creates the store lazily only when createIfMissing is
        /// true. Fields with tags this class does not declare are kept there during deserialization
        /// and written back out.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Request with three optional fields: role, realm and channel number.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = "COSEnterChannelReq")]
    public class COSEnterChannelReq : IExtensible, IReq
    {
        public COSEnterChannelReq() { }

        private long? _nRoleID;
        [ProtoMember(1, IsRequired = false, Name = "nRoleID", DataFormat = DataFormat.TwosComplement)]
        public long nRoleID
        {
            get { return _nRoleID ?? default(long); }
            set { _nRoleID = value; }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool nRoleIDSpecified
        {
            get { return _nRoleID != null; }
            set { if (value == (_nRoleID == null)) _nRoleID = value ? nRoleID : (long?)null; }
        }
        private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }
        private void ResetnRoleID() { nRoleIDSpecified = false; }

        private RealmType? _realm;
        [ProtoMember(2, IsRequired = false, Name = "realm", DataFormat = DataFormat.TwosComplement)]
        public RealmType realm
        {
            // An absent realm reads as enmRealmType_Invalid, so an unfilled request is visibly
            // invalid rather than pointing at a real realm.
            get { return _realm ?? RealmType.enmRealmType_Invalid; }
            set { _realm = value; }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool realmSpecified
        {
            get { return _realm != null; }
            set { if (value == (_realm == null)) _realm = value ? realm : (RealmType?)null; }
        }
        private bool ShouldSerializerealm() { return realmSpecified; }
        private void Resetrealm() { realmSpecified = false; }

        private int? _nChannelID;
        [ProtoMember(3, IsRequired = false, Name = "nChannelID", DataFormat = DataFormat.TwosComplement)]
        public int nChannelID
        {
            get { return _nChannelID ?? default(int); }
            set { _nChannelID = value; }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool nChannelIDSpecified
        {
            get { return _nChannelID != null; }
            // Same presence toggle as elsewhere: enabling the flag on an unset channel stores 0
            // and marks the field present.
            set { if (value == (_nChannelID == null)) _nChannelID = value ? nChannelID : (int?)null; }
        }
        private bool ShouldSerializenChannelID() { return nChannelIDSpecified; }
        private void ResetnChannelID() { nChannelIDSpecified = false; }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Response to the enter-channel request. Tag 1 holds the error code, so the role and channel
    /// fields sit at tags 2 and 3, unlike the request where the role is tag 1. Tag numbers are
    /// local to each message.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = "COSEnterChannelResp")]
    public class COSEnterChannelResp : IExtensible, IResp
    {
        public COSEnterChannelResp() { }

        private int? _nErrorCode;
        /// <summary>
        /// ZigZag keeps small negative codes short: -1 maps to 1 and fits in one byte, whereas
        /// TwosComplement would need ten.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = "nErrorCode", DataFormat = DataFormat.ZigZag)]
        public int nErrorCode
        {
            get { return _nErrorCode ?? default(int); }
            set { _nErrorCode = value; }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool nErrorCodeSpecified
        {
            get { return _nErrorCode != null; }
            set { if (value == (_nErrorCode == null)) _nErrorCode = value ? nErrorCode : (int?)null; }
        }
        private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
        private void ResetnErrorCode() { nErrorCodeSpecified = false; }

        private long? _nRoleID;
        [ProtoMember(2, IsRequired = false, Name = "nRoleID", DataFormat = DataFormat.TwosComplement)]
        public long nRoleID
        {
            get { return _nRoleID ?? default(long); }
            set { _nRoleID = value; }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool nRoleIDSpecified
        {
            get { return _nRoleID != null; }
            set { if (value == (_nRoleID == null)) _nRoleID = value ? nRoleID : (long?)null; }
        }
        private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }
        private void ResetnRoleID() { nRoleIDSpecified = false; }

        private int? _nChannelID;
        [ProtoMember(3, IsRequired = false, Name = "nChannelID", DataFormat = DataFormat.TwosComplement)]
        public int nChannelID
        {
            get { return _nChannelID ?? default(int); }
            set { _nChannelID = value; }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool nChannelIDSpecified
        {
            get { return _nChannelID != null; }
            set { if (value == (_nChannelID == null)) _nChannelID = value ? nChannelID : (int?)null; }
        }
        private bool ShouldSerializenChannelID() { return nChannelIDSpecified; }
        private void ResetnChannelID() { nChannelIDSpecified = false; }

        /// <summary>
        /// This response carries the same two nested info messages as the exit notification, at
        /// tags 4 and 5.
        /// </summary>
        private RoleChannelInfo _stRoleChannelInfo = null;
        [ProtoMember(4, IsRequired = false, Name = "stRoleChannelInfo", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public RoleChannelInfo stRoleChannelInfo
        {
            get { return _stRoleChannelInfo; }
            set { _stRoleChannelInfo = value; }
        }

        private ChannelDetailInfo _stChannelDetailInfo = null;
        [ProtoMember(5, IsRequired = false, Name = "stChannelDetailInfo", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public ChannelDetailInfo stChannelDetailInfo
        {
            get { return _stChannelDetailInfo; }
            set { _stChannelDetailInfo = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Request whose only field is the asking role; with nRoleID unset, an instance serializes to
    /// no bytes apart from any retained extension fields.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = "COSGetChannelIdlePlayersReq")]
    public class COSGetChannelIdlePlayersReq : IExtensible, IReq
    {
        public COSGetChannelIdlePlayersReq() { }

        private long? _nRoleID;
        [ProtoMember(1, IsRequired = false, Name = "nRoleID", DataFormat = DataFormat.TwosComplement)]
        public long nRoleID
        {
            get { return _nRoleID ?? default(long); }
            set { _nRoleID = value; }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool nRoleIDSpecified
        {
            get { return _nRoleID != null; }
            set { if (value == (_nRoleID == null)) _nRoleID = value ? nRoleID : (long?)null; }
        }
        private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }
        private void ResetnRoleID() { nRoleIDSpecified = false; }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Response listing idle-player entries for the requesting role, with the error code at tag 1.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = "COSGetChannelIdlePlayersResp")]
    public class COSGetChannelIdlePlayersResp : IExtensible, IResp
    {
        public COSGetChannelIdlePlayersResp() { }

        private int? _nErrorCode;
        [ProtoMember(1, IsRequired = false, Name = "nErrorCode", DataFormat = DataFormat.ZigZag)]
        public int nErrorCode
        {
            get { return _nErrorCode ?? default(int); }
            set { _nErrorCode = value; }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool nErrorCodeSpecified
        {
            get { return _nErrorCode != null; }
            set { if (value == (_nErrorCode == null)) _nErrorCode = value ? nErrorCode : (int?)null; }
        }
        private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
        private void ResetnErrorCode() { nErrorCodeSpecified = false; }

        private long? _nRoleID;
        [ProtoMember(2, IsRequired = false, Name = "nRoleID", DataFormat = DataFormat.TwosComplement)]
        public long nRoleID
        {
            get { return _nRoleID ?? default(long); }
            set { _nRoleID = value; }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool nRoleIDSpecified
        {
            get { return _nRoleID != null; }
            set { if (value == (_nRoleID == null)) _nRoleID = value ? nRoleID : (long?)null; }
        }
        private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }
        private void ResetnRoleID() { nRoleIDSpecified = false; }

        /// <summary>
        /// The list is created once and exposed without a setter; protobuf-net adds decoded
        /// elements to this existing list. An empty list writes nothing, and it reads back as
        /// empty, never as null.
        /// </summary>
        private readonly List<RoleChannelIdleInfo> _arrRoleChannelIdleInfo = new List<RoleChannelIdleInfo>();
        /// <summary>
        /// Repeated fields carry no IsRequired, since presence is expressed by the element count.
        /// </summary>
        [ProtoMember(3, Name = "arrRoleChannelIdleInfo", DataFormat = DataFormat.Default)]
        public List<RoleChannelIdleInfo> arrRoleChannelIdleInfo
        {
            get { return _arrRoleChannelIdleInfo; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Invitation request: the inviting role, the invited role identifiers and a game mode.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = "COSInvitePlayerReq")]
    public class COSInvitePlayerReq : IExtensible, IReq
    {
        public COSInvitePlayerReq() { }

        private long? _nRoleID;
        [ProtoMember(1, IsRequired = false, Name = "nRoleID", DataFormat = DataFormat.TwosComplement)]
        public long nRoleID
        {
            get { return _nRoleID ?? default(long); }
            set { _nRoleID = value; }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool nRoleIDSpecified
        {
            get { return _nRoleID != null; }
            set { if (value == (_nRoleID == null)) _nRoleID = value ? nRoleID : (long?)null; }
        }
        private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }
        private void ResetnRoleID() { nRoleIDSpecified = false; }

        /// <summary>
        /// Each invited identifier is written as its own tag-2 varint element, because the member
        /// does not ask for packed encoding.
        /// </summary>
        private readonly List<long> _arrPlayerList = new List<long>();
        [ProtoMember(2, Name = "arrPlayerList", DataFormat = DataFormat.TwosComplement)]
        public List<long> arrPlayerList
        {
            get { return _arrPlayerList; }
        }

        private GameMeans? _gamemeans;
        [ProtoMember(3, IsRequired = false, Name = "gamemeans", DataFormat = DataFormat.TwosComplement)]
        public GameMeans gamemeans
        {
            // An absent gamemeans reads as enmGameMeans_Play, so omitting the field gives the same
            // value as sending Play.
            get { return _gamemeans ?? GameMeans.enmGameMeans_Play; }
            set { _gamemeans = value; }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool gamemeansSpecified
        {
            get { return _gamemeans != null; }
            set { if (value == (_gamemeans == null)) _gamemeans = value ? gamemeans : (GameMeans?)null; }
        }
        private bool ShouldSerializegamemeans() { return gamemeansSpecified; }
        private void Resetgamemeans() { gamemeansSpecified = false; }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Invitation response: the error code, the inviting role, a list of role identifiers and a
    /// list of per-invite results.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = "COSInvitePlayerResp")]
    public class COSInvitePlayerResp : IExtensible, IResp
    {
        public COSInvitePlayerResp() { }

        private int? _nErrorCode;
        [ProtoMember(1, IsRequired = false, Name = "nErrorCode", DataFormat = DataFormat.ZigZag)]
        public int nErrorCode
        {
            get { return _nErrorCode ?? default(int); }
            set { _nErrorCode = value; }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool nErrorCodeSpecified
        {
            get { return _nErrorCode != null; }
            set { if (value == (_nErrorCode == null)) _nErrorCode = value ? nErrorCode : (int?)null; }
        }
        private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
        private void ResetnErrorCode() { nErrorCodeSpecified = false; }

        private long? _nRoleID;
        [ProtoMember(2, IsRequired = false, Name = "nRoleID", DataFormat = DataFormat.TwosComplement)]
        public long nRoleID
        {
            get { return _nRoleID ?? default(long); }
            set { _nRoleID = value; }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool nRoleIDSpecified
        {
            get { return _nRoleID != null; }
            set { if (value == (_nRoleID == null)) _nRoleID = value ? nRoleID : (long?)null; }
        }
        private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }
        private void ResetnRoleID() { nRoleIDSpecified = false; }

        /// <summary>
        /// The identifiers list is at tag 3 here but at tag 2 in the request, because the error
        /// code takes tag 1.
        /// </summary>
        private readonly List<long> _arrPlayerList = new List<long>();
        [ProtoMember(3, Name = "arrPlayerList", DataFormat = DataFormat.TwosComplement)]
        public List<long> arrPlayerList
        {
            get { return _arrPlayerList; }
        }

        /// <summary>
        /// InviteResult elements are written with the TwosComplement varint format, one tag-4 entry
        /// per element. The list is read-only and starts empty.
        /// </summary>
        private readonly List<InviteResult> _arrInviteResult = new List<InviteResult>();
        [ProtoMember(4, Name = "arrInviteResult", DataFormat = DataFormat.TwosComplement)]
        public List<InviteResult> arrInviteResult
        {
            get { return _arrInviteResult; }
        }

        /// <summary>
        /// Same lazily created extension store as the other messages, used to carry unknown tags
        /// through a round trip.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

/*
 * Holds one record of connection and role state that protobuf-net writes and reads as a message
 * with fields numbered 1 to 35. Each scalar member keeps a nullable backing field, so a value
 * never set can be told apart from one set to its default. The public property hides the null
 * behind a default value, and the Specified flag shows whether a value is set. The private
 * ShouldSerialize and Reset pair lets the serializer leave out unset members and clear them.
 * Nested message members are plain references where null means absent, and unknown fields read
 * from the wire go into an extension object so that a read-then-write round trip keeps them.
 */
using System;
using ProtoBuf;

namespace RALSAVO
{
    /// <summary>
    /// Serializable allows runtime serialization of the private fields, including the null state of
    /// each one. The contract Name is the message name given to protobuf-net, but on the wire each
    /// member is identified only by the number in its ProtoMember attribute.
    /// </summary>
    [Serializable, global::ProtoBuf.ProtoContract(Name = @"OnlineEvent")]
    public class OnlineEvent : IExtensible
    {
        /// <summary>
        /// A null here means the member was never set or was cleared. Each nullable scalar and enum
        /// field in this list works this way, and its getter substitutes a default so callers never
        /// see the null.
        /// </summary>
        private OnlineType? _onlineType;
        private uint? _heartBeatTimes;
        /// <summary>
        /// The four message-typed fields (_stRolePublicInfo, _stRoleOnlineInfo, _stConnUin and
        /// _stRoleItemBuffer) have no Specified flag. For them, null is both the default and the
        /// absent state, and their getters return null as is, so callers must check before
        /// dereferencing.
        /// </summary>
        private RolePublicInfo _stRolePublicInfo;
        private RoleOnlineInfo _stRoleOnlineInfo;
        private ConnUin _stConnUin;
        private uint? _nConnectionIndex;
        private uint? _nSequence;
        private ConnectionState? _connectionState;
        private int? _loginChannel;
        private IndulgeLevel? _indulgeLevel;
        private PunishLevel? _punishLevel;
        private uint? _nPunishEndTime;
        private int? _nGameserverID;
        private bool? _bCreatingRoomFlag;
        private int? _nGuildID;
        /// <summary>
        /// This field uses the string's own null as the unset marker. An empty string assigned by a
        /// caller counts as present and is written, whereas null is not.
        /// </summary>
        private string _szGuildName;
        private uint? _nGuildLevel;
        private uint? _nCreateRoleTime;
        private uint? _nTotalLoginCount;
        private uint? _nCreateAccTime;
        private uint? _nTodayLoginCount;
        private uint? _nConLoginCount;
        private uint? _nLoginTime;
        private uint? _nLastLoginTime;
        private uint? _nTotalOnlineTime;
        private uint? _nAccTotalOnlineTime;
        private uint? _nTodayOnlineTime;
        private long? _nLoverID;
        private uint? _nLoveLevel;
        private int? _nTotalPayMoney;
        private int? _nTotalSpendMoney;
        private RoleItemBuffer _stRoleItemBuffer;
        /// <summary>
        /// Both coordinates are single-precision floats that keep about seven significant digits. A
        /// value such as 12.5 round-trips exactly, but a value with more digits is rounded when it
        /// is stored.
        /// </summary>
        private float? _fLongitude;
        private float? _fLatitude;
        private ActionState? _acState;

        /// <summary>
        /// Field 1. Renumbering or reusing a field number means data written under the old number
        /// is no longer read into this member. TwosComplement writes the enum's integer value as a
        /// plain varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"onlineType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public OnlineType onlineType
        {
            // An unset onlineType reads as enmOnlineType_HeartBeat while onlineTypeSpecified stays
            // false. A new object therefore reports HeartBeat but writes no field 1, and a reader
            // that receives no field 1 also sees HeartBeat.
            get { return _onlineType ?? OnlineType.enmOnlineType_HeartBeat; }
            // Any assignment makes the field present, even an assignment of
            // enmOnlineType_HeartBeat itself, so the value is then written explicitly.
            set { _onlineType = value; }
        }
        /// <summary>
        /// XmlIgnore keeps this flag from being written as its own XML element, and
        /// Browsable(false) hides it from property grids. The same two attributes guard every
        /// Specified property below.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool onlineTypeSpecified
        {
            // True exactly when a value has been assigned or read from the wire.
            get { return _onlineType != null; }
            set
            {
                // The setter acts only when the requested state differs from the current one.
                // Trace: with _onlineType null, setting true gives true == true, so the field
                // takes this.onlineType, which is the HeartBeat default, and becomes present.
                // Setting true again while a value is held gives true == false, so the value is
                // kept. Setting false while present gives false == false and clears the field to
                // null.
                if (value == (_onlineType == null))
                    _onlineType = value ? this.onlineType : (OnlineType?)null;
            }
        }
        /// <summary>
        /// protobuf-net recognises a ShouldSerialize&lt;name&gt; method and skips the member when
        /// it returns false. Unset fields are therefore not written to the output.
        /// </summary>
        private bool ShouldSerializeonlineType()
        {
            return onlineTypeSpecified;
        }
        /// <summary>
        /// Reset&lt;name&gt; clears the member back to unset. Because it goes through the Specified
        /// setter, it leaves an already unset field unchanged.
        /// </summary>
        private void ResetonlineType()
        {
            onlineTypeSpecified = false;
        }

        /// <summary>
        /// Field 2 is an unsigned varint, so small counts are cheap. For example, 5 takes one byte
        /// and 300 takes two.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"heartBeatTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint heartBeatTimes
        {
            // An unset value reads as 0, the same as an explicit 0. Only heartBeatTimesSpecified
            // tells the two cases apart.
            get { return _heartBeatTimes ?? default(uint); }
            set { _heartBeatTimes = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool heartBeatTimesSpecified
        {
            get { return _heartBeatTimes != null; }
            set
            {
                if (value == (_heartBeatTimes == null))
                    _heartBeatTimes = value ? this.heartBeatTimes : (uint?)null;
            }
        }
        private bool ShouldSerializeheartBeatTimes()
        {
            return heartBeatTimesSpecified;
        }
        private void ResetheartBeatTimes()
        {
            heartBeatTimesSpecified = false;
        }

        /// <summary>
        /// Field 3 is a nested message, and DefaultValue(null) marks null as its default. Because
        /// there is no Specified flag, the member is written whenever the reference is non-null,
        /// even if every field inside it is unset.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"stRolePublicInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public RolePublicInfo stRolePublicInfo
        {
            get { return _stRolePublicInfo; }
            // The setter stores the reference itself, so the object is shared with the caller.
            // Later changes the caller makes to it show up when this event is serialized.
            set { _stRolePublicInfo = value; }
        }

        /// <summary>
        /// Field 4 follows the same rule as field 3: null means absent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"stRoleOnlineInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public RoleOnlineInfo stRoleOnlineInfo
        {
            get { return _stRoleOnlineInfo; }
            set { _stRoleOnlineInfo = value; }
        }

        /// <summary>
        /// Field 5 is also a nested message reference whose only presence marker is null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"stConnUin", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ConnUin stConnUin
        {
            get { return _stConnUin; }
            set { _stConnUin = value; }
        }

        /// <summary>
        /// Field 6. Like every uint member here, the getter returns 0 when the field is unset, so
        /// code that treats 0 as a valid index must also check nConnectionIndexSpecified.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"nConnectionIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nConnectionIndex
        {
            get { return _nConnectionIndex ?? default(uint); }
            set { _nConnectionIndex = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nConnectionIndexSpecified
        {
            get { return _nConnectionIndex != null; }
            set
            {
                if (value == (_nConnectionIndex == null))
                    _nConnectionIndex = value ? this.nConnectionIndex : (uint?)null;
            }
        }
        private bool ShouldSerializenConnectionIndex()
        {
            return nConnectionIndexSpecified;
        }
        private void ResetnConnectionIndex()
        {
            nConnectionIndexSpecified = false;
        }

        /// <summary>
        /// Field 7. The setter stores whatever it is given with no range or ordering check, so any
        /// uint is accepted and marked present. For example, 0 takes one byte and uint.MaxValue
        /// takes five bytes on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"nSequence", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nSequence
        {
            get { return _nSequence ?? default(uint); }
            set { _nSequence = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nSequenceSpecified
        {
            get { return _nSequence != null; }
            set
            {
                if (value == (_nSequence == null))
                    _nSequence = value ? this.nSequence : (uint?)null;
            }
        }
        private bool ShouldSerializenSequence()
        {
            return nSequenceSpecified;
        }
        private void ResetnSequence()
        {
            nSequenceSpecified = false;
        }

        /// <summary>
        /// Field 8. An unset value reads as enmConnectionState_None, but assigning that same member
        /// still marks the field present and causes it to be written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"connectionState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ConnectionState connectionState
        {
            get { return _connectionState ?? ConnectionState.enmConnectionState_None; }
            set { _connectionState = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool connectionStateSpecified
        {
            get { return _connectionState != null; }
            set
            {
                if (value == (_connectionState == null))
                    _connectionState = value ? this.connectionState : (ConnectionState?)null;
            }
        }
        private bool ShouldSerializeconnectionState()
        {
            return connectionStateSpecified;
        }
        private void ResetconnectionState()
        {
            connectionStateSpecified = false;
        }

        /// <summary>
        /// Field 9 is a signed int sent as TwosComplement rather than ZigZag. Values 0 to 127 take
        /// one byte, but any negative value, such as -1, is sign-extended and takes ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"loginChannel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int loginChannel
        {
            get { return _loginChannel ?? default(int); }
            set { _loginChannel = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool loginChannelSpecified
        {
            get { return _loginChannel != null; }
            set
            {
                if (value == (_loginChannel == null))
                    _loginChannel = value ? this.loginChannel : (int?)null;
            }
        }
        private bool ShouldSerializeloginChannel()
        {
            return loginChannelSpecified;
        }
        private void ResetloginChannel()
        {
            loginChannelSpecified = false;
        }

        /// <summary>
        /// Field 10. An unset value reads as enmIndulgeLevel_None, and assigning that member
        /// explicitly marks the field present so it is written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"indulgeLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public IndulgeLevel indulgeLevel
        {
            get { return _indulgeLevel ?? IndulgeLevel.enmIndulgeLevel_None; }
            set { _indulgeLevel = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool indulgeLevelSpecified
        {
            get { return _indulgeLevel != null; }
            set
            {
                if (value == (_indulgeLevel == null))
                    _indulgeLevel = value ? this.indulgeLevel : (IndulgeLevel?)null;
            }
        }
        private bool ShouldSerializeindulgeLevel()
        {
            return indulgeLevelSpecified;
        }
        private void ResetindulgeLevel()
        {
            indulgeLevelSpecified = false;
        }

        /// <summary>
        /// Field 11. An unset value reads as enmPunishLevel_None. This member sits beside
        /// nPunishEndTime, but the class does not link them: each has its own presence flag, and
        /// neither setter touches the other.
        /// </summary>
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"punishLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public PunishLevel punishLevel
        {
            get { return _punishLevel ?? PunishLevel.enmPunishLevel_None; }
            set { _punishLevel = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool punishLevelSpecified
        {
            get { return _punishLevel != null; }
            set
            {
                if (value == (_punishLevel == null))
                    _punishLevel = value ? this.punishLevel : (PunishLevel?)null;
            }
        }
        private bool ShouldSerializepunishLevel()
        {
            return punishLevelSpecified;
        }
        private void ResetpunishLevel()
        {
            punishLevelSpecified = false;
        }

        /// <summary>
        /// Field 12 is unsigned and reads as 0 when unset. The class stores the value as given and
        /// does not convert or check it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"nPunishEndTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nPunishEndTime
        {
            get { return _nPunishEndTime ?? default(uint); }
            set { _nPunishEndTime = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nPunishEndTimeSpecified
        {
            get { return _nPunishEndTime != null; }
            set
            {
                if (value == (_nPunishEndTime == null))
                    _nPunishEndTime = value ? this.nPunishEndTime : (uint?)null;
            }
        }
        private bool ShouldSerializenPunishEndTime()
        {
            return nPunishEndTimeSpecified;
        }
        private void ResetnPunishEndTime()
        {
            nPunishEndTimeSpecified = false;
        }

        /// <summary>
        /// Field 13 is signed like loginChannel, so a negative value would also take ten bytes on
        /// the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"nGameserverID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nGameserverID
        {
            get { return _nGameserverID ?? default(int); }
            set { _nGameserverID = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nGameserverIDSpecified
        {
            get { return _nGameserverID != null; }
            set
            {
                if (value == (_nGameserverID == null))
                    _nGameserverID = value ? this.nGameserverID : (int?)null;
            }
        }
        private bool ShouldSerializenGameserverID()
        {
            return nGameserverIDSpecified;
        }
        private void ResetnGameserverID()
        {
            nGameserverIDSpecified = false;
        }

        /// <summary>
        /// Field 14 uses DataFormat.Default, which for a bool is a one-byte varint of 0 or 1.
        /// Because the backing field is bool?, an explicit false is present and written, while an
        /// unset flag writes nothing; both read back as false.
        /// </summary>
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name = @"bCreatingRoomFlag", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool bCreatingRoomFlag
        {
            get { return _bCreatingRoomFlag ?? default(bool); }
            set { _bCreatingRoomFlag = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool bCreatingRoomFlagSpecified
        {
            get { return _bCreatingRoomFlag != null; }
            set
            {
                if (value == (_bCreatingRoomFlag == null))
                    _bCreatingRoomFlag = value ? this.bCreatingRoomFlag : (bool?)null;
            }
        }
        private bool ShouldSerializebCreatingRoomFlag()
        {
            return bCreatingRoomFlagSpecified;
        }
        private void ResetbCreatingRoomFlag()
        {
            bCreatingRoomFlagSpecified = false;
        }

        /// <summary>
        /// Field 15. nGuildID, szGuildName and nGuildLevel are independent members, so setting one
        /// neither sets nor clears the others.
        /// </summary>
        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name = @"nGuildID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nGuildID
        {
            get { return _nGuildID ?? default(int); }
            set { _nGuildID = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nGuildIDSpecified
        {
            get { return _nGuildID != null; }
            set
            {
                if (value == (_nGuildID == null))
                    _nGuildID = value ? this.nGuildID : (int?)null;
            }
        }
        private bool ShouldSerializenGuildID()
        {
            return nGuildIDSpecified;
        }
        private void ResetnGuildID()
        {
            nGuildIDSpecified = false;
        }

        /// <summary>
        /// Field 16 is written as a length-prefixed UTF-8 string.
        /// </summary>
        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name = @"szGuildName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string szGuildName
        {
            // The getter turns null into string.Empty and so never returns null.
            // szGuildNameSpecified still separates a name that was never set from one set to an
            // empty string.
            get { return _szGuildName ?? string.Empty; }
            // Assigning null here clears the field, with the same effect as setting
            // szGuildNameSpecified to false.
            set { _szGuildName = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool szGuildNameSpecified
        {
            get { return _szGuildName != null; }
            set
            {
                // Setting the flag to true on an unset name stores string.Empty through the
                // getter, which gives an empty but present string. The (string)null cast only
                // gives the two branches of the conditional a common type.
                if (value == (_szGuildName == null))
                    _szGuildName = value ? this.szGuildName : (string)null;
            }
        }
        private bool ShouldSerializeszGuildName()
        {
            return szGuildNameSpecified;
        }
        private void ResetszGuildName()
        {
            szGuildNameSpecified = false;
        }

        /// <summary>
        /// Field 17 is unsigned and reads as 0 when unset.
        /// </summary>
        [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name = @"nGuildLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nGuildLevel
        {
            get { return _nGuildLevel ?? default(uint); }
            set { _nGuildLevel = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nGuildLevelSpecified
        {
            get { return _nGuildLevel != null; }
            set
            {
                if (value == (_nGuildLevel == null))
                    _nGuildLevel = value ? this.nGuildLevel : (uint?)null;
            }
        }
        private bool ShouldSerializenGuildLevel()
        {
            return nGuildLevelSpecified;
        }
        private void ResetnGuildLevel()
        {
            nGuildLevelSpecified = false;
        }

        /// <summary>
        /// Fields 18 to 27 are unsigned counts and times stored as given. The class does no
        /// arithmetic across them, so totals, today counts and login times are only as consistent
        /// as the code that sets them.
        /// </summary>
        [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name = @"nCreateRoleTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nCreateRoleTime
        {
            get { return _nCreateRoleTime ?? default(uint); }
            set { _nCreateRoleTime = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nCreateRoleTimeSpecified
        {
            get { return _nCreateRoleTime != null; }
            set
            {
                if (value == (_nCreateRoleTime == null))
                    _nCreateRoleTime = value ? this.nCreateRoleTime : (uint?)null;
            }
        }
        private bool ShouldSerializenCreateRoleTime()
        {
            return nCreateRoleTimeSpecified;
        }
        private void ResetnCreateRoleTime()
        {
            nCreateRoleTimeSpecified = false;
        }

        [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name = @"nTotalLoginCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nTotalLoginCount
        {
            get { return _nTotalLoginCount ?? default(uint); }
            set { _nTotalLoginCount = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nTotalLoginCountSpecified
        {
            get { return _nTotalLoginCount != null; }
            set
            {
                if (value == (_nTotalLoginCount == null))
                    _nTotalLoginCount = value ? this.nTotalLoginCount : (uint?)null;
            }
        }
        private bool ShouldSerializenTotalLoginCount()
        {
            return nTotalLoginCountSpecified;
        }
        private void ResetnTotalLoginCount()
        {
            nTotalLoginCountSpecified = false;
        }

        [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name = @"nCreateAccTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nCreateAccTime
        {
            get { return _nCreateAccTime ?? default(uint); }
            set { _nCreateAccTime = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nCreateAccTimeSpecified
        {
            get { return _nCreateAccTime != null; }
            set
            {
                if (value == (_nCreateAccTime == null))
                    _nCreateAccTime = value ? this.nCreateAccTime : (uint?)null;
            }
        }
        private bool ShouldSerializenCreateAccTime()
        {
            return nCreateAccTimeSpecified;
        }
        private void ResetnCreateAccTime()
        {
            nCreateAccTimeSpecified = false;
        }

        [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name = @"nTodayLoginCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nTodayLoginCount
        {
            get { return _nTodayLoginCount ?? default(uint); }
            set { _nTodayLoginCount = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nTodayLoginCountSpecified
        {
            get { return _nTodayLoginCount != null; }
            set
            {
                if (value == (_nTodayLoginCount == null))
                    _nTodayLoginCount = value ? this.nTodayLoginCount : (uint?)null;
            }
        }
        private bool ShouldSerializenTodayLoginCount()
        {
            return nTodayLoginCountSpecified;
        }
        private void ResetnTodayLoginCount()
        {
            nTodayLoginCountSpecified = false;
        }

        [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name = @"nConLoginCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nConLoginCount
        {
            get { return _nConLoginCount ?? default(uint); }
            set { _nConLoginCount = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nConLoginCountSpecified
        {
            get { return _nConLoginCount != null; }
            set
            {
                if (value == (_nConLoginCount == null))
                    _nConLoginCount = value ? this.nConLoginCount : (uint?)null;
            }
        }
        private bool ShouldSerializenConLoginCount()
        {
            return nConLoginCountSpecified;
        }
        private void ResetnConLoginCount()
        {
            nConLoginCountSpecified = false;
        }

        /// <summary>
        /// Fields 23 and 24 are separate members with separate flags. Assigning nLoginTime does not
        /// move the previous value into nLastLoginTime.
        /// </summary>
        [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name = @"nLoginTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nLoginTime
        {
            get { return _nLoginTime ?? default(uint); }
            set { _nLoginTime = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nLoginTimeSpecified
        {
            get { return _nLoginTime != null; }
            set
            {
                if (value == (_nLoginTime == null))
                    _nLoginTime = value ? this.nLoginTime : (uint?)null;
            }
        }
        private bool ShouldSerializenLoginTime()
        {
            return nLoginTimeSpecified;
        }
        private void ResetnLoginTime()
        {
            nLoginTimeSpecified = false;
        }

        [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name = @"nLastLoginTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nLastLoginTime
        {
            get { return _nLastLoginTime ?? default(uint); }
            set { _nLastLoginTime = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nLastLoginTimeSpecified
        {
            get { return _nLastLoginTime != null; }
            set
            {
                if (value == (_nLastLoginTime == null))
                    _nLastLoginTime = value ? this.nLastLoginTime : (uint?)null;
            }
        }
        private bool ShouldSerializenLastLoginTime()
        {
            return nLastLoginTimeSpecified;
        }
        private void ResetnLastLoginTime()
        {
            nLastLoginTimeSpecified = false;
        }

        /// <summary>
        /// Field 25. Like the other time and count fields, this value reads as 0 when unset and
        /// needs its Specified flag to tell an unset value from a real zero.
        /// </summary>
        [global::ProtoBuf.ProtoMember(25, IsRequired = false, Name = @"nTotalOnlineTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nTotalOnlineTime
        {
            get { return _nTotalOnlineTime ?? default(uint); }
            set { _nTotalOnlineTime = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nTotalOnlineTimeSpecified
        {
            get { return _nTotalOnlineTime != null; }
            set
            {
                if (value == (_nTotalOnlineTime == null))
                    _nTotalOnlineTime = value ? this.nTotalOnlineTime : (uint?)null;
            }
        }
        private bool ShouldSerializenTotalOnlineTime()
        {
            return nTotalOnlineTimeSpecified;
        }
        private void ResetnTotalOnlineTime()
        {
            nTotalOnlineTimeSpecified = false;
        }

        [global::ProtoBuf.ProtoMember(26, IsRequired = false, Name = @"nAccTotalOnlineTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nAccTotalOnlineTime
        {
            get { return _nAccTotalOnlineTime ?? default(uint); }
            set { _nAccTotalOnlineTime = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nAccTotalOnlineTimeSpecified
        {
            get { return _nAccTotalOnlineTime != null; }
            set
            {
                if (value == (_nAccTotalOnlineTime == null))
                    _nAccTotalOnlineTime = value ? this.nAccTotalOnlineTime : (uint?)null;
            }
        }
        private bool ShouldSerializenAccTotalOnlineTime()
        {
            return nAccTotalOnlineTimeSpecified;
        }
        private void ResetnAccTotalOnlineTime()
        {
            nAccTotalOnlineTimeSpecified = false;
        }

        [global::ProtoBuf.ProtoMember(27, IsRequired = false, Name = @"nTodayOnlineTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nTodayOnlineTime
        {
            get { return _nTodayOnlineTime ?? default(uint); }
            set { _nTodayOnlineTime = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nTodayOnlineTimeSpecified
        {
            get { return _nTodayOnlineTime != null; }
            set
            {
                if (value == (_nTodayOnlineTime == null))
                    _nTodayOnlineTime = value ? this.nTodayOnlineTime : (uint?)null;
            }
        }
        private bool ShouldSerializenTodayOnlineTime()
        {
            return nTodayOnlineTimeSpecified;
        }
        private void ResetnTodayOnlineTime()
        {
            nTodayOnlineTimeSpecified = false;
        }

        /// <summary>
        /// Field 28 is the only long member. TwosComplement writes it as a varint, so values below
        /// 128 take one byte, the largest positive values take nine bytes, and any negative value
        /// takes ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(28, IsRequired = false, Name = @"nLoverID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long nLoverID
        {
            // An unset value reads as 0L and cannot be told apart from an explicit 0 without
            // nLoverIDSpecified.
            get { return _nLoverID ?? default(long); }
            set { _nLoverID = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nLoverIDSpecified
        {
            get { return _nLoverID != null; }
            set
            {
                if (value == (_nLoverID == null))
                    _nLoverID = value ? this.nLoverID : (long?)null;
            }
        }
        private bool ShouldSerializenLoverID()
        {
            return nLoverIDSpecified;
        }
        private void ResetnLoverID()
        {
            nLoverIDSpecified = false;
        }

        [global::ProtoBuf.ProtoMember(29, IsRequired = false, Name = @"nLoveLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nLoveLevel
        {
            get { return _nLoveLevel ?? default(uint); }
            set { _nLoveLevel = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nLoveLevelSpecified
        {
            get { return _nLoveLevel != null; }
            set
            {
                if (value == (_nLoveLevel == null))
                    _nLoveLevel = value ? this.nLoveLevel : (uint?)null;
            }
        }
        private bool ShouldSerializenLoveLevel()
        {
            return nLoveLevelSpecified;
        }
        private void ResetnLoveLevel()
        {
            nLoveLevelSpecified = false;
        }

        /// <summary>
        /// Fields 30 and 31 are signed ints and accept negative values. A negative amount is stored
        /// as given and takes ten bytes on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(30, IsRequired = false, Name = @"nTotalPayMoney", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nTotalPayMoney
        {
            get { return _nTotalPayMoney ?? default(int); }
            set { _nTotalPayMoney = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nTotalPayMoneySpecified
        {
            get { return _nTotalPayMoney != null; }
            set
            {
                if (value == (_nTotalPayMoney == null))
                    _nTotalPayMoney = value ? this.nTotalPayMoney : (int?)null;
            }
        }
        private bool ShouldSerializenTotalPayMoney()
        {
            return nTotalPayMoneySpecified;
        }
        private void ResetnTotalPayMoney()
        {
            nTotalPayMoneySpecified = false;
        }

        [global::ProtoBuf.ProtoMember(31, IsRequired = false, Name = @"nTotalSpendMoney", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nTotalSpendMoney
        {
            get { return _nTotalSpendMoney ?? default(int); }
            set { _nTotalSpendMoney = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nTotalSpendMoneySpecified
        {
            get { return _nTotalSpendMoney != null; }
            set
            {
                if (value == (_nTotalSpendMoney == null))
                    _nTotalSpendMoney = value ? this.nTotalSpendMoney : (int?)null;
            }
        }
        private bool ShouldSerializenTotalSpendMoney()
        {
            return nTotalSpendMoneySpecified;
        }
        private void ResetnTotalSpendMoney()
        {
            nTotalSpendMoneySpecified = false;
        }

        /// <summary>
        /// Field 32 is another nested message reference, present exactly when it is non-null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(32, IsRequired = false, Name = @"stRoleItemBuffer", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public RoleItemBuffer stRoleItemBuffer
        {
            get { return _stRoleItemBuffer; }
            set { _stRoleItemBuffer = value; }
        }

        /// <summary>
        /// Field 33 uses FixedSize, so the float always takes four bytes on the wire regardless of
        /// its value. An explicit 0f is still written when fLongitudeSpecified is true.
        /// </summary>
        [global::ProtoBuf.ProtoMember(33, IsRequired = false, Name = @"fLongitude", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float fLongitude
        {
            get { return _fLongitude ?? default(float); }
            set { _fLongitude = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool fLongitudeSpecified
        {
            get { return _fLongitude != null; }
            set
            {
                if (value == (_fLongitude == null))
                    _fLongitude = value ? this.fLongitude : (float?)null;
            }
        }
        private bool ShouldSerializefLongitude()
        {
            return fLongitudeSpecified;
        }
        private void ResetfLongitude()
        {
            fLongitudeSpecified = false;
        }

        /// <summary>
        /// Field 34 uses the same four-byte encoding. Latitude and longitude have separate flags,
        /// so one can be present without the other.
        /// </summary>
        [global::ProtoBuf.ProtoMember(34, IsRequired = false, Name = @"fLatitude", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float fLatitude
        {
            get { return _fLatitude ?? default(float); }
            set { _fLatitude = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool fLatitudeSpecified
        {
            get { return _fLatitude != null; }
            set
            {
                if (value == (_fLatitude == null))
                    _fLatitude = value ? this.fLatitude : (float?)null;
            }
        }
        private bool ShouldSerializefLatitude()
        {
            return fLatitudeSpecified;
        }
        private void ResetfLatitude()
        {
            fLatitudeSpecified = false;
        }

        /// <summary>
        /// Field 35. An unset value reads as enmActionState_Normal, so code that checks for Normal
        /// must use acStateSpecified to tell an absent field from an explicit one.
        /// </summary>
        [global::ProtoBuf.ProtoMember(35, IsRequired = false, Name = @"acState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ActionState acState
        {
            get { return _acState ?? ActionState.enmActionState_Normal; }
            set { _acState = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool acStateSpecified
        {
            get { return _acState != null; }
            set
            {
                if (value == (_acState == null))
                    _acState = value ? this.acState : (ActionState?)null;
            }
        }
        private bool ShouldSerializeacState()
        {
            return acStateSpecified;
        }
        private void ResetacState()
        {
            acStateSpecified = false;
        }

        /// <summary>
        /// Holds fields read from the wire whose numbers this class does not declare, such as a
        /// field 36 from another sender. These fields are written back out when this object is
        /// serialized again.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// The method is implemented explicitly so it stays off the class's public surface. The
        /// helper creates the storage through the ref into extensionObject when createIfMissing is
        /// true; otherwise it returns whatever is there, which may still be null.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

/*
 * Builds a room-join request as a protobuf-net message with ten optional members at tags 1 to 10.
 * They are a role id, a nested entry-info object, room type, join means, room index, channel id,
 * game means, a password string, game play and game mode. Every member but the entry-info object
 * has a nullable or nullable-by-reference backing field, a getter that falls back to a fixed value
 * when unset, and Specified, ShouldSerialize and Reset members over that field. The serializer
 * writes such a member only when its ShouldSerialize returns true, so a field must be set, or its
 * Specified flag turned on, to go out.
 */
namespace RALSAVO
{
    using ProtoBuf;
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;

    [ProtoContract(Name="GASJoinRoomReq"), Serializable]
    public class GASJoinRoomReq : IExtensible, IReq
    {
        private long? _nRoleID;
        private EnterRoomInfo _stEnterRoomInfo;
        private RoomType? _roomType;
        private JoinMeans? _joinMeans;
        private int? _nRoomIndex;
        private int? _nChannelID;
        private GameMeans? _gameMeans;
        private string _szPassword;
        private GamePlay? _gamePlay;
        private GameMode? _gameMode;
        /// <summary>
        /// Keeps any fields read from the wire that have no matching tag here, so re-serializing
        /// does not drop them.
        /// </summary>
        private IExtension extensionObject;

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        [ProtoMember(1, IsRequired=false, Name="nRoleID", DataFormat=DataFormat.TwosComplement)]
        public long nRoleID
        {
            get => 
                (this._nRoleID ?? 0L);
            set
            {
                this._nRoleID = new long?(value);
            }
        }

        [XmlIgnore, Browsable(false)]
        public bool nRoleIDSpecified
        {
            get => 
                this._nRoleID.HasValue;
            set
            {
                // Changes the field only when presence would flip. On an unset id, true stores the
                // fallback 0; on a set id, false nulls it. Repeating the current state keeps
                // whatever id is already stored.
                if (value == (this._nRoleID == null))
                {
                    this._nRoleID = value ? new long?(this.nRoleID) : null;
                }
            }
        }

        private bool ShouldSerializenRoleID() => 
            this.nRoleIDSpecified;

        private void ResetnRoleID()
        {
            this.nRoleIDSpecified = false;
        }

        /// <summary>
        /// A bare reference with no presence flag: null means tag 2 is not written, and the setter
        /// stores the object itself rather than a copy.
        /// </summary>
        [ProtoMember(2, IsRequired=false, Name="stEnterRoomInfo", DataFormat=DataFormat.Default), DefaultValue((string) null)]
        public EnterRoomInfo stEnterRoomInfo
        {
            get => 
                this._stEnterRoomInfo;
            set
            {
                this._stEnterRoomInfo = value;
            }
        }

        /// <summary>
        /// The enums at tags 3, 4, 7, 9 and 10 are all written as TwosComplement varints of their
        /// underlying values.
        /// </summary>
        [ProtoMember(3, IsRequired=false, Name="roomType", DataFormat=DataFormat.TwosComplement)]
        public RoomType roomType
        {
            // Unset reads as enmRoomType_None; only roomTypeSpecified tells this apart from an
            // explicit None.
            get => 
                (this._roomType ?? RoomType.enmRoomType_None);
            set
            {
                this._roomType = new RoomType?(value);
            }
        }

        [XmlIgnore, Browsable(false)]
        public bool roomTypeSpecified
        {
            get => 
                this._roomType.HasValue;
            set
            {
                if (value == (this._roomType == null))
                {
                    this._roomType = value ? new RoomType?(this.roomType) : null;
                }
            }
        }

        private bool ShouldSerializeroomType() => 
            this.roomTypeSpecified;

        private void ResetroomType()
        {
            this.roomTypeSpecified = false;
        }

        [ProtoMember(4, IsRequired=false, Name="joinMeans", DataFormat=DataFormat.TwosComplement)]
        public JoinMeans joinMeans
        {
            // Unset reads as enmJoinMeans_Normal, so code reading joinMeans cannot tell an omitted
            // value from an explicit Normal without joinMeansSpecified.
            get => 
                (this._joinMeans ?? JoinMeans.enmJoinMeans_Normal);
            set
            {
                this._joinMeans = new JoinMeans?(value);
            }
        }

        [XmlIgnore, Browsable(false)]
        public bool joinMeansSpecified
        {
            get => 
                this._joinMeans.HasValue;
            set
            {
                if (value == (this._joinMeans == null))
                {
                    this._joinMeans = value ? new JoinMeans?(this.joinMeans) : null;
                }
            }
        }

        private bool ShouldSerializejoinMeans() => 
            this.joinMeansSpecified;

        private void ResetjoinMeans()
        {
            this.joinMeansSpecified = false;
        }

        [ProtoMember(5, IsRequired=false, Name="nRoomIndex", DataFormat=DataFormat.TwosComplement)]
        public int nRoomIndex
        {
            // Unset reads as 0, the same as an explicit index 0; nRoomIndexSpecified separates the
            // two.
            get => 
                (this._nRoomIndex ?? 0);
            set
            {
                this._nRoomIndex = new int?(value);
            }
        }

        [XmlIgnore, Browsable(false)]
        public bool nRoomIndexSpecified
        {
            get => 
                this._nRoomIndex.HasValue;
            set
            {
                if (value == (this._nRoomIndex == null))
                {
                    this._nRoomIndex = value ? new int?(this.nRoomIndex) : null;
                }
            }
        }

        private bool ShouldSerializenRoomIndex() => 
            this.nRoomIndexSpecified;

        private void ResetnRoomIndex()
        {
            this.nRoomIndexSpecified = false;
        }

        [ProtoMember(6, IsRequired=false, Name="nChannelID", DataFormat=DataFormat.TwosComplement)]
        public int nChannelID
        {
            // Unset reads as 0, like an explicit channel 0; check nChannelIDSpecified before
            // treating 0 as a real channel.
            get => 
                (this._nChannelID ?? 0);
            set
            {
                this._nChannelID = new int?(value);
            }
        }

        [XmlIgnore, Browsable(false)]
        public bool nChannelIDSpecified
        {
            get => 
                this._nChannelID.HasValue;
            set
            {
                if (value == (this._nChannelID == null))
                {
                    this._nChannelID = value ? new int?(this.nChannelID) : null;
                }
            }
        }

        private bool ShouldSerializenChannelID() => 
            this.nChannelIDSpecified;

        private void ResetnChannelID()
        {
            this.nChannelIDSpecified = false;
        }

        [ProtoMember(7, IsRequired=false, Name="gameMeans", DataFormat=DataFormat.TwosComplement)]
        public GameMeans gameMeans
        {
            // Unset reads as enmGameMeans_Play.
            get => 
                (this._gameMeans ?? GameMeans.enmGameMeans_Play);
            set
            {
                this._gameMeans = new GameMeans?(value);
            }
        }

        [XmlIgnore, Browsable(false)]
        public bool gameMeansSpecified
        {
            get => 
                this._gameMeans.HasValue;
            set
            {
                if (value == (this._gameMeans == null))
                {
                    this._gameMeans = value ? new GameMeans?(this.gameMeans) : null;
                }
            }
        }

        private bool ShouldSerializegameMeans() => 
            this.gameMeansSpecified;

        private void ResetgameMeans()
        {
            this.gameMeansSpecified = false;
        }

        [ProtoMember(8, IsRequired=false, Name="szPassword", DataFormat=DataFormat.Default)]
        public string szPassword
        {
            // Unset reads as an empty string, never null, so callers need no null check; an
            // explicitly assigned empty string still counts as present and is written.
            get => 
                (this._szPassword ?? string.Empty);
            set
            {
                // Stores the value as given, so assigning null clears presence just as
                // szPasswordSpecified = false does.
                this._szPassword = value;
            }
        }

        [Browsable(false), XmlIgnore]
        public bool szPasswordSpecified
        {
            // Presence is tested against null rather than HasValue, because string is a reference
            // type and needs no nullable wrapper.
            get => 
                (this._szPassword != null);
            set
            {
                if (value == (this._szPassword == null))
                {
                    // Turning presence on for an unset password stores the getter's empty-string
                    // fallback, so tag 8 is then written with an empty value.
                    this._szPassword = value ? this.szPassword : null;
                }
            }
        }

        private bool ShouldSerializeszPassword() => 
            this.szPasswordSpecified;

        private void ResetszPassword()
        {
            this.szPasswordSpecified = false;
        }

        [ProtoMember(9, IsRequired=false, Name="gamePlay", DataFormat=DataFormat.TwosComplement)]
        public GamePlay gamePlay
        {
            // Unset reads as enmGamePlay_Invalid.
            get => 
                (this._gamePlay ?? GamePlay.enmGamePlay_Invalid);
            set
            {
                this._gamePlay = new GamePlay?(value);
            }
        }

        [XmlIgnore, Browsable(false)]
        public bool gamePlaySpecified
        {
            get => 
                this._gamePlay.HasValue;
            set
            {
                if (value == (this._gamePlay == null))
                {
                    this._gamePlay = value ? new GamePlay?(this.gamePlay) : null;
                }
            }
        }

        private bool ShouldSerializegamePlay() => 
            this.gamePlaySpecified;

        private void ResetgamePlay()
        {
            this.gamePlaySpecified = false;
        }

        [ProtoMember(10, IsRequired=false, Name="gameMode", DataFormat=DataFormat.TwosComplement)]
        public GameMode gameMode
        {
            // Unset reads as enmGameMode_Invalid.
            get => 
                (this._gameMode ?? GameMode.enmGameMode_Invalid);
            set
            {
                this._gameMode = new GameMode?(value);
            }
        }

        [XmlIgnore, Browsable(false)]
        public bool gameModeSpecified
        {
            get => 
                this._gameMode.HasValue;
            set
            {
                if (value == (this._gameMode == null))
                {
                    this._gameMode = value ? new GameMode?(this.gameMode) : null;
                }
            }
        }

        /// <summary>
        /// Serializers and ComponentModel find ShouldSerialize and Reset methods by the property
        /// name after the prefix, so renaming gameMode without them breaks the pairing.
        /// </summary>
        private bool ShouldSerializegameMode() => 
            this.gameModeSpecified;

        /// <summary>
        /// Restoring the default here means marking gameMode unset, after which the getter falls
        /// back to enmGameMode_Invalid and nothing is written for tag 10.
        /// </summary>
        private void ResetgameMode()
        {
            this.gameModeSpecified = false;
        }
    }
}

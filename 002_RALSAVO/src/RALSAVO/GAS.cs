/*
 * Defines protobuf-net message contracts for request, response and notification messages, binding
 * each property to a numbered protobuf field with ProtoContract and ProtoMember. Scalar fields sit
 * in nullable backing fields, so "never set" can be told apart from zero. Getters put in a default
 * when a field is unset, any assignment marks it present, and the paired Specified property and
 * the private ShouldSerialize and Reset methods let the serializer and callers test or clear that
 * presence. A reference member counts as absent when null, and repeated members are readonly lists
 * created up front. Each class keeps an extension object so undeclared fields survive a read and
 * write.
 */
namespace RALSAVO
{
    using ProtoBuf;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Xml.Serialization;

    /// <summary>
    /// Request with a role id at tag 1, an arrangement type at tag 2 and a WeddingArrange at tag 3.
    /// The tag numbers set the wire layout, not the order the properties are declared in, so
    /// renumbering a member stops it matching peers that use the old numbers.
    /// </summary>
    [Serializable, ProtoContract(Name="GASSetArrangeReq")]
    public class GASSetArrangeReq : IExtensible, IReq
    {
        /// <summary>
        /// Null in these nullable fields means the field is absent and is not written. The public
        /// properties never return null and give a default in its place.
        /// </summary>
        private long? _nRoleID;
        private RALSAVO.ArrangeType? _arrType;
        private WeddingArrange _stArrange;
        /// <summary>
        /// Holds fields read from the wire whose tags this contract does not declare.
        /// Extensible.GetExtensionObject creates it on first need, and it keeps those fields so
        /// they can be written back out.
        /// </summary>
        private IExtension extensionObject;

        /// <summary>
        /// TwosComplement writes the enum's underlying integer as a plain varint.
        /// </summary>
        [ProtoMember(2, IsRequired=false, Name="arrType", DataFormat=DataFormat.TwosComplement)]
        public RALSAVO.ArrangeType arrType
        {
            get
            {
                RALSAVO.ArrangeType? nullable = this._arrType;
                // When tag 2 was never received or assigned, this returns enmArrType_Invalid. An
                // explicitly stored enmArrType_Invalid reads the same, so only arrTypeSpecified
                // tells the two apart.
                return (!nullable.HasValue ? RALSAVO.ArrangeType.enmArrType_Invalid : nullable.GetValueOrDefault());
            }
            set
            {
                // Any assignment marks the field present, even of the default value, so it will be
                // serialized afterwards.
                this._arrType = new RALSAVO.ArrangeType?(value);
            }
        }

        [ProtoMember(1, IsRequired=false, Name="nRoleID", DataFormat=DataFormat.TwosComplement)]
        public long nRoleID
        {
            get
            {
                long? nullable = this._nRoleID;
                // An absent role id reads as 0L. Check nRoleIDSpecified to tell it from an
                // explicit 0.
                return (!nullable.HasValue ? 0L : nullable.GetValueOrDefault());
            }
            set
            {
                this._nRoleID = new long?(value);
            }
        }

        /// <summary>
        /// A reference member has no Specified flag. Null is itself the marker for absent, and a
        /// null stArrange is not written.
        /// </summary>
        [ProtoMember(3, IsRequired=false, Name="stArrange", DataFormat=DataFormat.Default), DefaultValue((string) null)]
        public WeddingArrange stArrange
        {
            get
            {
                return this._stArrange;
            }
            set
            {
                this._stArrange = value;
            }
        }

        /// <summary>
        /// Explicit IExtensible implementation that protobuf-net calls. With createIfMissing false
        /// it hands back the stored object, which may still be null if nothing unknown has been
        /// read.
        /// </summary>
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        /// <summary>
        /// XmlIgnore keeps the flag itself out of XML output, and Browsable(false) hides it from
        /// property grids. Reading it only reports whether _arrType holds a value.
        /// </summary>
        [XmlIgnore, Browsable(false)]
        public bool arrTypeSpecified
        {
            get
            {
                return this._arrType.HasValue;
            }
            set
            {
                // True only when the requested state differs from the current one, meaning true on
                // an unset field or false on a set field. In every other case nothing changes, so
                // setting true never overwrites a value that is already stored.
                if (value == (this._arrType == null))
                {
                    // Setting true stores whatever the getter returns at that moment, which is the
                    // default. For example, arrTypeSpecified = true on a fresh request stores
                    // enmArrType_Invalid, and tag 2 is then written with that value. Setting false
                    // drops the value.
                    this._arrType = !value ? null : new RALSAVO.ArrangeType?(this.arrType);
                }
            }
        }

        [XmlIgnore, Browsable(false)]
        public bool nRoleIDSpecified
        {
            get
            {
                return this._nRoleID.HasValue;
            }
            set
            {
                if (value == (this._nRoleID == null))
                {
                    this._nRoleID = !value ? null : new long?(this.nRoleID);
                }
            }
        }

        /// <summary>
        /// protobuf-net finds ShouldSerialize{Member} by name and skips tag 1 when it returns
        /// false. The suffix must match the property name exactly, or the hook is ignored.
        /// </summary>
        private bool ShouldSerializenRoleID()
        {
            return this.nRoleIDSpecified;
        }

        /// <summary>
        /// Reset{Member} clears presence through the Specified setter, so the getter falls back to
        /// 0L.
        /// </summary>
        private void ResetnRoleID()
        {
            this.nRoleIDSpecified = false;
        }

        /// <summary>
        /// Leaves tag 2 off the wire until an arrangement type has been assigned or its flag set to
        /// true.
        /// </summary>
        private bool ShouldSerializearrType()
        {
            return this.arrTypeSpecified;
        }

        /// <summary>
        /// After this, arrType reads as enmArrType_Invalid again and is no longer written.
        /// </summary>
        private void ResetarrType()
        {
            this.arrTypeSpecified = false;
        }
    }

    /// <summary>
    /// Response carrying an error code at tag 1, the role id at tag 2 and a WeddingArrange at tag
    /// 3. Compared with the request, the role id moves from tag 1 to tag 2, stArrange keeps tag 3,
    /// and there is no arrangement type.
    /// </summary>
    [Serializable, ProtoContract(Name="GASSetArrangeResp")]
    public class GASSetArrangeResp : IExtensible, IResp
    {
        /// <summary>
        /// The nullable error code follows the same absent-versus-zero rule as the other scalars.
        /// </summary>
        private int? _nErrorCode;
        private long? _nRoleID;
        private WeddingArrange _stArrange;
        private IExtension extensionObject;

        /// <summary>
        /// ZigZag keeps small negative numbers short. -1 encodes as 1 and 1 as 2, one byte each,
        /// where TwosComplement would spend ten bytes on -1. Both peers must use the same format,
        /// or the number decodes to a different value.
        /// </summary>
        [ProtoMember(1, IsRequired=false, Name="nErrorCode", DataFormat=DataFormat.ZigZag)]
        public int nErrorCode
        {
            get
            {
                int? nullable = this._nErrorCode;
                // An absent error code reads as 0, the same as an explicit 0, unless
                // nErrorCodeSpecified is consulted.
                return (!nullable.HasValue ? 0 : nullable.GetValueOrDefault());
            }
            set
            {
                this._nErrorCode = new int?(value);
            }
        }

        [ProtoMember(2, IsRequired=false, Name="nRoleID", DataFormat=DataFormat.TwosComplement)]
        public long nRoleID
        {
            get
            {
                long? nullable = this._nRoleID;
                return (!nullable.HasValue ? 0L : nullable.GetValueOrDefault());
            }
            set
            {
                this._nRoleID = new long?(value);
            }
        }

        /// <summary>
        /// Same tag 3 and the same null-means-absent rule as the request's stArrange.
        /// </summary>
        [DefaultValue((string) null), ProtoMember(3, IsRequired=false, Name="stArrange", DataFormat=DataFormat.Default)]
        public WeddingArrange stArrange
        {
            get
            {
                return this._stArrange;
            }
            set
            {
                this._stArrange = value;
            }
        }

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        [XmlIgnore, Browsable(false)]
        public bool nErrorCodeSpecified
        {
            get
            {
                return this._nErrorCode.HasValue;
            }
            set
            {
                if (value == (this._nErrorCode == null))
                {
                    // Same toggle as the other flags. For example, nErrorCodeSpecified = true on a
                    // fresh response stores 0, and tag 1 is then written with the value 0.
                    this._nErrorCode = !value ? null : new int?(this.nErrorCode);
                }
            }
        }

        [XmlIgnore, Browsable(false)]
        public bool nRoleIDSpecified
        {
            get
            {
                return this._nRoleID.HasValue;
            }
            set
            {
                if (value == (this._nRoleID == null))
                {
                    this._nRoleID = !value ? null : new long?(this.nRoleID);
                }
            }
        }

        /// <summary>
        /// Keeps tag 1 off the wire unless an error code was assigned or decoded.
        /// </summary>
        private bool ShouldSerializenErrorCode()
        {
            return this.nErrorCodeSpecified;
        }

        private void ResetnErrorCode()
        {
            this.nErrorCodeSpecified = false;
        }

        /// <summary>
        /// Keeps tag 2 off the wire unless a role id was assigned or decoded.
        /// </summary>
        private bool ShouldSerializenRoleID()
        {
            return this.nRoleIDSpecified;
        }

        private void ResetnRoleID()
        {
            this.nRoleIDSpecified = false;
        }
    }

    /// <summary>
    /// Request whose only declared field is the role id at tag 1. An instance with nothing assigned
    /// writes no fields apart from any stored extension data.
    /// </summary>
    [Serializable, ProtoContract(Name="GASStartReq")]
    public class GASStartReq : IExtensible, IReq
    {
        private long? _nRoleID;
        private IExtension extensionObject;

        [ProtoMember(1, IsRequired=false, Name="nRoleID", DataFormat=DataFormat.TwosComplement)]
        public long nRoleID
        {
            get
            {
                long? nullable = this._nRoleID;
                // An unset role id reads as 0L, so a receiver cannot tell it from an explicit 0 by
                // this getter alone.
                return (!nullable.HasValue ? 0L : nullable.GetValueOrDefault());
            }
            set
            {
                this._nRoleID = new long?(value);
            }
        }

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        [XmlIgnore, Browsable(false)]
        public bool nRoleIDSpecified
        {
            get
            {
                return this._nRoleID.HasValue;
            }
            set
            {
                if (value == (this._nRoleID == null))
                {
                    // Turning the flag on without assigning stores 0L. Turning it off removes tag
                    // 1 from the output.
                    this._nRoleID = !value ? null : new long?(this.nRoleID);
                }
            }
        }

        private bool ShouldSerializenRoleID()
        {
            return this.nRoleIDSpecified;
        }

        /// <summary>
        /// Clearing is done through the flag, so the stored value is discarded rather than zeroed.
        /// </summary>
        private void ResetnRoleID()
        {
            this.nRoleIDSpecified = false;
        }
    }

    /// <summary>
    /// Response with a zigzag-encoded error code at tag 1 and the role id at tag 2, the same layout
    /// as GASLoadPercentResp.
    /// </summary>
    [Serializable, ProtoContract(Name="GASStartResp")]
    public class GASStartResp : IExtensible, IResp
    {
        private int? _nErrorCode;
        private long? _nRoleID;
        private IExtension extensionObject;

        /// <summary>
        /// ZigZag here must match the peer's encoding of tag 1, or signed values decode to
        /// different numbers.
        /// </summary>
        [ProtoMember(1, IsRequired=false, Name="nErrorCode", DataFormat=DataFormat.ZigZag)]
        public int nErrorCode
        {
            get
            {
                int? nullable = this._nErrorCode;
                return (!nullable.HasValue ? 0 : nullable.GetValueOrDefault());
            }
            set
            {
                this._nErrorCode = new int?(value);
            }
        }

        [ProtoMember(2, IsRequired=false, Name="nRoleID", DataFormat=DataFormat.TwosComplement)]
        public long nRoleID
        {
            get
            {
                long? nullable = this._nRoleID;
                return (!nullable.HasValue ? 0L : nullable.GetValueOrDefault());
            }
            set
            {
                this._nRoleID = new long?(value);
            }
        }

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        [XmlIgnore, Browsable(false)]
        public bool nErrorCodeSpecified
        {
            get
            {
                return this._nErrorCode.HasValue;
            }
            set
            {
                if (value == (this._nErrorCode == null))
                {
                    // Setting the flag true when no error code exists stores 0. Setting it true
                    // again leaves an existing code untouched.
                    this._nErrorCode = !value ? null : new int?(this.nErrorCode);
                }
            }
        }

        [Browsable(false), XmlIgnore]
        public bool nRoleIDSpecified
        {
            get
            {
                return this._nRoleID.HasValue;
            }
            set
            {
                if (value == (this._nRoleID == null))
                {
                    this._nRoleID = !value ? null : new long?(this.nRoleID);
                }
            }
        }

        /// <summary>
        /// The two ShouldSerialize and Reset pairs below drive field presence for tags 1 and 2.
        /// </summary>
        private bool ShouldSerializenErrorCode()
        {
            return this.nErrorCodeSpecified;
        }

        private void ResetnErrorCode()
        {
            this.nErrorCodeSpecified = false;
        }

        private bool ShouldSerializenRoleID()
        {
            return this.nRoleIDSpecified;
        }

        private void ResetnRoleID()
        {
            this.nRoleIDSpecified = false;
        }
    }

    /// <summary>
    /// Notification with five optional scalar fields at tags 1 to 5, an optional MatchStartInfo at
    /// tag 7, and three repeated lists at tags 6, 8 and 9.
    /// </summary>
    [Serializable, ProtoContract(Name="GASStartLoadingNoti")]
    public class GASStartLoadingNoti : IExtensible, INoti
    {
        private RALSAVO.GamePlay? _gamePlay;
        private RALSAVO.GameMode? _gameMode;
        private int? _nSceneID;
        private int? _nMusicID;
        private RALSAVO.MusicLevel? _musicLevel;
        /// <summary>
        /// The repeated members are readonly and allocated at construction, so they are never null.
        /// With no setter, decoding adds items to the existing list through the getter, and callers
        /// fill the lists with Add rather than by assigning a new one.
        /// </summary>
        private readonly List<RoundGoal> _arrRoundGoal = new List<RoundGoal>();
        private MatchStartInfo _stMatchStartInfo;
        private readonly List<WeddingArrange> _arrPlayerArrange = new List<WeddingArrange>();
        private readonly List<WeddingArrange> _arrObserverArrange = new List<WeddingArrange>();
        private IExtension extensionObject;

        /// <summary>
        /// The properties are declared out of tag order. Wire order follows the tag numbers, so
        /// reordering these declarations changes nothing on the wire.
        /// </summary>
        [ProtoMember(4, IsRequired=false, Name="nMusicID", DataFormat=DataFormat.TwosComplement)]
        public int nMusicID
        {
            get
            {
                int? nullable = this._nMusicID;
                return (!nullable.HasValue ? 0 : nullable.GetValueOrDefault());
            }
            set
            {
                this._nMusicID = new int?(value);
            }
        }

        [ProtoMember(3, IsRequired=false, Name="nSceneID", DataFormat=DataFormat.TwosComplement)]
        public int nSceneID
        {
            get
            {
                int? nullable = this._nSceneID;
                return (!nullable.HasValue ? 0 : nullable.GetValueOrDefault());
            }
            set
            {
                this._nSceneID = new int?(value);
            }
        }

        [ProtoMember(5, IsRequired=false, Name="musicLevel", DataFormat=DataFormat.TwosComplement)]
        public RALSAVO.MusicLevel musicLevel
        {
            get
            {
                RALSAVO.MusicLevel? nullable = this._musicLevel;
                // An unset music level reads as enmMusicLevel_Easy, the same as one explicitly set
                // to that value.
                return (!nullable.HasValue ? RALSAVO.MusicLevel.enmMusicLevel_Easy : nullable.GetValueOrDefault());
            }
            set
            {
                this._musicLevel = new RALSAVO.MusicLevel?(value);
            }
        }

        /// <summary>
        /// The lists have no Specified flag or ShouldSerialize hook. An empty list writes nothing
        /// and decodes back as empty, so an empty list and an absent one look the same to a reader.
        /// </summary>
        [ProtoMember(6, Name="arrRoundGoal", DataFormat=DataFormat.Default)]
        public List<RoundGoal> arrRoundGoal
        {
            get
            {
                return this._arrRoundGoal;
            }
        }

        [ProtoMember(8, Name="arrPlayerArrange", DataFormat=DataFormat.Default)]
        public List<WeddingArrange> arrPlayerArrange
        {
            get
            {
                return this._arrPlayerArrange;
            }
        }

        [ProtoMember(9, Name="arrObserverArrange", DataFormat=DataFormat.Default)]
        public List<WeddingArrange> arrObserverArrange
        {
            get
            {
                return this._arrObserverArrange;
            }
        }

        /// <summary>
        /// Null means the match start info is absent and tag 7 is not written.
        /// </summary>
        [DefaultValue((string) null), ProtoMember(7, IsRequired=false, Name="stMatchStartInfo", DataFormat=DataFormat.Default)]
        public MatchStartInfo stMatchStartInfo
        {
            get
            {
                return this._stMatchStartInfo;
            }
            set
            {
                this._stMatchStartInfo = value;
            }
        }

        [ProtoMember(1, IsRequired=false, Name="gamePlay", DataFormat=DataFormat.TwosComplement)]
        public RALSAVO.GamePlay gamePlay
        {
            get
            {
                RALSAVO.GamePlay? nullable = this._gamePlay;
                // An unset gamePlay reads as enmGamePlay_RHYTHM.
                return (!nullable.HasValue ? RALSAVO.GamePlay.enmGamePlay_RHYTHM : nullable.GetValueOrDefault());
            }
            set
            {
                this._gamePlay = new RALSAVO.GamePlay?(value);
            }
        }

        [ProtoMember(2, IsRequired=false, Name="gameMode", DataFormat=DataFormat.TwosComplement)]
        public RALSAVO.GameMode gameMode
        {
            get
            {
                RALSAVO.GameMode? nullable = this._gameMode;
                // An unset gameMode reads as enmGameMode_Normal.
                return (!nullable.HasValue ? RALSAVO.GameMode.enmGameMode_Normal : nullable.GetValueOrDefault());
            }
            set
            {
                this._gameMode = new RALSAVO.GameMode?(value);
            }
        }

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        [XmlIgnore, Browsable(false)]
        public bool gameModeSpecified
        {
            get
            {
                return this._gameMode.HasValue;
            }
            set
            {
                if (value == (this._gameMode == null))
                {
                    // Turning the flag on stores the current default, enmGameMode_Normal, which
                    // then goes on the wire.
                    this._gameMode = !value ? null : new RALSAVO.GameMode?(this.gameMode);
                }
            }
        }

        [Browsable(false), XmlIgnore]
        public bool gamePlaySpecified
        {
            get
            {
                return this._gamePlay.HasValue;
            }
            set
            {
                if (value == (this._gamePlay == null))
                {
                    this._gamePlay = !value ? null : new RALSAVO.GamePlay?(this.gamePlay);
                }
            }
        }

        [Browsable(false), XmlIgnore]
        public bool musicLevelSpecified
        {
            get
            {
                return this._musicLevel.HasValue;
            }
            set
            {
                if (value == (this._musicLevel == null))
                {
                    // Turning the flag on without assigning stores enmMusicLevel_Easy, and tag 5
                    // is then written.
                    this._musicLevel = !value ? null : new RALSAVO.MusicLevel?(this.musicLevel);
                }
            }
        }

        [Browsable(false), XmlIgnore]
        public bool nMusicIDSpecified
        {
            get
            {
                return this._nMusicID.HasValue;
            }
            set
            {
                if (value == (this._nMusicID == null))
                {
                    // Turning the flag on stores 0 as the music id. Turning it off stops tag 4
                    // from being written.
                    this._nMusicID = !value ? null : new int?(this.nMusicID);
                }
            }
        }

        [XmlIgnore, Browsable(false)]
        public bool nSceneIDSpecified
        {
            get
            {
                return this._nSceneID.HasValue;
            }
            set
            {
                if (value == (this._nSceneID == null))
                {
                    this._nSceneID = !value ? null : new int?(this.nSceneID);
                }
            }
        }

        /// <summary>
        /// The five ShouldSerialize and Reset pairs below cover only the scalar tags 1 to 5. The
        /// lists rely on being empty and stMatchStartInfo on being null instead.
        /// </summary>
        private bool ShouldSerializegamePlay()
        {
            return this.gamePlaySpecified;
        }

        private void ResetgamePlay()
        {
            this.gamePlaySpecified = false;
        }

        private bool ShouldSerializegameMode()
        {
            return this.gameModeSpecified;
        }

        private void ResetgameMode()
        {
            this.gameModeSpecified = false;
        }

        /// <summary>
        /// Leaves tag 3 out until a scene id is assigned or its flag is set.
        /// </summary>
        private bool ShouldSerializenSceneID()
        {
            return this.nSceneIDSpecified;
        }

        private void ResetnSceneID()
        {
            this.nSceneIDSpecified = false;
        }

        private bool ShouldSerializenMusicID()
        {
            return this.nMusicIDSpecified;
        }

        private void ResetnMusicID()
        {
            this.nMusicIDSpecified = false;
        }

        private bool ShouldSerializemusicLevel()
        {
            return this.musicLevelSpecified;
        }

        /// <summary>
        /// Resetting brings musicLevel back to reading enmMusicLevel_Easy and removes tag 5 from
        /// the output.
        /// </summary>
        private void ResetmusicLevel()
        {
            this.musicLevelSpecified = false;
        }
    }

    /// <summary>
    /// Request with the role id at tag 1 and an unsigned progress value at tag 2.
    /// </summary>
    [Serializable, ProtoContract(Name="GASLoadPercentReq")]
    public class GASLoadPercentReq : IExtensible, IReq
    {
        private long? _nRoleID;
        private uint? _nPercent;
        private IExtension extensionObject;

        /// <summary>
        /// For a uint, TwosComplement is a plain unsigned varint, so a value of 100 takes one byte.
        /// The setter takes any uint and does no range check here.
        /// </summary>
        [ProtoMember(2, IsRequired=false, Name="nPercent", DataFormat=DataFormat.TwosComplement)]
        public uint nPercent
        {
            get
            {
                uint? nullable = this._nPercent;
                // An absent value reads as 0, so a reader cannot tell "not sent" from 0 without
                // nPercentSpecified.
                return (!nullable.HasValue ? 0 : nullable.GetValueOrDefault());
            }
            set
            {
                this._nPercent = new uint?(value);
            }
        }

        [ProtoMember(1, IsRequired=false, Name="nRoleID", DataFormat=DataFormat.TwosComplement)]
        public long nRoleID
        {
            get
            {
                long? nullable = this._nRoleID;
                return (!nullable.HasValue ? 0L : nullable.GetValueOrDefault());
            }
            set
            {
                this._nRoleID = new long?(value);
            }
        }

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        [Browsable(false), XmlIgnore]
        public bool nPercentSpecified
        {
            get
            {
                return this._nPercent.HasValue;
            }
            set
            {
                if (value == (this._nPercent == null))
                {
                    // Turning the flag on with no value stores 0, which is then written at tag 2.
                    this._nPercent = !value ? null : new uint?(this.nPercent);
                }
            }
        }

        [XmlIgnore, Browsable(false)]
        public bool nRoleIDSpecified
        {
            get
            {
                return this._nRoleID.HasValue;
            }
            set
            {
                if (value == (this._nRoleID == null))
                {
                    this._nRoleID = !value ? null : new long?(this.nRoleID);
                }
            }
        }

        private bool ShouldSerializenRoleID()
        {
            return this.nRoleIDSpecified;
        }

        private void ResetnRoleID()
        {
            this.nRoleIDSpecified = false;
        }

        /// <summary>
        /// Keeps tag 2 off the wire until a value is assigned or decoded.
        /// </summary>
        private bool ShouldSerializenPercent()
        {
            return this.nPercentSpecified;
        }

        private void ResetnPercent()
        {
            this.nPercentSpecified = false;
        }
    }

    /// <summary>
    /// Response with a zigzag-encoded error code at tag 1 and the role id at tag 2, the same layout
    /// as GASStartResp.
    /// </summary>
    [Serializable, ProtoContract(Name="GASLoadPercentResp")]
    public class GASLoadPercentResp : IExtensible, IResp
    {
        private int? _nErrorCode;
        private long? _nRoleID;
        private IExtension extensionObject;

        [ProtoMember(1, IsRequired=false, Name="nErrorCode", DataFormat=DataFormat.ZigZag)]
        public int nErrorCode
        {
            get
            {
                int? nullable = this._nErrorCode;
                // An absent error code reads as 0. Check nErrorCodeSpecified to tell it from an
                // explicit 0.
                return (!nullable.HasValue ? 0 : nullable.GetValueOrDefault());
            }
            set
            {
                this._nErrorCode = new int?(value);
            }
        }

        [ProtoMember(2, IsRequired=false, Name="nRoleID", DataFormat=DataFormat.TwosComplement)]
        public long nRoleID
        {
            get
            {
                long? nullable = this._nRoleID;
                return (!nullable.HasValue ? 0L : nullable.GetValueOrDefault());
            }
            set
            {
                this._nRoleID = new long?(value);
            }
        }

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        [XmlIgnore, Browsable(false)]
        public bool nErrorCodeSpecified
        {
            get
            {
                return this._nErrorCode.HasValue;
            }
            set
            {
                if (value == (this._nErrorCode == null))
                {
                    // Same toggle rule as the other flags. A matching request leaves the stored
                    // error code as it is.
                    this._nErrorCode = !value ? null : new int?(this.nErrorCode);
                }
            }
        }

        [Browsable(false), XmlIgnore]
        public bool nRoleIDSpecified
        {
            get
            {
                return this._nRoleID.HasValue;
            }
            set
            {
                if (value == (this._nRoleID == null))
                {
                    this._nRoleID = !value ? null : new long?(this.nRoleID);
                }
            }
        }

        private bool ShouldSerializenErrorCode()
        {
            return this.nErrorCodeSpecified;
        }

        private void ResetnErrorCode()
        {
            this.nErrorCodeSpecified = false;
        }

        private bool ShouldSerializenRoleID()
        {
            return this.nRoleIDSpecified;
        }

        private void ResetnRoleID()
        {
            this.nRoleIDSpecified = false;
        }
    }

    /// <summary>
    /// Notification with a room index at tag 1, the role id at tag 2 and the unsigned progress
    /// value at tag 3. Compared with GASLoadPercentReq, the role id and the progress value each
    /// move up one tag.
    /// </summary>
    [Serializable, ProtoContract(Name="GASLoadPercentNoti")]
    public class GASLoadPercentNoti : IExtensible, INoti
    {
        private int? _nRoomIndex;
        private long? _nRoleID;
        private uint? _nPercent;
        private IExtension extensionObject;

        /// <summary>
        /// Plain unsigned varint at tag 3. Any uint is accepted.
        /// </summary>
        [ProtoMember(3, IsRequired=false, Name="nPercent", DataFormat=DataFormat.TwosComplement)]
        public uint nPercent
        {
            get
            {
                uint? nullable = this._nPercent;
                return (!nullable.HasValue ? 0 : nullable.GetValueOrDefault());
            }
            set
            {
                this._nPercent = new uint?(value);
            }
        }

        /// <summary>
        /// A signed int with TwosComplement, so a negative room index would take ten bytes on the
        /// wire. An unset index reads as 0.
        /// </summary>
        [ProtoMember(1, IsRequired=false, Name="nRoomIndex", DataFormat=DataFormat.TwosComplement)]
        public int nRoomIndex
        {
            get
            {
                int? nullable = this._nRoomIndex;
                return (!nullable.HasValue ? 0 : nullable.GetValueOrDefault());
            }
            set
            {
                this._nRoomIndex = new int?(value);
            }
        }

        [ProtoMember(2, IsRequired=false, Name="nRoleID", DataFormat=DataFormat.TwosComplement)]
        public long nRoleID
        {
            get
            {
                long? nullable = this._nRoleID;
                return (!nullable.HasValue ? 0L : nullable.GetValueOrDefault());
            }
            set
            {
                this._nRoleID = new long?(value);
            }
        }

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        [XmlIgnore, Browsable(false)]
        public bool nPercentSpecified
        {
            get
            {
                return this._nPercent.HasValue;
            }
            set
            {
                if (value == (this._nPercent == null))
                {
                    this._nPercent = !value ? null : new uint?(this.nPercent);
                }
            }
        }

        [Browsable(false), XmlIgnore]
        public bool nRoleIDSpecified
        {
            get
            {
                return this._nRoleID.HasValue;
            }
            set
            {
                if (value == (this._nRoleID == null))
                {
                    this._nRoleID = !value ? null : new long?(this.nRoleID);
                }
            }
        }

        [Browsable(false), XmlIgnore]
        public bool nRoomIndexSpecified
        {
            get
            {
                return this._nRoomIndex.HasValue;
            }
            set
            {
                if (value == (this._nRoomIndex == null))
                {
                    // Turning the flag on stores 0 as the room index. Turning it off stops tag 1
                    // from being written.
                    this._nRoomIndex = !value ? null : new int?(this.nRoomIndex);
                }
            }
        }

        /// <summary>
        /// Keeps tag 1 off the wire unless a room index was assigned or decoded.
        /// </summary>
        private bool ShouldSerializenRoomIndex()
        {
            return this.nRoomIndexSpecified;
        }

        private void ResetnRoomIndex()
        {
            this.nRoomIndexSpecified = false;
        }

        private bool ShouldSerializenRoleID()
        {
            return this.nRoleIDSpecified;
        }

        private void ResetnRoleID()
        {
            this.nRoleIDSpecified = false;
        }

        /// <summary>
        /// Keeps tag 3 off the wire unless a value was assigned or decoded.
        /// </summary>
        private bool ShouldSerializenPercent()
        {
            return this.nPercentSpecified;
        }

        /// <summary>
        /// After this, nPercent reads as 0 again and tag 3 is no longer written.
        /// </summary>
        private void ResetnPercent()
        {
            this.nPercentSpecified = false;
        }
    }
}

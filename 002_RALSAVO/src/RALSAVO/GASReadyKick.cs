/*
 * Declares eight protobuf-net message contracts, each marked as a request, response or
 * notification through IReq, IResp or INoti. Each one carries a role ID and, depending on the
 * message, an error code, a second ID or a PlayerRoomState. Every field follows one scheme: a
 * nullable backing field records whether a value was ever set, the getter turns "unset" into 0 or
 * None, and a Specified flag plus ShouldSerialize and Reset hooks make the serializer write only
 * fields that hold a value. Each class also keeps an extension object, so tags it does not declare
 * can survive a decode and re-encode.
 */
using System;
using System.Xml.Serialization;
using ProtoBuf;

namespace RALSAVO
{
    [ProtoContract(Name = "GASReadyReq")]
    [Serializable]
    public class GASReadyReq : IExtensible, IReq
    {
        /// <summary>
        /// Null means the field was never assigned or was cleared, which lets an explicit 0 be told
        /// apart from an absent field on the wire.
        /// </summary>
        private long? _nRoleID;
        /// <summary>
        /// Tag 1 is written as a plain varint. With TwosComplement a negative long takes the full
        /// ten varint bytes, while IDs from 0 to 127 take one byte.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = "nRoleID", DataFormat = DataFormat.TwosComplement)]
        public long nRoleID
        {
            get
            {
                // An unset field reads as 0 rather than throwing, so this getter alone cannot show
                // whether the ID was absent or zero; nRoleIDSpecified answers that.
                return this._nRoleID == null ? 0L : this._nRoleID.Value;
            }
            set
            {
                // Any assignment, including 0, marks the field present, so it will be serialized.
                this._nRoleID = new long?(value);
            }
        }

        /// <summary>
        /// Hidden from XML output and from designer property grids; it only reports and toggles
        /// whether the role ID is present.
        /// </summary>
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool nRoleIDSpecified
        {
            get
            {
                return this._nRoleID != null;
            }
            set
            {
                // flag is true only when the requested state differs from the current one.
                // Example: with the field null and value true, true == true gives true, so the
                // field becomes present; with the field holding 5 and value true, true == false
                // gives false, so 5 is kept.
                bool flag = value == (this._nRoleID == null);
                if (flag)
                {
                    // Turning presence on stores the getter's result, which is 0 when the field
                    // was unset. Turning it off discards the stored value, so a later read returns
                    // 0.
                    this._nRoleID = (value ? new long?(this.nRoleID) : default);
                }
            }
        }

        /// <summary>
        /// protobuf-net finds this method by its ShouldSerialize name and calls it to decide
        /// whether to write tag 1, so unset fields are left off the wire.
        /// </summary>
        private bool ShouldSerializenRoleID()
        {
            return this.nRoleIDSpecified;
        }

        /// <summary>
        /// This Reset hook is also matched by name. It returns the field to the unset state by way
        /// of the Specified setter rather than by writing 0.
        /// </summary>
        private void ResetnRoleID()
        {
            this.nRoleIDSpecified = false;
        }

        /// <summary>
        /// Holds data for tags this contract does not declare. It stays null until
        /// GetExtensionObject is asked to create it.
        /// </summary>
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            // Extensible.GetExtensionObject fills the field in place through the ref parameter
            // only when createIfMissing is true; otherwise an instance without extensions gets
            // null back.
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }

    [ProtoContract(Name = "GASReadyResp")]
    [Serializable]
    public class GASReadyResp : IExtensible, IResp
    {
        /// <summary>
        /// Error code of the response. It uses the same presence scheme as the role ID but is
        /// int-sized.
        /// </summary>
        private int? _nErrorCode;
        /// <summary>
        /// ZigZag maps small negatives to small varints (-1 becomes 1, 1 becomes 2), so a negative
        /// error code costs a byte or two instead of the ten bytes TwosComplement needs.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = "nErrorCode", DataFormat = DataFormat.ZigZag)]
        public int nErrorCode
        {
            get
            {
                // An unset error code reads as 0, the same as one explicitly set to 0; check
                // nErrorCodeSpecified to tell the two apart.
                return this._nErrorCode == null ? 0 : this._nErrorCode.Value;
            }
            set
            {
                this._nErrorCode = new int?(value);
            }
        }

        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool nErrorCodeSpecified
        {
            get
            {
                return this._nErrorCode != null;
            }
            set
            {
                bool flag = value == (this._nErrorCode == null);
                if (flag)
                {
                    this._nErrorCode = (value ? new int?(this.nErrorCode) : default);
                }
            }
        }

        private bool ShouldSerializenErrorCode()
        {
            return this.nErrorCodeSpecified;
        }

        private void ResetnErrorCode()
        {
            // Goes through nErrorCodeSpecified = false. When the code is already unset, the flag
            // test there is false and nothing changes.
            this.nErrorCodeSpecified = false;
        }

        private long? _nRoleID;
        /// <summary>
        /// Tag numbers are per message. Here the role ID is tag 2 because the error code holds tag
        /// 1, so tag 1 from a GASReadyReq payload would be read by this type as a ZigZag error
        /// code.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = "nRoleID", DataFormat = DataFormat.TwosComplement)]
        public long nRoleID
        {
            get
            {
                return this._nRoleID == null ? 0L : this._nRoleID.Value;
            }
            set
            {
                this._nRoleID = new long?(value);
            }
        }

        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool nRoleIDSpecified
        {
            get
            {
                return this._nRoleID != null;
            }
            set
            {
                bool flag = value == (this._nRoleID == null);
                if (flag)
                {
                    // Re-enabling presence after a clear stores 0, not the value held before the
                    // clear, because clearing discarded it.
                    this._nRoleID = (value ? new long?(this.nRoleID) : default);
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

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Unlike the response, a notification carries no error code: the role ID is at tag 1 and the
    /// room state at tag 2.
    /// </summary>
    [ProtoContract(Name = "GASReadyNoti")]
    [Serializable]
    public class GASReadyNoti : IExtensible, INoti
    {
        private long? _nRoleID;
        [ProtoMember(1, IsRequired = false, Name = "nRoleID", DataFormat = DataFormat.TwosComplement)]
        public long nRoleID
        {
            get
            {
                return this._nRoleID == null ? 0L : this._nRoleID.Value;
            }
            set
            {
                this._nRoleID = new long?(value);
            }
        }

        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool nRoleIDSpecified
        {
            get
            {
                return this._nRoleID != null;
            }
            set
            {
                bool flag = value == (this._nRoleID == null);
                if (flag)
                {
                    this._nRoleID = (value ? new long?(this.nRoleID) : default);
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
        /// Nullable enum backing field; null means no room state was set or received.
        /// </summary>
        private PlayerRoomState? _playerRoomState;
        /// <summary>
        /// The enum goes on the wire as a varint of its numeric value under tag 2.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = "playerRoomState", DataFormat = DataFormat.TwosComplement)]
        public PlayerRoomState playerRoomState
        {
            get
            {
                // An absent state reads as enmPlayerRoomState_None, which a reader cannot tell
                // from an explicitly sent None without checking playerRoomStateSpecified.
                return this._playerRoomState == null ? PlayerRoomState.enmPlayerRoomState_None : this._playerRoomState.Value;
            }
            set
            {
                this._playerRoomState = new PlayerRoomState?(value);
            }
        }

        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool playerRoomStateSpecified
        {
            get
            {
                return this._playerRoomState != null;
            }
            set
            {
                bool flag = value == (this._playerRoomState == null);
                if (flag)
                {
                    // As with the ID fields, enabling presence on an unset state stores None as a
                    // concrete value, which will then be written out.
                    this._playerRoomState = (value ? new PlayerRoomState?(this.playerRoomState) : default);
                }
            }
        }

        /// <summary>
        /// Returns false after ResetplayerRoomState, so tag 2 is omitted and a reader's getter
        /// falls back to None.
        /// </summary>
        private bool ShouldSerializeplayerRoomState()
        {
            return this.playerRoomStateSpecified;
        }

        private void ResetplayerRoomState()
        {
            this.playerRoomStateSpecified = false;
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// The field layout matches GASReadyReq field for field, so for the same role ID the encoded
    /// payloads of the two are identical bytes.
    /// </summary>
    [ProtoContract(Name = "GASCancelReadyReq")]
    [Serializable]
    public class GASCancelReadyReq : IExtensible, IReq
    {
        private long? _nRoleID;
        [ProtoMember(1, IsRequired = false, Name = "nRoleID", DataFormat = DataFormat.TwosComplement)]
        public long nRoleID
        {
            get
            {
                return this._nRoleID == null ? 0L : this._nRoleID.Value;
            }
            set
            {
                this._nRoleID = new long?(value);
            }
        }

        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool nRoleIDSpecified
        {
            get
            {
                return this._nRoleID != null;
            }
            set
            {
                bool flag = value == (this._nRoleID == null);
                if (flag)
                {
                    // The same toggle rule as the other Specified setters: only a change of state
                    // has any effect, and a repeated call leaves the field as it is.
                    this._nRoleID = (value ? new long?(this.nRoleID) : default);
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

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// The layout matches GASReadyResp: the error code is at tag 1 in ZigZag and the role ID at tag
    /// 2 in TwosComplement.
    /// </summary>
    [ProtoContract(Name = "GASCancelReadyResp")]
    [Serializable]
    public class GASCancelReadyResp : IExtensible, IResp
    {
        private int? _nErrorCode;
        [ProtoMember(1, IsRequired = false, Name = "nErrorCode", DataFormat = DataFormat.ZigZag)]
        public int nErrorCode
        {
            get
            {
                return this._nErrorCode == null ? 0 : this._nErrorCode.Value;
            }
            set
            {
                this._nErrorCode = new int?(value);
            }
        }

        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool nErrorCodeSpecified
        {
            get
            {
                return this._nErrorCode != null;
            }
            set
            {
                bool flag = value == (this._nErrorCode == null);
                if (flag)
                {
                    // Setting nErrorCodeSpecified to true on an unset code stores 0, which then
                    // goes on the wire as an explicit zero.
                    this._nErrorCode = (value ? new int?(this.nErrorCode) : default);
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

        private long? _nRoleID;
        [ProtoMember(2, IsRequired = false, Name = "nRoleID", DataFormat = DataFormat.TwosComplement)]
        public long nRoleID
        {
            get
            {
                return this._nRoleID == null ? 0L : this._nRoleID.Value;
            }
            set
            {
                this._nRoleID = new long?(value);
            }
        }

        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool nRoleIDSpecified
        {
            get
            {
                return this._nRoleID != null;
            }
            set
            {
                bool flag = value == (this._nRoleID == null);
                if (flag)
                {
                    this._nRoleID = (value ? new long?(this.nRoleID) : default);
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

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// The layout matches GASReadyNoti: the role ID is at tag 1 and the room state at tag 2.
    /// </summary>
    [ProtoContract(Name = "GASCancelReadyNoti")]
    [Serializable]
    public class GASCancelReadyNoti : IExtensible, INoti
    {
        private long? _nRoleID;
        [ProtoMember(1, IsRequired = false, Name = "nRoleID", DataFormat = DataFormat.TwosComplement)]
        public long nRoleID
        {
            get
            {
                return this._nRoleID == null ? 0L : this._nRoleID.Value;
            }
            set
            {
                this._nRoleID = new long?(value);
            }
        }

        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool nRoleIDSpecified
        {
            get
            {
                return this._nRoleID != null;
            }
            set
            {
                bool flag = value == (this._nRoleID == null);
                if (flag)
                {
                    this._nRoleID = (value ? new long?(this.nRoleID) : default);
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

        private PlayerRoomState? _playerRoomState;
        [ProtoMember(2, IsRequired = false, Name = "playerRoomState", DataFormat = DataFormat.TwosComplement)]
        public PlayerRoomState playerRoomState
        {
            get
            {
                // The same None fallback as in GASReadyNoti applies when tag 2 is missing from the
                // decoded message.
                return this._playerRoomState == null ? PlayerRoomState.enmPlayerRoomState_None : this._playerRoomState.Value;
            }
            set
            {
                this._playerRoomState = new PlayerRoomState?(value);
            }
        }

        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool playerRoomStateSpecified
        {
            get
            {
                return this._playerRoomState != null;
            }
            set
            {
                bool flag = value == (this._playerRoomState == null);
                if (flag)
                {
                    this._playerRoomState = (value ? new PlayerRoomState?(this.playerRoomState) : default);
                }
            }
        }

        private bool ShouldSerializeplayerRoomState()
        {
            return this.playerRoomStateSpecified;
        }

        private void ResetplayerRoomState()
        {
            this.playerRoomStateSpecified = false;
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Carries two IDs. Each has its own presence tracking, so either may be sent without the
    /// other, and an unset one reads as 0.
    /// </summary>
    [ProtoContract(Name = "GASKickPlayerReq")]
    [Serializable]
    public class GASKickPlayerReq : IExtensible, IReq
    {
        private long? _nRoleID;
        [ProtoMember(1, IsRequired = false, Name = "nRoleID", DataFormat = DataFormat.TwosComplement)]
        public long nRoleID
        {
            get
            {
                return this._nRoleID == null ? 0L : this._nRoleID.Value;
            }
            set
            {
                this._nRoleID = new long?(value);
            }
        }

        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool nRoleIDSpecified
        {
            get
            {
                return this._nRoleID != null;
            }
            set
            {
                bool flag = value == (this._nRoleID == null);
                if (flag)
                {
                    this._nRoleID = (value ? new long?(this.nRoleID) : default);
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
        /// This second ID sits at tag 2 in the request; GASKickPlayerResp places a field of the
        /// same name at tag 3.
        /// </summary>
        private long? _nVictimID;
        [ProtoMember(2, IsRequired = false, Name = "nVictimID", DataFormat = DataFormat.TwosComplement)]
        public long nVictimID
        {
            get
            {
                return this._nVictimID == null ? 0L : this._nVictimID.Value;
            }
            set
            {
                this._nVictimID = new long?(value);
            }
        }

        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool nVictimIDSpecified
        {
            get
            {
                return this._nVictimID != null;
            }
            set
            {
                bool flag = value == (this._nVictimID == null);
                if (flag)
                {
                    // Enabling presence on an unset nVictimID stores 0, and the field is then
                    // serialized as 0.
                    this._nVictimID = (value ? new long?(this.nVictimID) : default);
                }
            }
        }

        private bool ShouldSerializenVictimID()
        {
            return this.nVictimIDSpecified;
        }

        private void ResetnVictimID()
        {
            this.nVictimIDSpecified = false;
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Holds the error code plus both IDs that GASKickPlayerReq carries, at tags 1, 2 and 3
    /// respectively.
    /// </summary>
    [ProtoContract(Name = "GASKickPlayerResp")]
    [Serializable]
    public class GASKickPlayerResp : IExtensible, IResp
    {
        private int? _nErrorCode;
        [ProtoMember(1, IsRequired = false, Name = "nErrorCode", DataFormat = DataFormat.ZigZag)]
        public int nErrorCode
        {
            get
            {
                return this._nErrorCode == null ? 0 : this._nErrorCode.Value;
            }
            set
            {
                this._nErrorCode = new int?(value);
            }
        }

        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool nErrorCodeSpecified
        {
            get
            {
                return this._nErrorCode != null;
            }
            set
            {
                bool flag = value == (this._nErrorCode == null);
                if (flag)
                {
                    this._nErrorCode = (value ? new int?(this.nErrorCode) : default);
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

        private long? _nRoleID;
        [ProtoMember(2, IsRequired = false, Name = "nRoleID", DataFormat = DataFormat.TwosComplement)]
        public long nRoleID
        {
            get
            {
                return this._nRoleID == null ? 0L : this._nRoleID.Value;
            }
            set
            {
                this._nRoleID = new long?(value);
            }
        }

        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool nRoleIDSpecified
        {
            get
            {
                return this._nRoleID != null;
            }
            set
            {
                bool flag = value == (this._nRoleID == null);
                if (flag)
                {
                    this._nRoleID = (value ? new long?(this.nRoleID) : default);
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

        private long? _nVictimID;
        /// <summary>
        /// Tag 3 here against tag 2 in GASKickPlayerReq, so the same value lands under different
        /// tags in the two messages, and neither type can decode the other's payload field for
        /// field.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name = "nVictimID", DataFormat = DataFormat.TwosComplement)]
        public long nVictimID
        {
            get
            {
                return this._nVictimID == null ? 0L : this._nVictimID.Value;
            }
            set
            {
                this._nVictimID = new long?(value);
            }
        }

        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool nVictimIDSpecified
        {
            get
            {
                return this._nVictimID != null;
            }
            set
            {
                bool flag = value == (this._nVictimID == null);
                if (flag)
                {
                    this._nVictimID = (value ? new long?(this.nVictimID) : default);
                }
            }
        }

        /// <summary>
        /// When nVictimID was never set, tag 3 is omitted and a reader's nVictimID getter returns
        /// 0.
        /// </summary>
        private bool ShouldSerializenVictimID()
        {
            return this.nVictimIDSpecified;
        }

        private void ResetnVictimID()
        {
            this.nVictimIDSpecified = false;
        }

        /// <summary>
        /// Each instance keeps its own extension store, so unknown tags decoded into one response
        /// are not shared with any other message object.
        /// </summary>
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}

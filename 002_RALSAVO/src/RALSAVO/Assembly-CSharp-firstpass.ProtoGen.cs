/*
 * Defines plain serializable message classes for protobuf-net, covering room join, room update,
 * room deletion and room exit traffic: request and response pairs plus broadcast notifications.
 * Every scalar field sits in a nullable backing field so a message can tell "never set" apart from
 * "set to the default". The public property hides that by returning a fixed default, while the
 * paired Specified property, ShouldSerialize method and Reset method expose and control presence.
 * Nested message fields are plain references where null means absent, and every class keeps an
 * extension object so undeclared field numbers survive a read-then-write round trip.
 */
namespace RALSAVO {
    
    
    /// <summary>
    /// Carries eight optional fields numbered 1 to 8; a field left unset is left off the wire, and
    /// reading it back gives the default shown in its getter.
    /// </summary>
    [global::System.Serializable()]
    [global::ProtoBuf.ProtoContract(Name="COSJoinRoomReq")]
    public class COSJoinRoomReq : global::ProtoBuf.IExtensible, global::ProtoBuf.IReq {
        
        /// <summary>
        /// A null backing field means the value was never assigned or was cleared, and in that
        /// state the field is not serialized.
        /// </summary>
        private long? _nRoleID;
        private RoomType? _roomType;
        private int? _nRoomIndex;
        private JoinMeans? _joinMeans;
        private GameMeans? _gameMeans;
        /// <summary>
        /// A string is already a reference type, so null alone marks absence and no nullable
        /// wrapper is needed.
        /// </summary>
        private string _szPassword;
        private GameMode? _gameMode;
        private GamePlay? _gamePlay;
        /// <summary>
        /// Created lazily through GetExtensionObject; it keeps field numbers this contract does not
        /// declare, so they can be written out again unchanged.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        
        public COSJoinRoomReq() {
        }
        
        /// <summary>
        /// Explicit interface implementation, so it is reachable only through an IExtensible
        /// reference; the protobuf-net Extensible helper allocates the store on demand only when
        /// createIfMissing is true.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
        
        /// <summary>
        /// TwosComplement is plain varint encoding: compact for non-negative ids, but any negative
        /// value costs ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired=false, Name="nRoleID", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public long nRoleID {
            get {
                // An unset id reads as 0, so an explicit 0 and an absent field look the same
                // unless nRoleIDSpecified is checked.
                return ((long)(this._nRoleID ?? ((long)(0))));
            }
            set {
                // Any assignment, 0 included, marks the field present and makes it serialize.
                this._nRoleID = value;
            }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public bool nRoleIDSpecified {
            get {
                return this._nRoleID != null;
            }
            set {
                // Acts only when the requested state differs from the current one. For example,
                // after nRoleID = 42, setting false stores null and nRoleID then reads 0; setting
                // true afterwards stores the getter's default 0, not 42. Repeating the current
                // state leaves the stored value untouched.
                if (value == (this._nRoleID == null)) {
                    this._nRoleID = value ? this.nRoleID : ((long?)(default(long?)));
                }
            }
        }
        /// <summary>
        /// Uses the ShouldSerialize naming pattern, so the serializer writes field 1 only while the
        /// value is present.
        /// </summary>
        private bool ShouldSerializenRoleID() {
            return this.nRoleIDSpecified;
        }
        /// <summary>
        /// Uses the Reset naming pattern; it clears through the Specified setter, which returns the
        /// field to the absent state.
        /// </summary>
        private void ResetnRoleID() {
            this.nRoleIDSpecified = false;
        }
        
        [global::ProtoBuf.ProtoMember(2, IsRequired=false, Name="roomType", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public RoomType roomType {
            get {
                // An unset field reads as enmRoomType_Common, but that default is only returned,
                // never stored, so roomTypeSpecified stays false until something assigns.
                return ((RoomType)(this._roomType ?? RoomType.enmRoomType_Common));
            }
            set {
                this._roomType = value;
            }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public bool roomTypeSpecified {
            get {
                return this._roomType != null;
            }
            set {
                if (value == (this._roomType == null)) {
                    // Switching presence on while unset stores enmRoomType_Common explicitly, so
                    // the default is then written to the wire.
                    this._roomType = value ? this.roomType : ((RoomType?)(default(RoomType?)));
                }
            }
        }
        private bool ShouldSerializeroomType() {
            return this.roomTypeSpecified;
        }
        private void ResetroomType() {
            this.roomTypeSpecified = false;
        }
        
        [global::ProtoBuf.ProtoMember(3, IsRequired=false, Name="nRoomIndex", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public int nRoomIndex {
            get {
                // An unset index reads as 0, the same as an explicit index 0; nRoomIndexSpecified
                // is the only way to tell them apart.
                return ((int)(this._nRoomIndex ?? ((int)(0))));
            }
            set {
                this._nRoomIndex = value;
            }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public bool nRoomIndexSpecified {
            get {
                return this._nRoomIndex != null;
            }
            set {
                if (value == (this._nRoomIndex == null)) {
                    // Same toggle rule as the other presence flags: true on an unset field stores
                    // 0, and false on a set field discards the stored index.
                    this._nRoomIndex = value ? this.nRoomIndex : ((int?)(default(int?)));
                }
            }
        }
        private bool ShouldSerializenRoomIndex() {
            return this.nRoomIndexSpecified;
        }
        private void ResetnRoomIndex() {
            this.nRoomIndexSpecified = false;
        }
        
        [global::ProtoBuf.ProtoMember(4, IsRequired=false, Name="joinMeans", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public JoinMeans joinMeans {
            get {
                // An unset join means reads as enmJoinMeans_Normal without being stored.
                return ((JoinMeans)(this._joinMeans ?? JoinMeans.enmJoinMeans_Normal));
            }
            set {
                this._joinMeans = value;
            }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public bool joinMeansSpecified {
            get {
                return this._joinMeans != null;
            }
            set {
                if (value == (this._joinMeans == null)) {
                    // Turning presence on while unset stores enmJoinMeans_Normal.
                    this._joinMeans = value ? this.joinMeans : ((JoinMeans?)(default(JoinMeans?)));
                }
            }
        }
        private bool ShouldSerializejoinMeans() {
            return this.joinMeansSpecified;
        }
        private void ResetjoinMeans() {
            this.joinMeansSpecified = false;
        }
        
        [global::ProtoBuf.ProtoMember(5, IsRequired=false, Name="gameMeans", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public GameMeans gameMeans {
            get {
                // An unset game means reads as enmGameMeans_Play without being stored.
                return ((GameMeans)(this._gameMeans ?? GameMeans.enmGameMeans_Play));
            }
            set {
                this._gameMeans = value;
            }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public bool gameMeansSpecified {
            get {
                return this._gameMeans != null;
            }
            set {
                if (value == (this._gameMeans == null)) {
                    // Turning presence on while unset stores enmGameMeans_Play, so it is then
                    // serialized explicitly.
                    this._gameMeans = value ? this.gameMeans : ((GameMeans?)(default(GameMeans?)));
                }
            }
        }
        private bool ShouldSerializegameMeans() {
            return this.gameMeansSpecified;
        }
        private void ResetgameMeans() {
            this.gameMeansSpecified = false;
        }
        
        /// <summary>
        /// Field 6 is written as a length-prefixed string.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired=false, Name="szPassword", DataFormat=global::ProtoBuf.DataFormat.Default)]
        public string szPassword {
            get {
                // An absent password reads as an empty string. Only szPasswordSpecified separates
                // the two cases: assigning "" marks the field present and writes an empty string,
                // while assigning null clears it.
                return this._szPassword ?? "";
            }
            set {
                this._szPassword = value;
            }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public bool szPasswordSpecified {
            get {
                return this._szPassword != null;
            }
            set {
                if (value == (this._szPassword == null)) {
                    // Turning presence on while unset stores the empty string that the getter
                    // returns; turning it off stores null.
                    this._szPassword = value ? this.szPassword : null;
                }
            }
        }
        private bool ShouldSerializeszPassword() {
            return this.szPasswordSpecified;
        }
        private void ResetszPassword() {
            this.szPasswordSpecified = false;
        }
        
        [global::ProtoBuf.ProtoMember(7, IsRequired=false, Name="gameMode", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public GameMode gameMode {
            get {
                // An unset mode reads as enmGameMode_Invalid, so a receiver sees that value
                // whenever the sender left field 7 out.
                return ((GameMode)(this._gameMode ?? GameMode.enmGameMode_Invalid));
            }
            set {
                this._gameMode = value;
            }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public bool gameModeSpecified {
            get {
                return this._gameMode != null;
            }
            set {
                if (value == (this._gameMode == null)) {
                    // Turning presence on while unset stores enmGameMode_Invalid explicitly.
                    this._gameMode = value ? this.gameMode : ((GameMode?)(default(GameMode?)));
                }
            }
        }
        private bool ShouldSerializegameMode() {
            return this.gameModeSpecified;
        }
        private void ResetgameMode() {
            this.gameModeSpecified = false;
        }
        
        [global::ProtoBuf.ProtoMember(8, IsRequired=false, Name="gamePlay", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public GamePlay gamePlay {
            get {
                // An unset play type reads as enmGamePlay_Invalid, matching the fallback used for
                // gameMode.
                return ((GamePlay)(this._gamePlay ?? GamePlay.enmGamePlay_Invalid));
            }
            set {
                this._gamePlay = value;
            }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public bool gamePlaySpecified {
            get {
                return this._gamePlay != null;
            }
            set {
                if (value == (this._gamePlay == null)) {
                    // Turning presence on while unset stores enmGamePlay_Invalid explicitly.
                    this._gamePlay = value ? this.gamePlay : ((GamePlay?)(default(GamePlay?)));
                }
            }
        }
        private bool ShouldSerializegamePlay() {
            return this.gamePlaySpecified;
        }
        private void ResetgamePlay() {
            this.gamePlaySpecified = false;
        }
    }
    
    /// <summary>
    /// Holds an error code and a role id as optional scalars, plus two nested detail messages that
    /// are simply null when absent.
    /// </summary>
    [global::System.Serializable()]
    [global::ProtoBuf.ProtoContract(Name="COSJoinRoomResp")]
    public class COSJoinRoomResp : global::ProtoBuf.IExtensible, global::ProtoBuf.IResp {
        
        private int? _nErrorCode;
        private long? _nRoleID;
        private RoleRoomDetailInfo _stRoleRoomDetailInfo;
        private RoomDetailInfo _stRoomDetailInfo;
        private global::ProtoBuf.IExtension extensionObject;
        
        public COSJoinRoomResp() {
        }
        
        /// <summary>
        /// Same lazy extension store as the request class; it keeps undeclared fields across a
        /// round trip.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
        
        /// <summary>
        /// ZigZag maps small negative numbers to small varints: -1 is written as 1 in one byte,
        /// where TwosComplement would need ten. Both sides must agree on this format for field 1.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired=false, Name="nErrorCode", DataFormat=global::ProtoBuf.DataFormat.ZigZag)]
        public int nErrorCode {
            get {
                // An absent error code reads as 0, which cannot be told apart from an explicit 0
                // unless nErrorCodeSpecified is checked.
                return ((int)(this._nErrorCode ?? ((int)(0))));
            }
            set {
                this._nErrorCode = value;
            }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public bool nErrorCodeSpecified {
            get {
                return this._nErrorCode != null;
            }
            set {
                if (value == (this._nErrorCode == null)) {
                    // Switching presence on while unset stores 0; switching it off discards the
                    // stored code.
                    this._nErrorCode = value ? this.nErrorCode : ((int?)(default(int?)));
                }
            }
        }
        private bool ShouldSerializenErrorCode() {
            return this.nErrorCodeSpecified;
        }
        private void ResetnErrorCode() {
            this.nErrorCodeSpecified = false;
        }
        
        [global::ProtoBuf.ProtoMember(2, IsRequired=false, Name="nRoleID", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public long nRoleID {
            get {
                // An unset role id reads as 0.
                return ((long)(this._nRoleID ?? ((long)(0))));
            }
            set {
                this._nRoleID = value;
            }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public bool nRoleIDSpecified {
            get {
                return this._nRoleID != null;
            }
            set {
                if (value == (this._nRoleID == null)) {
                    // Same toggle rule: true on an unset field stores 0, and false on a set field
                    // stores null.
                    this._nRoleID = value ? this.nRoleID : ((long?)(default(long?)));
                }
            }
        }
        private bool ShouldSerializenRoleID() {
            return this.nRoleIDSpecified;
        }
        private void ResetnRoleID() {
            this.nRoleIDSpecified = false;
        }
        
        /// <summary>
        /// Nested messages have no Specified pair: null means absent and is not written, and
        /// DefaultValue(null) records that default for component-model tools.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(3, IsRequired=false, Name="stRoleRoomDetailInfo", DataFormat=global::ProtoBuf.DataFormat.Default)]
        public RoleRoomDetailInfo stRoleRoomDetailInfo {
            get {
                // Returns the stored reference itself, so changes made through it change this
                // message.
                return this._stRoleRoomDetailInfo;
            }
            set {
                this._stRoleRoomDetailInfo = value;
            }
        }
        
        /// <summary>
        /// Field 4 follows the same rule: null is absent, and any non-null instance is written as a
        /// nested message.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(4, IsRequired=false, Name="stRoomDetailInfo", DataFormat=global::ProtoBuf.DataFormat.Default)]
        public RoomDetailInfo stRoomDetailInfo {
            get {
                return this._stRoomDetailInfo;
            }
            set {
                this._stRoomDetailInfo = value;
            }
        }
    }
    
    /// <summary>
    /// Carries a role id and join means as optional scalars, plus five optional nested messages
    /// whose absence is shown by null.
    /// </summary>
    [global::System.Serializable()]
    [global::ProtoBuf.ProtoContract(Name="COSJoinRoomNoti")]
    public class COSJoinRoomNoti : global::ProtoBuf.IExtensible, global::ProtoBuf.INoti {
        
        private long? _nRoleID;
        private RolePublicInfo _stRolePublicInfo;
        private RoleRoomDetailInfo _stRoleRoomDetailInfo;
        private AvatarInfo _stAvatarInfo;
        private JoinMeans? _joinMeans;
        private RoleGuildInfo _stRoleGuildInfo;
        private RoleLoverInfo _stRoleLoverInfo;
        private global::ProtoBuf.IExtension extensionObject;
        
        public COSJoinRoomNoti() {
        }
        
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            // Lazily created extension store for field numbers this contract does not declare.
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
        
        [global::ProtoBuf.ProtoMember(1, IsRequired=false, Name="nRoleID", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public long nRoleID {
            get {
                // An unset role id reads as 0.
                return ((long)(this._nRoleID ?? ((long)(0))));
            }
            set {
                this._nRoleID = value;
            }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public bool nRoleIDSpecified {
            get {
                return this._nRoleID != null;
            }
            set {
                if (value == (this._nRoleID == null)) {
                    // Turning presence on while unset stores 0; turning it off discards the stored
                    // id.
                    this._nRoleID = value ? this.nRoleID : ((long?)(default(long?)));
                }
            }
        }
        private bool ShouldSerializenRoleID() {
            return this.nRoleIDSpecified;
        }
        private void ResetnRoleID() {
            this.nRoleIDSpecified = false;
        }
        
        /// <summary>
        /// The nested fields here (numbers 2, 3, 4, 6 and 7) are each omitted when null.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(2, IsRequired=false, Name="stRolePublicInfo", DataFormat=global::ProtoBuf.DataFormat.Default)]
        public RolePublicInfo stRolePublicInfo {
            get {
                return this._stRolePublicInfo;
            }
            set {
                this._stRolePublicInfo = value;
            }
        }
        
        /// <summary>
        /// Field 3 has the same null-means-absent rule and is the same nested type used in the join
        /// response.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(3, IsRequired=false, Name="stRoleRoomDetailInfo", DataFormat=global::ProtoBuf.DataFormat.Default)]
        public RoleRoomDetailInfo stRoleRoomDetailInfo {
            get {
                return this._stRoleRoomDetailInfo;
            }
            set {
                this._stRoleRoomDetailInfo = value;
            }
        }
        
        /// <summary>
        /// Field 4 is omitted when null.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(4, IsRequired=false, Name="stAvatarInfo", DataFormat=global::ProtoBuf.DataFormat.Default)]
        public AvatarInfo stAvatarInfo {
            get {
                return this._stAvatarInfo;
            }
            set {
                this._stAvatarInfo = value;
            }
        }
        
        /// <summary>
        /// Here joinMeans is field 5, while in the request it is field 4; field numbers are set per
        /// message, so they must not be copied between classes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired=false, Name="joinMeans", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public JoinMeans joinMeans {
            get {
                // An unset value reads as enmJoinMeans_Normal without being stored.
                return ((JoinMeans)(this._joinMeans ?? JoinMeans.enmJoinMeans_Normal));
            }
            set {
                this._joinMeans = value;
            }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public bool joinMeansSpecified {
            get {
                return this._joinMeans != null;
            }
            set {
                if (value == (this._joinMeans == null)) {
                    // Turning presence on while unset stores enmJoinMeans_Normal.
                    this._joinMeans = value ? this.joinMeans : ((JoinMeans?)(default(JoinMeans?)));
                }
            }
        }
        private bool ShouldSerializejoinMeans() {
            return this.joinMeansSpecified;
        }
        private void ResetjoinMeans() {
            this.joinMeansSpecified = false;
        }
        
        /// <summary>
        /// Field 6 is omitted when null.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(6, IsRequired=false, Name="stRoleGuildInfo", DataFormat=global::ProtoBuf.DataFormat.Default)]
        public RoleGuildInfo stRoleGuildInfo {
            get {
                return this._stRoleGuildInfo;
            }
            set {
                this._stRoleGuildInfo = value;
            }
        }
        
        /// <summary>
        /// Field 7 is omitted when null.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(7, IsRequired=false, Name="stRoleLoverInfo", DataFormat=global::ProtoBuf.DataFormat.Default)]
        public RoleLoverInfo stRoleLoverInfo {
            get {
                return this._stRoleLoverInfo;
            }
            set {
                this._stRoleLoverInfo = value;
            }
        }
    }
    
    /// <summary>
    /// Holds an optional channel id and a repeated list of room summaries.
    /// </summary>
    [global::System.Serializable()]
    [global::ProtoBuf.ProtoContract(Name="COSRoomGeneralUpdateNoti")]
    public class COSRoomGeneralUpdateNoti : global::ProtoBuf.IExtensible, global::ProtoBuf.INoti {
        
        /// <summary>
        /// Created once and readonly, so callers and the deserializer always work on this same
        /// instance and add to it rather than replacing it.
        /// </summary>
        private readonly global::System.Collections.Generic.List<RoomGeneralInfo> _arrRoomGeneralInfo = new global::System.Collections.Generic.List<RoomGeneralInfo>();
        
        private int? _nChannelID;
        private global::ProtoBuf.IExtension extensionObject;
        
        public COSRoomGeneralUpdateNoti() {
        }
        
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
        
        [global::ProtoBuf.ProtoMember(1, IsRequired=false, Name="nChannelID", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public int nChannelID {
            get {
                // An unset channel reads as 0, the same as an explicit channel 0.
                return ((int)(this._nChannelID ?? ((int)(0))));
            }
            set {
                this._nChannelID = value;
            }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public bool nChannelIDSpecified {
            get {
                return this._nChannelID != null;
            }
            set {
                if (value == (this._nChannelID == null)) {
                    // Turning presence on while unset stores 0; turning it off discards the stored
                    // channel.
                    this._nChannelID = value ? this.nChannelID : ((int?)(default(int?)));
                }
            }
        }
        private bool ShouldSerializenChannelID() {
            return this.nChannelIDSpecified;
        }
        private void ResetnChannelID() {
            this.nChannelIDSpecified = false;
        }
        
        /// <summary>
        /// A repeated field with no presence flag: an empty list writes nothing, and each element
        /// is written as its own field 2 entry. Merging data into an instance that already holds
        /// entries appends to them rather than replacing them.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name="arrRoomGeneralInfo", DataFormat=global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<RoomGeneralInfo> arrRoomGeneralInfo {
            get {
                // Getter only; callers change the contents through the list's own methods, such as
                // Add or Clear.
                return this._arrRoomGeneralInfo;
            }
        }
    }
    
    /// <summary>
    /// Holds an optional room index and deletion reason, plus an optional nested room summary.
    /// </summary>
    [global::System.Serializable()]
    [global::ProtoBuf.ProtoContract(Name="COSDeleteRoomNoti")]
    public class COSDeleteRoomNoti : global::ProtoBuf.IExtensible, global::ProtoBuf.INoti {
        
        private int? _nRoomIndex;
        private RoomDeleteReason? _deletedReason;
        private RoomGeneralInfo _stRoomGeneralInfo;
        private global::ProtoBuf.IExtension extensionObject;
        
        public COSDeleteRoomNoti() {
        }
        
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            // Lazily created extension store, as in the other messages.
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
        
        [global::ProtoBuf.ProtoMember(1, IsRequired=false, Name="nRoomIndex", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public int nRoomIndex {
            get {
                // An unset index reads as 0.
                return ((int)(this._nRoomIndex ?? ((int)(0))));
            }
            set {
                this._nRoomIndex = value;
            }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public bool nRoomIndexSpecified {
            get {
                return this._nRoomIndex != null;
            }
            set {
                if (value == (this._nRoomIndex == null)) {
                    // Turning presence on while unset stores 0; turning it off discards the stored
                    // index.
                    this._nRoomIndex = value ? this.nRoomIndex : ((int?)(default(int?)));
                }
            }
        }
        private bool ShouldSerializenRoomIndex() {
            return this.nRoomIndexSpecified;
        }
        private void ResetnRoomIndex() {
            this.nRoomIndexSpecified = false;
        }
        
        [global::ProtoBuf.ProtoMember(2, IsRequired=false, Name="deletedReason", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public RoomDeleteReason deletedReason {
            get {
                // An unset reason reads as enmDeletedReason_Normal without being stored.
                return ((RoomDeleteReason)(this._deletedReason ?? RoomDeleteReason.enmDeletedReason_Normal));
            }
            set {
                this._deletedReason = value;
            }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public bool deletedReasonSpecified {
            get {
                return this._deletedReason != null;
            }
            set {
                if (value == (this._deletedReason == null)) {
                    // Turning presence on while unset stores enmDeletedReason_Normal explicitly.
                    this._deletedReason = value ? this.deletedReason : ((RoomDeleteReason?)(default(RoomDeleteReason?)));
                }
            }
        }
        private bool ShouldSerializedeletedReason() {
            return this.deletedReasonSpecified;
        }
        private void ResetdeletedReason() {
            this.deletedReasonSpecified = false;
        }
        
        /// <summary>
        /// Field 3 is omitted when null; it is the same summary type that arrRoomGeneralInfo holds.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(3, IsRequired=false, Name="stRoomGeneralInfo", DataFormat=global::ProtoBuf.DataFormat.Default)]
        public RoomGeneralInfo stRoomGeneralInfo {
            get {
                return this._stRoomGeneralInfo;
            }
            set {
                this._stRoomGeneralInfo = value;
            }
        }
    }
    
    /// <summary>
    /// Holds a single optional role id as field 1.
    /// </summary>
    [global::System.Serializable()]
    [global::ProtoBuf.ProtoContract(Name="COSExitRoomReq")]
    public class COSExitRoomReq : global::ProtoBuf.IExtensible, global::ProtoBuf.IReq {
        
        private long? _nRoleID;
        private global::ProtoBuf.IExtension extensionObject;
        
        public COSExitRoomReq() {
        }
        
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
        
        [global::ProtoBuf.ProtoMember(1, IsRequired=false, Name="nRoleID", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public long nRoleID {
            get {
                // An unset role id reads as 0, so a request built without assigning it still
                // returns 0 but sends no field.
                return ((long)(this._nRoleID ?? ((long)(0))));
            }
            set {
                this._nRoleID = value;
            }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public bool nRoleIDSpecified {
            get {
                return this._nRoleID != null;
            }
            set {
                if (value == (this._nRoleID == null)) {
                    // Turning presence on while unset stores 0, so the field is then sent
                    // explicitly as 0.
                    this._nRoleID = value ? this.nRoleID : ((long?)(default(long?)));
                }
            }
        }
        private bool ShouldSerializenRoleID() {
            return this.nRoleIDSpecified;
        }
        private void ResetnRoleID() {
            this.nRoleIDSpecified = false;
        }
    }
    
    /// <summary>
    /// Holds an optional error code and role id, both with presence tracking.
    /// </summary>
    [global::System.Serializable()]
    [global::ProtoBuf.ProtoContract(Name="COSExitRoomResp")]
    public class COSExitRoomResp : global::ProtoBuf.IExtensible, global::ProtoBuf.IResp {
        
        private int? _nErrorCode;
        private long? _nRoleID;
        private global::ProtoBuf.IExtension extensionObject;
        
        public COSExitRoomResp() {
        }
        
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
        
        /// <summary>
        /// Uses ZigZag like the join response, so negative codes stay short on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired=false, Name="nErrorCode", DataFormat=global::ProtoBuf.DataFormat.ZigZag)]
        public int nErrorCode {
            get {
                // An absent code reads as 0.
                return ((int)(this._nErrorCode ?? ((int)(0))));
            }
            set {
                this._nErrorCode = value;
            }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public bool nErrorCodeSpecified {
            get {
                return this._nErrorCode != null;
            }
            set {
                if (value == (this._nErrorCode == null)) {
                    // Switching presence on while unset stores 0; switching it off discards the
                    // stored code.
                    this._nErrorCode = value ? this.nErrorCode : ((int?)(default(int?)));
                }
            }
        }
        private bool ShouldSerializenErrorCode() {
            return this.nErrorCodeSpecified;
        }
        private void ResetnErrorCode() {
            this.nErrorCodeSpecified = false;
        }
        
        [global::ProtoBuf.ProtoMember(2, IsRequired=false, Name="nRoleID", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public long nRoleID {
            get {
                // An unset role id reads as 0.
                return ((long)(this._nRoleID ?? ((long)(0))));
            }
            set {
                this._nRoleID = value;
            }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public bool nRoleIDSpecified {
            get {
                return this._nRoleID != null;
            }
            set {
                if (value == (this._nRoleID == null)) {
                    // Same toggle rule: the stored value changes only when the requested presence
                    // differs from the current one.
                    this._nRoleID = value ? this.nRoleID : ((long?)(default(long?)));
                }
            }
        }
        /// <summary>
        /// Field 2 is written only while the role id is present.
        /// </summary>
        private bool ShouldSerializenRoleID() {
            return this.nRoleIDSpecified;
        }
        private void ResetnRoleID() {
            this.nRoleIDSpecified = false;
        }
    }
}

/*
 * Defines the response and notification for a change of game means for a role, as protobuf-net
 * contracts whose scalar fields sit in nullable backing fields so each is written only when set.
 * The response carries an error code, the role id, the game means and a destination role. The
 * notification drops the error code, adds a room index and an optional nested detail object, and
 * keeps gameMeans and nDestRole at the same numbers 3 and 4. Getters fall back to defaults when
 * unset, so presence comes only from the Specified flags.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace RALSAVO
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GASUpdateGameMeansResp")]
    public class GASUpdateGameMeansResp : global::ProtoBuf.IExtensible, global::ProtoBuf.IResp
    {
        public GASUpdateGameMeansResp() {}
        private int? _nErrorCode;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nErrorCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int nErrorCode
        {
            // An error code of 0 that was sent and one that was omitted both read as 0; only
            // nErrorCodeSpecified tells them apart.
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

        private long? _nRoleID;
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
        /// Enum stored as nullable; TwosComplement writes its underlying integer as a varint, so
        /// renumbering GameMeans members changes what peers read.
        /// </summary>
        private GameMeans? _gameMeans;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"gameMeans", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public GameMeans gameMeans
        {
            // When unset, the getter reports enmGameMeans_Play, so an omitted field and an
            // explicit Play look the same; use gameMeansSpecified to tell them apart.
            get { return _gameMeans ?? GameMeans.enmGameMeans_Play; }
            set { _gameMeans = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool gameMeansSpecified
        {
            get { return _gameMeans != null; }
            // Setting true on an unset field stores enmGameMeans_Play, the getter's fallback, so
            // Play is then written; setting false clears it again.
            set { if (value == (_gameMeans == null)) _gameMeans = value ? this.gameMeans : (GameMeans?)null; }
        }
        private bool ShouldSerializegameMeans() { return gameMeansSpecified; }
        private void ResetgameMeans() { gameMeansSpecified = false; }

        /// <summary>
        /// Unset reads as 0; nDestRoleSpecified tells whether a destination role was sent.
        /// </summary>
        private long? _nDestRole;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"nDestRole", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long nDestRole
        {
            get { return _nDestRole ?? default(long); }
            set { _nDestRole = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nDestRoleSpecified
        {
            get { return _nDestRole != null; }
            set { if (value == (_nDestRole == null)) _nDestRole = value ? this.nDestRole : (long?)null; }
        }
        private bool ShouldSerializenDestRole() { return nDestRoleSpecified; }
        private void ResetnDestRole() { nDestRoleSpecified = false; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    /// <summary>
    /// Notification form with no error code: nRoleID sits at 1 and nRoomIndex at 2, so gameMeans
    /// and nDestRole keep numbers 3 and 4 as in the response, and field 5 adds the nested detail.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GASUpdateGameMeansNoti")]
    public class GASUpdateGameMeansNoti : global::ProtoBuf.IExtensible, global::ProtoBuf.INoti
    {
        public GASUpdateGameMeansNoti() {}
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
        /// Room index reads as 0 when absent, so 0 is a real index only if nRoomIndexSpecified is
        /// true.
        /// </summary>
        private int? _nRoomIndex;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nRoomIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nRoomIndex
        {
            get { return _nRoomIndex ?? default(int); }
            set { _nRoomIndex = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nRoomIndexSpecified
        {
            get { return _nRoomIndex != null; }
            set { if (value == (_nRoomIndex == null)) _nRoomIndex = value ? this.nRoomIndex : (int?)null; }
        }
        private bool ShouldSerializenRoomIndex() { return nRoomIndexSpecified; }
        private void ResetnRoomIndex() { nRoomIndexSpecified = false; }

        private GameMeans? _gameMeans;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"gameMeans", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public GameMeans gameMeans
        {
            get { return _gameMeans ?? GameMeans.enmGameMeans_Play; }
            set { _gameMeans = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool gameMeansSpecified
        {
            get { return _gameMeans != null; }
            set { if (value == (_gameMeans == null)) _gameMeans = value ? this.gameMeans : (GameMeans?)null; }
        }
        private bool ShouldSerializegameMeans() { return gameMeansSpecified; }
        private void ResetgameMeans() { gameMeansSpecified = false; }

        private long? _nDestRole;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"nDestRole", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long nDestRole
        {
            get { return _nDestRole ?? default(long); }
            set { _nDestRole = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nDestRoleSpecified
        {
            get { return _nDestRole != null; }
            set { if (value == (_nDestRole == null)) _nDestRole = value ? this.nDestRole : (long?)null; }
        }
        private bool ShouldSerializenDestRole() { return nDestRoleSpecified; }
        private void ResetnDestRole() { nDestRoleSpecified = false; }

        /// <summary>
        /// Reference field with no Specified flag: null itself marks it absent. protobuf-net skips
        /// writing a null member, which matches DefaultValue(null).
        /// </summary>
        private RoleRoomDetailInfo _stRoleRoomDetailInfo = null;
        /// <summary>
        /// DataFormat.Default lets protobuf-net choose the encoding for the RoleRoomDetailInfo
        /// type. When field 5 is not on the wire, the property stays null after reading.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"stRoleRoomDetailInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public RoleRoomDetailInfo stRoleRoomDetailInfo
        {
            get { return _stRoleRoomDetailInfo; }
            set { _stRoleRoomDetailInfo = value; }
        }

        /// <summary>
        /// Wire fields this type does not declare are kept here and written back out, so they
        /// survive a read-then-write pass.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006

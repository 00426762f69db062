/*
 * Describes a protobuf-net notification message that tells a role about a help request. It carries
 * the inviter's public info as a nested message, plus an id, a room type, play settings and a
 * music id. Scalar and enum fields are optional through nullable backing fields: getters return a
 * fallback when unset, and Specified flags with ShouldSerialize methods keep unset fields off the
 * wire. The nested info has no flag: null simply means absent. Unknown wire fields are kept in an
 * extension object.
 */
using ProtoBuf;
using System.ComponentModel;
using System;
using System.Xml.Serialization;

namespace RALSAVO
{
      /// <summary>
      /// The ProtoMember numbers 1 to 8 are the wire identity of each field. Adding a field needs a
      /// new number and must not reuse an existing one.
      /// </summary>
      [Serializable,ProtoContract(Name=@"COSHelpAskNoti")]
    public class COSHelpAskNoti : IExtensible, ProtoBuf.INoti
    {
        public COSHelpAskNoti() {}
        
        private SourceChannel? _source;
        [ProtoMember(1, IsRequired = false, Name=@"source", DataFormat = DataFormat.TwosComplement)]
        public SourceChannel source
        {
            // An unset source reads as None in this message.
            get { return _source ?? SourceChannel.enmSourceChannel_None; }
            set { _source = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool sourceSpecified
        {
            get { return _source != null; }
            set { if (value == (_source == null)) _source = value ? this.source : (SourceChannel?)null; }
        }
        private bool ShouldSerializesource() { return sourceSpecified; }
        private void Resetsource() { sourceSpecified = false; }
        
        private long? _nRoleID;
        [ProtoMember(2, IsRequired = false, Name=@"nRoleID", DataFormat = DataFormat.TwosComplement)]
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
        /// This is a reference-typed nested message, so null itself marks it absent, and no
        /// Specified flag or fallback is needed.
        /// </summary>
        private RolePublicInfo _stInvitorInfo;
        /// <summary>
        /// The DefaultValue(null) marks null as the default, and DataFormat.Default writes a
        /// present value as a length-delimited nested message.
        /// </summary>
        [DefaultValue(null)]
        [ProtoMember(3, IsRequired = false, Name=@"stInvitorInfo", DataFormat = DataFormat.Default)]
        public RolePublicInfo stInvitorInfo
        {
          // Unlike the scalar getters, this returns null when the field is absent, so callers must
          // check for null before reading the inviter's info.
          get { return _stInvitorInfo; }
          set { _stInvitorInfo = value; }
        }
        
        private int? _nID;
        [ProtoMember(4, IsRequired = false, Name=@"nID", DataFormat = DataFormat.TwosComplement)]
        public int nID
        {
            get { return _nID ?? default(int); }
            set { _nID = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nIDSpecified
        {
            get { return _nID != null; }
            // Worked example: while nID is unset, setting the flag to true stores 0 and sends it.
            // Setting the flag to false clears the field and omits it. Repeating the current state
            // does nothing.
            set { if (value == (_nID == null)) _nID = value ? this.nID : (int?)null; }
        }
        private bool ShouldSerializenID() { return nIDSpecified; }
        private void ResetnID() { nIDSpecified = false; }
        
        private RoomType? _roomType;
        [ProtoMember(5, IsRequired = false, Name=@"roomType", DataFormat = DataFormat.TwosComplement)]
        public RoomType roomType
        {
            // An unset roomType reads as Common. Use roomTypeSpecified to tell whether the sender
            // actually chose Common.
            get { return _roomType ?? RoomType.enmRoomType_Common; }
            set { _roomType = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool roomTypeSpecified
        {
            get { return _roomType != null; }
            set { if (value == (_roomType == null)) _roomType = value ? this.roomType : (RoomType?)null; }
        }
        private bool ShouldSerializeroomType() { return roomTypeSpecified; }
        private void ResetroomType() { roomTypeSpecified = false; }
        
        private GamePlay? _gamePlay;
        [ProtoMember(6, IsRequired = false, Name=@"gamePlay", DataFormat = DataFormat.TwosComplement)]
        public GamePlay gamePlay
        {
            // The gamePlay and gameMode fallbacks, TOUCH and Normal, match the ones in
            // COSFixupMatchReq.
            get { return _gamePlay ?? GamePlay.enmGamePlay_TOUCH; }
            set { _gamePlay = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool gamePlaySpecified
        {
            get { return _gamePlay != null; }
            set { if (value == (_gamePlay == null)) _gamePlay = value ? this.gamePlay : (GamePlay?)null; }
        }
        private bool ShouldSerializegamePlay() { return gamePlaySpecified; }
        private void ResetgamePlay() { gamePlaySpecified = false; }
        
        private GameMode? _gameMode;
        [ProtoMember(7, IsRequired = false, Name=@"gameMode", DataFormat = DataFormat.TwosComplement)]
        public GameMode gameMode
        {
            get { return _gameMode ?? GameMode.enmGameMode_Normal; }
            set { _gameMode = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool gameModeSpecified
        {
            get { return _gameMode != null; }
            set { if (value == (_gameMode == null)) _gameMode = value ? this.gameMode : (GameMode?)null; }
        }
        private bool ShouldSerializegameMode() { return gameModeSpecified; }
        private void ResetgameMode() { gameModeSpecified = false; }
        
        private int? _nMusicID;
        [ProtoMember(8, IsRequired = false, Name=@"nMusicID", DataFormat = DataFormat.TwosComplement)]
        public int nMusicID
        {
            // An unset music id reads as 0.
            get { return _nMusicID ?? default(int); }
            set { _nMusicID = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nMusicIDSpecified
        {
            get { return _nMusicID != null; }
            set { if (value == (_nMusicID == null)) _nMusicID = value ? this.nMusicID : (int?)null; }
        }
        private bool ShouldSerializenMusicID() { return nMusicIDSpecified; }
        private void ResetnMusicID() { nMusicIDSpecified = false; }
        
        /// <summary>
        /// Fields received with numbers other than 1 to 8 are kept here and written out again on
        /// re-serialization.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

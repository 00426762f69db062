/*
 * Describes one protobuf-net request message that is built, filled with a source channel, role
 * ids, target and NPC id lists, a numeric id, play settings and option values, and then
 * serialized. Each optional scalar keeps its state in a nullable backing field. The public getter
 * turns absence into a fallback value. The paired Specified property and ShouldSerialize method
 * expose whether a value was really set, so only set fields are written. Repeated fields are fixed
 * lists that callers fill in place. Fields the class does not know are kept in a lazily created
 * extension object so that they survive a round trip.
 */
using ProtoBuf;
using System.ComponentModel;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace RALSAVO
{
      /// <summary>
      /// The contract name and the ProtoMember numbers below are what travel on the wire. Renaming
      /// a property does not affect peers, but changing a number does.
      /// </summary>
      [Serializable,ProtoContract(Name=@"COSFixupMatchReq")]
    public class COSFixupMatchReq : IExtensible, ProtoBuf.IReq
    {
        /// <summary>
        /// protobuf-net creates the instance through this parameterless constructor before it fills
        /// any fields.
        /// </summary>
        public COSFixupMatchReq() {}
        
        /// <summary>
        /// Null means the field was never set or was not present on the wire. That is different
        /// from an explicit CreateRoom, even though the getter returns the same value in both
        /// cases.
        /// </summary>
        private SourceChannel? _source;
        [ProtoMember(1, IsRequired = false, Name=@"source", DataFormat = DataFormat.TwosComplement)]
        public SourceChannel source
        {
            get { return _source ?? SourceChannel.enmSourceChannel_CreateRoom; }
            set { _source = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool sourceSpecified
        {
            get { return _source != null; }
            // This changes state only when the requested flag differs from the current one.
            // Setting it to true while the field is unset stores the getter's fallback, so
            // CreateRoom then counts as set and is sent. Setting it to false clears the field. Any
            // other call is a no-op, so an existing value is never overwritten.
            set { if (value == (_source == null)) _source = value ? this.source : (SourceChannel?)null; }
        }
        /// <summary>
        /// protobuf-net looks for the ShouldSerialize and Reset naming pattern. An unset field is
        /// therefore skipped when writing, and resetting it makes it unset again.
        /// </summary>
        private bool ShouldSerializesource() { return sourceSpecified; }
        private void Resetsource() { sourceSpecified = false; }
        
        private long? _nRoleID;
        [ProtoMember(2, IsRequired = false, Name=@"nRoleID", DataFormat = DataFormat.TwosComplement)]
        public long nRoleID
        {
            // An unset id reads as 0, so a 0 here cannot tell an absent role from a sent one; use
            // nRoleIDSpecified to tell them apart.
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
        /// The list is readonly and never null. Deserialization adds elements to it, so callers use
        /// Add rather than assigning a new list, and an empty list puts nothing on the wire.
        /// </summary>
        private readonly List<long> _arrTarget = new List<long>();
        [ProtoMember(3, Name=@"arrTarget", DataFormat = DataFormat.TwosComplement)]
        public List<long> arrTarget { get { return _arrTarget; } }
        
        private readonly List<int> _arrNPCID = new List<int>();
        [ProtoMember(4, Name=@"arrNPCID", DataFormat = DataFormat.TwosComplement)]
        public List<int> arrNPCID { get { return _arrNPCID; } }
        
        private int? _nID;
        [ProtoMember(5, IsRequired = false, Name=@"nID", DataFormat = DataFormat.TwosComplement)]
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
            // Worked example: starting unset, setting nIDSpecified to true makes _nID 0, and a 0
            // is then serialized. Setting it back to false makes _nID null again, and the field is
            // omitted.
            set { if (value == (_nID == null)) _nID = value ? this.nID : (int?)null; }
        }
        private bool ShouldSerializenID() { return nIDSpecified; }
        private void ResetnID() { nIDSpecified = false; }
        
        private GamePlay? _gamePlay;
        [ProtoMember(6, IsRequired = false, Name=@"gamePlay", DataFormat = DataFormat.TwosComplement)]
        public GamePlay gamePlay
        {
            // An unset gamePlay reads as TOUCH but is not serialized unless gamePlaySpecified is
            // true.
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
            // An unset gameMode reads as Normal, and like the other optional fields it is written
            // only once a value has been assigned.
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
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"nMusicID", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int nMusicID
        {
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
        
        private int? _nMusicStar;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"nMusicStar", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int nMusicStar
        {
            // An unset star value reads as 0, just as an unset nMusicID does, and both have their
            // own Specified flag to tell 0 from absent.
            get { return _nMusicStar ?? default(int); }
            set { _nMusicStar = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nMusicStarSpecified
        {
            get { return _nMusicStar != null; }
            set { if (value == (_nMusicStar == null)) _nMusicStar = value ? this.nMusicStar : (int?)null; }
        }
        private bool ShouldSerializenMusicStar() { return nMusicStarSpecified; }
        private void ResetnMusicStar() { nMusicStarSpecified = false; }
        
        private readonly List<int> _arrOption = new List<int>();
        /// <summary>
        /// The option values use the same in-place list rule as arrTarget and arrNPCID, and
        /// elements keep their insertion order on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, Name=@"arrOption", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public List<int> arrOption { get { return _arrOption; } }
        
        /// <summary>
        /// This holds fields read from the wire that match none of the numbers above, so that they
        /// can be written back out unchanged.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// This is an explicit interface implementation, reachable only through IExtensible. The
        /// storage is created only when createIfMissing is true; otherwise null can come back when
        /// nothing is stored.
        /// </summary>
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

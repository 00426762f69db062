/*
 * Four protobuf-net message contracts, all built on one pattern for optional scalar fields. Each
 * field has a nullable backing field and a public property that returns the type's default when
 * the field is absent. A Specified flag reports and toggles presence, and protobuf-net finds the
 * ShouldSerialize and Reset methods by naming convention to decide whether to write or clear the
 * field. Presence is tracked by null rather than by value, so a field set explicitly to 0 or "" is
 * still written, while one never touched is left off the wire. Each class also keeps an extension
 * object that protobuf-net uses to hold fields the class does not declare.
 */
using System.Collections.Generic;
namespace RALSAVO
{
    /// <summary>
    /// Pairs winner and loser data: tags 1 to 3 hold the winner and tags 4 to 6 hold the loser.
    /// Every field is optional, so the Specified properties are the only way to tell a missing
    /// score from a score of zero.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FeteReportInfo")]
    public class FeteReportInfo : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Leaves every backing field null, so a fresh instance has no fields present and
        /// serializes to no bytes until a property is assigned.
        /// </summary>
        public FeteReportInfo() {}
        
        /// <summary>
        /// Null means absent. The property below never exposes the null and returns 0 in its place.
        /// </summary>
        private long? _winerID;
        /// <summary>
        /// TwosComplement on a long writes a plain varint, so a negative ID takes ten bytes on the
        /// wire while small positive ones take one or two.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"winerID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long winerID
        {
            get { return _winerID ?? default(long); }
            // Any assignment, including 0, makes the field present and therefore written.
            set { _winerID = value; }
        }
        /// <summary>
        /// XmlIgnore keeps the flag itself out of XML output and Browsable(false) hides it from
        /// designers. It exists only to read or force presence.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool winerIDSpecified
        {
            get { return _winerID != null; }
            set 
			{ 
				// Acts only when the requested state differs from the current one. With _winerID
				// null, setting true stores this.winerID, which reads 0, so the field becomes
				// present with value 0. With _winerID at 42, setting false stores null and the
				// getter falls back to 0. Setting true again leaves 42 untouched.
				if(value == (_winerID == null))
				_winerID = value ? this.winerID : (long?)null;
            }
        }
        /// <summary>
        /// protobuf-net locates ShouldSerialize and Reset by the property name, so renaming winerID
        /// means renaming both of these as well.
        /// </summary>
        private bool ShouldSerializewinerID() => winerIDSpecified;
        private void ResetwinerID() => winerIDSpecified = false;

        /// <summary>
        /// Null means absent. The getter substitutes "", so use winerNameSpecified to tell a
        /// missing name from an empty one.
        /// </summary>
        private string _winerName;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"winerName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string winerName
        {
            get { return _winerName ?? ""; }
            // Assigning null clears presence here, which the value-typed properties cannot do
            // through their setters.
            set { _winerName = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool winerNameSpecified
        {
            get { return _winerName != null; }
            set 
			{ 
				// Same toggle rule as winerIDSpecified. Turning it on for an absent name stores
				// "", which is then written as a zero-length string.
				if(value == (_winerName == null))
				_winerName = value ? this.winerName : (string)null;
            }
        }
        private bool ShouldSerializewinerName() => winerNameSpecified;
        private void ResetwinerName() => winerNameSpecified = false;

        /// <summary>
        /// An unsigned varint. Scores up to 127 fit in one byte, and each further 7 bits of value
        /// adds a byte.
        /// </summary>
        private uint? _winerGameScore;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"winerGameScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint winerGameScore
        {
            get { return _winerGameScore ?? default(uint); }
            set { _winerGameScore = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool winerGameScoreSpecified
        {
            get { return _winerGameScore != null; }
            set 
			{ 
				if(value == (_winerGameScore == null))
				_winerGameScore = value ? this.winerGameScore : (uint?)null;
            }
        }
        private bool ShouldSerializewinerGameScore() => winerGameScoreSpecified;
        private void ResetwinerGameScore() => winerGameScoreSpecified = false;

        /// <summary>
        /// The loser fields mirror the winner fields in type, presence handling and encoding, at
        /// tags 4 to 6.
        /// </summary>
        private long? _loserID;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"loserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long loserID
        {
            get { return _loserID ?? default(long); }
            set { _loserID = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool loserIDSpecified
        {
            get { return _loserID != null; }
            set 
			{ 
				if(value == (_loserID == null))
				_loserID = value ? this.loserID : (long?)null;
            }
        }
        private bool ShouldSerializeloserID() => loserIDSpecified;
        private void ResetloserID() => loserIDSpecified = false;

        private string _loserName;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"loserName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string loserName
        {
            get { return _loserName ?? ""; }
            set { _loserName = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool loserNameSpecified
        {
            get { return _loserName != null; }
            set 
			{ 
				if(value == (_loserName == null))
				_loserName = value ? this.loserName : (string)null;
            }
        }
        private bool ShouldSerializeloserName() => loserNameSpecified;
        private void ResetloserName() => loserNameSpecified = false;

        private uint? _loserGameScore;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"loserGameScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint loserGameScore
        {
            get { return _loserGameScore ?? default(uint); }
            set { _loserGameScore = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool loserGameScoreSpecified
        {
            get { return _loserGameScore != null; }
            set 
			{ 
				if(value == (_loserGameScore == null))
				_loserGameScore = value ? this.loserGameScore : (uint?)null;
            }
        }
        private bool ShouldSerializeloserGameScore() => loserGameScoreSpecified;
        private void ResetloserGameScore() => loserGameScoreSpecified = false;

        /// <summary>
        /// protobuf-net creates this lazily, only when asked with createIfMissing true. It stores
        /// fields read from the wire that match no declared tag, so they are written back when the
        /// object is serialized again.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Implemented explicitly, so it is reachable only through IExtensible and not through the
        /// class's own public members.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// Eight optional history values: int fields at tags 1 to 5 and long fields at tags 6 to 8.
    /// Each uses the same nullable presence pattern.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FeteHistoryInfo")]
    public class FeteHistoryInfo : global::ProtoBuf.IExtensible
    {
        public FeteHistoryInfo() {}
        
        /// <summary>
        /// Nothing in this class ties the counts together. For example, it does not check that
        /// winCount plus lostCount equals gameCount.
        /// </summary>
        private int? _lostCount;
        /// <summary>
        /// An int32 written with TwosComplement is sign-extended to 64 bits, so any negative count
        /// would cost ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"lostCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int lostCount
        {
            get { return _lostCount ?? default(int); }
            set { _lostCount = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool lostCountSpecified
        {
            get { return _lostCount != null; }
            set 
			{ 
				// Turning presence on for an absent count stores 0 explicitly, so the count is
				// then written even though it reads the same as before.
				if(value == (_lostCount == null))
				_lostCount = value ? this.lostCount : (int?)null;
            }
        }
        private bool ShouldSerializelostCount() => lostCountSpecified;
        private void ResetlostCount() => lostCountSpecified = false;

        private int? _winCount;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"winCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int winCount
        {
            get { return _winCount ?? default(int); }
            set { _winCount = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool winCountSpecified
        {
            get { return _winCount != null; }
            set 
			{ 
				if(value == (_winCount == null))
				_winCount = value ? this.winCount : (int?)null;
            }
        }
        private bool ShouldSerializewinCount() => winCountSpecified;
        private void ResetwinCount() => winCountSpecified = false;

        private int? _gameCount;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"gameCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int gameCount
        {
            get { return _gameCount ?? default(int); }
            set { _gameCount = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool gameCountSpecified
        {
            get { return _gameCount != null; }
            set 
			{ 
				if(value == (_gameCount == null))
				_gameCount = value ? this.gameCount : (int?)null;
            }
        }
        private bool ShouldSerializegameCount() => gameCountSpecified;
        private void ResetgameCount() => gameCountSpecified = false;

        /// <summary>
        /// An absent rank and a rank of 0 read identically through the property. Only rankSpecified
        /// separates them.
        /// </summary>
        private int? _rank;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int rank
        {
            get { return _rank ?? default(int); }
            set { _rank = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool rankSpecified
        {
            get { return _rank != null; }
            set 
			{ 
				if(value == (_rank == null))
				_rank = value ? this.rank : (int?)null;
            }
        }
        private bool ShouldSerializerank() => rankSpecified;
        private void Resetrank() => rankSpecified = false;

        private int? _score;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int score
        {
            get { return _score ?? default(int); }
            set { _score = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool scoreSpecified
        {
            get { return _score != null; }
            set 
			{ 
				if(value == (_score == null))
				_score = value ? this.score : (int?)null;
            }
        }
        private bool ShouldSerializescore() => scoreSpecified;
        private void Resetscore() => scoreSpecified = false;

        /// <summary>
        /// Stored as a long with the same presence rule. Setting it marks it present even when the
        /// value equals the default.
        /// </summary>
        private long? _season;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"season", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long season
        {
            get { return _season ?? default(long); }
            set { _season = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool seasonSpecified
        {
            get { return _season != null; }
            set 
			{ 
				if(value == (_season == null))
				_season = value ? this.season : (long?)null;
            }
        }
        private bool ShouldSerializeseason() => seasonSpecified;
        private void Resetseason() => seasonSpecified = false;

        private long? _grade;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"grade", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long grade
        {
            get { return _grade ?? default(long); }
            set { _grade = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool gradeSpecified
        {
            get { return _grade != null; }
            set 
			{ 
				if(value == (_grade == null))
				_grade = value ? this.grade : (long?)null;
            }
        }
        private bool ShouldSerializegrade() => gradeSpecified;
        private void Resetgrade() => gradeSpecified = false;

        /// <summary>
        /// A raw long to which this class attaches no unit or epoch. An absent value reads as 0.
        /// </summary>
        private long? _recordTime;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"recordTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long recordTime
        {
            get { return _recordTime ?? default(long); }
            set { _recordTime = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool recordTimeSpecified
        {
            get { return _recordTime != null; }
            set 
			{ 
				if(value == (_recordTime == null))
				_recordTime = value ? this.recordTime : (long?)null;
            }
        }
        private bool ShouldSerializerecordTime() => recordTimeSpecified;
        private void ResetrecordTime() => recordTimeSpecified = false;

        /// <summary>
        /// Holds fields that match no declared tag so they survive a read followed by a write, as
        /// in FeteReportInfo.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// A role's task collection. Tag 1 holds the role identifier and tag 2 holds the repeated task
    /// entries.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PlayerMissionList")]
    public class PlayerMissionList : global::ProtoBuf.IExtensible
    {
        public PlayerMissionList() { }

        /// <summary>
        /// Readonly and created eagerly, so arrTask is never null. With no setter, protobuf-net
        /// adds decoded entries to this same list, and merging into an instance that already holds
        /// tasks appends to them rather than replacing them.
        /// </summary>
        private readonly List<TaskInfo> _arrTask = new List<TaskInfo>();
        /// <summary>
        /// A repeated field with no presence flag. An empty list writes nothing, so an absent list
        /// and an empty one cannot be told apart after a round trip.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name = @"arrTask", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<TaskInfo> arrTask { get { return _arrTask; } }

        /// <summary>
        /// Declared after arrTask but tagged 1. On the wire, fields are identified by tag number,
        /// not by member order.
        /// </summary>
        private long? _roleid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"roleid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long roleid
        {
            get { return _roleid ?? default(long); }
            set { _roleid = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool roleidSpecified
        {
            get { return _roleid != null; }
            set
            {
                // Enabling presence when roleid is absent stores 0. Disabling it drops any stored
                // ID.
                if (value == (_roleid == null))
                    _roleid = value ? this.roleid : (long?)null;
            }
        }
        private bool ShouldSerializeroleid() => roleidSpecified;
        private void Resetroleid() => roleidSpecified = false;

        /// <summary>
        /// Holds fields that match no declared tag for protobuf-net, as in the other contracts.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Links a guild ID to a medal ID, with an optional medal type, a source ID and a source
    /// string.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GuildMedal")]
    public class GuildMedal : global::ProtoBuf.IExtensible
    {
        public GuildMedal() {}
        
        /// <summary>
        /// An int32 varint. A negative guild ID would be sign-extended and written in ten bytes.
        /// </summary>
        private int? _nGuildID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nGuildID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
				if(value == (_nGuildID == null))
				_nGuildID = value ? this.nGuildID : (int?)null;
            }
        }
        private bool ShouldSerializenGuildID() => nGuildIDSpecified;
        private void ResetnGuildID() => nGuildIDSpecified = false;

        private int? _nMedalID;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nMedalID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nMedalID
        {
            get { return _nMedalID ?? default(int); }
            set { _nMedalID = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nMedalIDSpecified
        {
            get { return _nMedalID != null; }
            set 
			{ 
				if(value == (_nMedalID == null))
				_nMedalID = value ? this.nMedalID : (int?)null;
            }
        }
        private bool ShouldSerializenMedalID() => nMedalIDSpecified;
        private void ResetnMedalID() => nMedalIDSpecified = false;

        /// <summary>
        /// Kept nullable so that absence is distinct from an explicit enmGuildMedalType_None, even
        /// though the getter returns enmGuildMedalType_None in both cases.
        /// </summary>
        private GuildMedalType? _MedalType;
        /// <summary>
        /// The enum is written as its underlying integer value in varint form.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"MedalType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public GuildMedalType MedalType
        {
            get { return _MedalType ?? GuildMedalType.enmGuildMedalType_None; }
            set { _MedalType = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool MedalTypeSpecified
        {
            get { return _MedalType != null; }
            set 
			{ 
				// Turning presence on for an absent type stores enmGuildMedalType_None explicitly,
				// and that value is then written.
				if(value == (_MedalType == null))
				_MedalType = value ? this.MedalType : (GuildMedalType?)null;
            }
        }
        private bool ShouldSerializeMedalType() => MedalTypeSpecified;
        private void ResetMedalType() => MedalTypeSpecified = false;

        private int? _nSourceID;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"nSourceID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nSourceID
        {
            get { return _nSourceID ?? default(int); }
            set { _nSourceID = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nSourceIDSpecified
        {
            get { return _nSourceID != null; }
            set 
			{ 
				if(value == (_nSourceID == null))
				_nSourceID = value ? this.nSourceID : (int?)null;
            }
        }
        private bool ShouldSerializenSourceID() => nSourceIDSpecified;
        private void ResetnSourceID() => nSourceIDSpecified = false;

        /// <summary>
        /// Kept as an opaque string. Nothing here checks its format, and an absent value reads as
        /// "".
        /// </summary>
        private string _szSourceURL;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"szSourceURL", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string szSourceURL
        {
            get { return _szSourceURL ?? ""; }
            set { _szSourceURL = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool szSourceURLSpecified
        {
            get { return _szSourceURL != null; }
            set 
			{ 
				// Turning presence on for a null string stores "", so an empty string is then sent
				// explicitly.
				if(value == (_szSourceURL == null))
				_szSourceURL = value ? this.szSourceURL : (string)null;
            }
        }
        private bool ShouldSerializeszSourceURL() => szSourceURLSpecified;
        private void ResetszSourceURL() => szSourceURLSpecified = false;

        /// <summary>
        /// Holds fields that match no declared tag, so they pass through unchanged when the medal
        /// is read and written again.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}

/*
 * Declares five protobuf-net message contracts that the serializer reads and writes by member
 * number. Each optional scalar has a nullable backing field, so an unset field and a field set to
 * zero are kept apart. The public property hides the null behind a fallback value, and the
 * matching Specified property reports and toggles presence. The private ShouldSerialize and Reset
 * methods let the serializer skip or clear that field by name pattern. ConsumeRankInfo and
 * ChargeRankInfo embed a RolePublicInfo message by reference, ChapterStar carries repeated int
 * lists, and every type keeps an extension object so undeclared fields read from the wire are kept
 * rather than dropped.
 */
using System.ComponentModel;

namespace RALSAVO
{
    /// <summary>
    /// The ProtoContract name only labels the message in schema output. The wire format uses the
    /// member numbers below, so those numbers, not the property names, must stay stable on both
    /// ends.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ActForOtherServer")]
    public class ActForOtherServer : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The serializer creates instances through this parameterless constructor before filling
        /// them. Every nullable field starts null, so a fresh instance writes no scalar fields at
        /// all.
        /// </summary>
        public ActForOtherServer() {}
        
        /// <summary>
        /// Null means the field was absent from the decoded message or was never assigned, which
        /// keeps absence distinct from an explicit enmActForOtherServerType_Null.
        /// </summary>
        private RALSAVO.ActForOtherServerType? _type;
        /// <summary>
        /// TwosComplement writes the enum's integer value as a plain varint with no zigzag step, so
        /// a negative value would take ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public RALSAVO.ActForOtherServerType type
        {
            // An unset type reads as enmActForOtherServerType_Null, exactly like an explicit
            // assignment of that member. Only typeSpecified tells the two apart.
            get { return _type ?? ActForOtherServerType.enmActForOtherServerType_Null; }
            // Any assignment, even of enmActForOtherServerType_Null, marks the field present so it
            // will be written.
            set { _type = value; }
        }
        /// <summary>
        /// XmlIgnore keeps the flag out of XML output, and Browsable(false) hides it in property
        /// grids. The flag is only a view of the backing field, not separate state.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool typeSpecified
        {
            get { return _type != null; }
            // Changes the field only when the request differs from the current state. With _type
            // null, setting true stores the getter's fallback, so the field now serializes, and
            // setting true again does nothing. Setting false on a present value returns it to
            // null.
            set { if (value == (_type == null)) _type = value ? this.type : (RALSAVO.ActForOtherServerType?)null; }
        }
        /// <summary>
        /// This method is private but is found by its name pattern, and field 1 is written only
        /// when it returns true.
        /// </summary>
        private bool ShouldSerializetype() { return typeSpecified; }
        /// <summary>
        /// Clears the field through the Specified setter, returning _type to null and the getter to
        /// its fallback.
        /// </summary>
        private void Resettype() { typeSpecified = false; }
        
        /// <summary>
        /// Uses the same presence pattern as type, but here the unset fallback is 0.
        /// </summary>
        private int? _nStartTime;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nStartTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nStartTime
        {
            get { return _nStartTime ?? default(int); }
            set { _nStartTime = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nStartTimeSpecified
        {
            get { return _nStartTime != null; }
            // With _nStartTime null, setting nStartTimeSpecified to true stores 0, so a zero is
            // then written explicitly. With _nStartTime at 42, setting it to false discards 42 and
            // the getter returns 0.
            set { if (value == (_nStartTime == null)) _nStartTime = value ? this.nStartTime : (int?)null; }
        }
        private bool ShouldSerializenStartTime() { return nStartTimeSpecified; }
        private void ResetnStartTime() { nStartTimeSpecified = false; }
        
        /// <summary>
        /// This class enforces no ordering or range between nStartTime and nEndTime. Members 2 and
        /// 3 are stored and serialized independently.
        /// </summary>
        private int? _nEndTime;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"nEndTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nEndTime
        {
            get { return _nEndTime ?? default(int); }
            set { _nEndTime = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nEndTimeSpecified
        {
            get { return _nEndTime != null; }
            set { if (value == (_nEndTime == null)) _nEndTime = value ? this.nEndTime : (int?)null; }
        }
        private bool ShouldSerializenEndTime() { return nEndTimeSpecified; }
        private void ResetnEndTime() { nEndTimeSpecified = false; }
        
        /// <summary>
        /// nExperi, nGCoin and nPrize follow the same optional int pattern. Assigning 0 still
        /// counts as present and is written, unlike leaving the field unset.
        /// </summary>
        private int? _nExperi;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"nExperi", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nExperi
        {
            get { return _nExperi ?? default(int); }
            set { _nExperi = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nExperiSpecified
        {
            get { return _nExperi != null; }
            set { if (value == (_nExperi == null)) _nExperi = value ? this.nExperi : (int?)null; }
        }
        private bool ShouldSerializenExperi() { return nExperiSpecified; }
        private void ResetnExperi() { nExperiSpecified = false; }
        
        private int? _nGCoin;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"nGCoin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nGCoin
        {
            get { return _nGCoin ?? default(int); }
            set { _nGCoin = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nGCoinSpecified
        {
            get { return _nGCoin != null; }
            set { if (value == (_nGCoin == null)) _nGCoin = value ? this.nGCoin : (int?)null; }
        }
        private bool ShouldSerializenGCoin() { return nGCoinSpecified; }
        private void ResetnGCoin() { nGCoinSpecified = false; }
        
        private int? _nPrize;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"nPrize", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nPrize
        {
            get { return _nPrize ?? default(int); }
            set { _nPrize = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nPrizeSpecified
        {
            get { return _nPrize != null; }
            set { if (value == (_nPrize == null)) _nPrize = value ? this.nPrize : (int?)null; }
        }
        private bool ShouldSerializenPrize() { return nPrizeSpecified; }
        private void ResetnPrize() { nPrizeSpecified = false; }
        
        /// <summary>
        /// option_1 to option_3 use member numbers 7 to 9. Reusing or renumbering them would make
        /// previously encoded messages decode into the wrong property.
        /// </summary>
        private int? _option_1;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"option_1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int option_1
        {
            get { return _option_1 ?? default(int); }
            set { _option_1 = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool option_1Specified
        {
            get { return _option_1 != null; }
            set { if (value == (_option_1 == null)) _option_1 = value ? this.option_1 : (int?)null; }
        }
        private bool ShouldSerializeoption_1() { return option_1Specified; }
        private void Resetoption_1() { option_1Specified = false; }
        
        private int? _option_2;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"option_2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int option_2
        {
            get { return _option_2 ?? default(int); }
            set { _option_2 = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool option_2Specified
        {
            get { return _option_2 != null; }
            set { if (value == (_option_2 == null)) _option_2 = value ? this.option_2 : (int?)null; }
        }
        private bool ShouldSerializeoption_2() { return option_2Specified; }
        private void Resetoption_2() { option_2Specified = false; }
        
        private int? _option_3;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"option_3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int option_3
        {
            get { return _option_3 ?? default(int); }
            set { _option_3 = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool option_3Specified
        {
            get { return _option_3 != null; }
            set { if (value == (_option_3 == null)) _option_3 = value ? this.option_3 : (int?)null; }
        }
        private bool ShouldSerializeoption_3() { return option_3Specified; }
        private void Resetoption_3() { option_3Specified = false; }
        
        /// <summary>
        /// Holds fields read from the wire that this class does not declare, so re-serializing the
        /// instance writes them back out instead of losing them.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// This is an explicit interface implementation, so it is reachable only through
        /// IExtensible. With createIfMissing false it can return null when no unknown fields were
        /// read; with true it allocates the store on first use.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Every scalar here except isTreasure is a uint. TwosComplement on a uint is a plain varint,
    /// so even uint.MaxValue takes at most five bytes.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PotInfo")]
    public class PotInfo : global::ProtoBuf.IExtensible
    {
        public PotInfo() {}
        
        private uint? _id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint id
        {
            get { return _id ?? default(uint); }
            set { _id = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool idSpecified
        {
            get { return _id != null; }
            // The same toggle rule applies: with _id null, setting idSpecified to true stores 0
            // and makes the field present.
            set { if (value == (_id == null)) _id = value ? this.id : (uint?)null; }
        }
        private bool ShouldSerializeid() { return idSpecified; }
        private void Resetid() { idSpecified = false; }
        
        private uint? _seedId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"seedId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint seedId
        {
            get { return _seedId ?? default(uint); }
            set { _seedId = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool seedIdSpecified
        {
            get { return _seedId != null; }
            set { if (value == (_seedId == null)) _seedId = value ? this.seedId : (uint?)null; }
        }
        private bool ShouldSerializeseedId() { return seedIdSpecified; }
        private void ResetseedId() { seedIdSpecified = false; }
        
        private uint? _ripeTimestamp;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"ripeTimestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint ripeTimestamp
        {
            get { return _ripeTimestamp ?? default(uint); }
            set { _ripeTimestamp = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool ripeTimestampSpecified
        {
            get { return _ripeTimestamp != null; }
            set { if (value == (_ripeTimestamp == null)) _ripeTimestamp = value ? this.ripeTimestamp : (uint?)null; }
        }
        private bool ShouldSerializeripeTimestamp() { return ripeTimestampSpecified; }
        private void ResetripeTimestamp() { ripeTimestampSpecified = false; }
        
        private bool? _isTreasure;
        /// <summary>
        /// The Default format encodes the bool as a varint 0 or 1.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"isTreasure", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool isTreasure
        {
            // An unset isTreasure reads as false, which matches an explicit false. Only
            // isTreasureSpecified distinguishes them.
            get { return _isTreasure ?? default(bool); }
            set { _isTreasure = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool isTreasureSpecified
        {
            get { return _isTreasure != null; }
            set { if (value == (_isTreasure == null)) _isTreasure = value ? this.isTreasure : (bool?)null; }
        }
        private bool ShouldSerializeisTreasure() { return isTreasureSpecified; }
        private void ResetisTreasure() { isTreasureSpecified = false; }
        
        private uint? _shortageNum;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"shortageNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint shortageNum
        {
            get { return _shortageNum ?? default(uint); }
            set { _shortageNum = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool shortageNumSpecified
        {
            get { return _shortageNum != null; }
            set { if (value == (_shortageNum == null)) _shortageNum = value ? this.shortageNum : (uint?)null; }
        }
        private bool ShouldSerializeshortageNum() { return shortageNumSpecified; }
        private void ResetshortageNum() { shortageNumSpecified = false; }
        
        private uint? _fruitId;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"fruitId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint fruitId
        {
            get { return _fruitId ?? default(uint); }
            set { _fruitId = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool fruitIdSpecified
        {
            get { return _fruitId != null; }
            set { if (value == (_fruitId == null)) _fruitId = value ? this.fruitId : (uint?)null; }
        }
        private bool ShouldSerializefruitId() { return fruitIdSpecified; }
        private void ResetfruitId() { fruitIdSpecified = false; }
        
        /// <summary>
        /// waterCountdownTime is member 7, the highest number declared on PotInfo. Any new field
        /// must take a number not already used here.
        /// </summary>
        private uint? _waterCountdownTime;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"waterCountdownTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint waterCountdownTime
        {
            get { return _waterCountdownTime ?? default(uint); }
            set { _waterCountdownTime = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool waterCountdownTimeSpecified
        {
            get { return _waterCountdownTime != null; }
            set { if (value == (_waterCountdownTime == null)) _waterCountdownTime = value ? this.waterCountdownTime : (uint?)null; }
        }
        private bool ShouldSerializewaterCountdownTime() { return waterCountdownTimeSpecified; }
        private void ResetwaterCountdownTime() { waterCountdownTimeSpecified = false; }
        
        /// <summary>
        /// Each instance has its own extension store, separate from other instances and message
        /// types.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Pairs a nested role message with two optional signed totals.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ConsumeRankInfo")]
    public class ConsumeRankInfo : global::ProtoBuf.IExtensible
    {
        public ConsumeRankInfo() {}

        /// <summary>
        /// A reference-typed submessage needs no nullable wrapper, because null already means
        /// absent. For the same reason it has no Specified or ShouldSerialize pair.
        /// </summary>
        private RALSAVO.RolePublicInfo _roleInfo;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"roleInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public RALSAVO.RolePublicInfo roleInfo
        {
            get { return _roleInfo; }
            // Stores the given instance as is, so later changes the caller makes to that object
            // show up in this message.
            set { _roleInfo = value; }
        }

        /// <summary>
        /// Both totals are signed. A negative value is still written, but it takes ten bytes
        /// because TwosComplement uses a varint without zigzag.
        /// </summary>
        private int? _nConsumeMoney;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nConsumeMoney", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nConsumeMoney
        {
            get { return _nConsumeMoney ?? default(int); }
            set { _nConsumeMoney = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nConsumeMoneySpecified
        {
            get { return _nConsumeMoney != null; }
            set { if (value == (_nConsumeMoney == null)) _nConsumeMoney = value ? this.nConsumeMoney : (int?)null; }
        }
        private bool ShouldSerializenConsumeMoney() { return nConsumeMoneySpecified; }
        private void ResetnConsumeMoney() { nConsumeMoneySpecified = false; }

        private int? _nConsumeScore;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"nConsumeScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nConsumeScore
        {
            get { return _nConsumeScore ?? default(int); }
            set { _nConsumeScore = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nConsumeScoreSpecified
        {
            get { return _nConsumeScore != null; }
            set { if (value == (_nConsumeScore == null)) _nConsumeScore = value ? this.nConsumeScore : (int?)null; }
        }
        private bool ShouldSerializenConsumeScore() { return nConsumeScoreSpecified; }
        private void ResetnConsumeScore() { nConsumeScoreSpecified = false; }
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Shares member 1 with ConsumeRankInfo but has a single optional int, nMoney, as member 2. The
    /// two classes have no type relationship with each other.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChargeRankInfo")]
    public class ChargeRankInfo : global::ProtoBuf.IExtensible
    {
        public ChargeRankInfo() {}
        
        private RALSAVO.RolePublicInfo _roleInfo;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"roleInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public RALSAVO.RolePublicInfo roleInfo
        {
            get { return _roleInfo; }
            set { _roleInfo = value; }
        }
        private int? _nMoney;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nMoney", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nMoney
        {
            get { return _nMoney ?? default(int); }
            set { _nMoney = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nMoneySpecified
        {
            get { return _nMoney != null; }
            set { if (value == (_nMoney == null)) _nMoney = value ? this.nMoney : (int?)null; }
        }
        private bool ShouldSerializenMoney() { return nMoneySpecified; }
        private void ResetnMoney() { nMoneySpecified = false; }
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Holds two repeated int lists and one optional int.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChapterStar")]
    public class ChapterStar : global::ProtoBuf.IExtensible
    {
        public ChapterStar() {}

        /// <summary>
        /// The list is readonly and created up front, so the getter never returns null. The
        /// deserializer appends decoded elements to it, and callers change its contents through Add
        /// or Clear rather than replacing it.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _arrBoxState = new global::System.Collections.Generic.List<int>();
        /// <summary>
        /// Without IsPacked, each element is written under its own tag for member 1. An empty list
        /// writes nothing, so an empty list and an absent one decode the same way.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"arrBoxState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> arrBoxState
        {
            get { return _arrBoxState; }
        }
  
        /// <summary>
        /// arrStar follows the same rules as arrBoxState. Nothing in this class requires the two
        /// lists to have the same length.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _arrStar = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(2, Name=@"arrStar", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> arrStar
        {
            get { return _arrStar; }
        }

        /// <summary>
        /// nChapterstar is stored and serialized independently; this class does not compute it from
        /// arrStar.
        /// </summary>
        private int? _nChapterstar;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"nChapterstar", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nChapterstar
        {
            get { return _nChapterstar ?? default(int); }
            set { _nChapterstar = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nChapterstarSpecified
        {
            get { return _nChapterstar != null; }
            set { if (value == (_nChapterstar == null)) _nChapterstar = value ? this.nChapterstar : (int?)null; }
        }
        private bool ShouldSerializenChapterstar() { return nChapterstarSpecified; }
        private void ResetnChapterstar() { nChapterstarSpecified = false; }
        
        /// <summary>
        /// Keeps undeclared wire fields for this ChapterStar instance so they survive a decode and
        /// re-encode.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

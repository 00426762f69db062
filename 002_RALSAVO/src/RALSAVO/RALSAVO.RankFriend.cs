/*
 * Defines protocol-buffer message contracts for a paged rank query and its reply, an
 * anti-indulgence notice, and friend and blacklist requests, replies and notices, which
 * protobuf-net reads and writes by their numbered ProtoMember tags. Every scalar or string field
 * is kept in a nullable backing field, so a message can tell an absent value from one that equals
 * its default. The public getter substitutes a default for an absent value, and the matching
 * Specified property reports or changes presence. The private ShouldSerialize and Reset methods
 * pass that presence to the serializer, so absent fields are left off the wire. Each type also
 * keeps its own extension object, created only on demand, which holds fields whose tags it does
 * not declare.
 */
#pragma warning disable 0612, 1591, 1573
#region Designer generated code

using pb = global::ProtoBuf;
using System;
using System.Collections.Generic;

namespace RALSAVO
{
    #region Messages
    /// <summary>
    /// Request for one page of a ranking. All three fields are optional: a message with only
    /// rankType set serializes just tag 2, and the receiver then reads mode and pageID as 0 with
    /// their Specified flags false.
    /// </summary>
    [global::System.Serializable, pb::ProtoContract(Name = @"RASGetAllRankReq")]
    public class RASGetAllRankReq : pb::IExtensible, pb::IReq
    {
        /// <summary>
        /// Null means the field was never set or was cleared, and only a non-null value is written.
        /// Assigning mode = 0 still makes the field present, so 0 is sent, unlike on a fresh
        /// instance.
        /// </summary>
        private int? _mode;
        private RankType? _rankType;
        private int? _pageID;
        private pb::IExtension extensionObject;
        /// <summary>
        /// TwosComplement writes the int as a plain varint. A small positive value takes one byte,
        /// but a negative value such as -1 is sign-extended and takes ten bytes.
        /// </summary>
        [pb::ProtoMember(1, IsRequired = false, Name = @"mode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int mode
        {
            // An absent mode reads as 0, so a caller that must know whether 0 was actually
            // received has to check modeSpecified.
            get { return _mode ?? default(int); }
            set { _mode = value; }
        }
        /// <summary>
        /// Kept out of XML serialization and property grids, so this flag matters only on the
        /// protobuf path through ShouldSerializemode.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool modeSpecified
        {
            // Presence comes only from the backing field, not from the value, so a mode explicitly
            // set to 0 still reports true.
            get { return _mode != null; }
            // Acts only when the requested state differs from the current one. Setting true on an
            // absent field stores the current getter result (0) and makes it present; setting
            // false discards the value; setting true on a present field leaves it unchanged.
            set { bool useValue = value; if (useValue != (_mode != null)) { _mode = useValue ? mode : (int?)null; } }
        }
        /// <summary>
        /// protobuf-net finds this private method through the ShouldSerialize-plus-member-name
        /// pattern and skips tag 1 when it returns false, so renaming the property without renaming
        /// this method breaks the link.
        /// </summary>
        private bool ShouldSerializemode() { return modeSpecified; }
        /// <summary>
        /// Lets the serializer return the member to absent rather than to 0, through the same name
        /// pattern.
        /// </summary>
        private void Resetmode() { modeSpecified = false; }

        [pb::ProtoMember(2, IsRequired = false, Name = @"rankType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public RankType rankType
        {
            // An absent rank type reads as the None member, which is also what an explicitly sent
            // None reads as; rankTypeSpecified is the only way to tell the two apart.
            get { return _rankType ?? RankType.enmRankType_None; }
            set { _rankType = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool rankTypeSpecified
        {
            get { return _rankType != null; }
            set { bool useValue = value; if (useValue != (_rankType != null)) { _rankType = useValue ? rankType : (RankType?)null; } }
        }
        private bool ShouldSerializerankType() { return rankTypeSpecified; }
        private void ResetrankType() { rankTypeSpecified = false; }

        /// <summary>
        /// Uses the same optional pattern. No range is checked here, so a negative or out-of-range
        /// page number is carried exactly as given.
        /// </summary>
        [pb::ProtoMember(3, IsRequired = false, Name = @"pageID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int pageID
        {
            get { return _pageID ?? default(int); }
            set { _pageID = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool pageIDSpecified
        {
            get { return _pageID != null; }
            set { bool useValue = value; if (useValue != (_pageID != null)) { _pageID = useValue ? pageID : (int?)null; } }
        }
        private bool ShouldSerializepageID() { return pageIDSpecified; }
        private void ResetpageID() { pageIDSpecified = false; }

        /// <summary>
        /// protobuf-net calls this to store or fetch fields whose tags the contract does not
        /// declare. With createIfMissing false it returns null while nothing has been stored, and
        /// the helper creates the object in the ref field only when asked.
        /// </summary>
        pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
            => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Reply to the rank page query. Tag 1 carries the error code, so the echoed fields sit one tag
    /// higher than in RASGetAllRankReq: mode is tag 2 here but tag 1 there, and the two contracts
    /// cannot be decoded as each other.
    /// </summary>
    [global::System.Serializable, pb::ProtoContract(Name = @"RASGetAllRankResp")]
    public class RASGetAllRankResp : pb::IExtensible, pb::IResp
    {
        private int? _nErrorCode;
        private int? _mode;
        private RankType? _rankType;
        private int? _pageID;
        private int? _totalPageID;
        private pb::IExtension extensionObject;
        /// <summary>
        /// ZigZag maps signed values to unsigned ones before varint encoding, so -1 becomes 1 and 1
        /// becomes 2, each taking one byte. A negative error code therefore costs one byte instead
        /// of the ten TwosComplement would use, but sender and receiver must agree on this format
        /// for tag 1.
        /// </summary>
        [pb::ProtoMember(1, IsRequired = false, Name = @"nErrorCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int nErrorCode
        {
            // An absent error code reads as 0, the same as one sent as 0; only nErrorCodeSpecified
            // separates them.
            get { return _nErrorCode ?? default(int); }
            set { _nErrorCode = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nErrorCodeSpecified
        {
            get { return _nErrorCode != null; }
            set { bool useValue = value; if (useValue != (_nErrorCode != null)) { _nErrorCode = useValue ? nErrorCode : (int?)null; } }
        }
        private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
        private void ResetnErrorCode() { nErrorCodeSpecified = false; }

        [pb::ProtoMember(2, IsRequired = false, Name = @"mode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int mode
        {
            get { return _mode ?? default(int); }
            set { _mode = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool modeSpecified
        {
            get { return _mode != null; }
            set { bool useValue = value; if (useValue != (_mode != null)) { _mode = useValue ? mode : (int?)null; } }
        }
        private bool ShouldSerializemode() { return modeSpecified; }
        private void Resetmode() { modeSpecified = false; }

        [pb::ProtoMember(3, IsRequired = false, Name = @"rankType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public RankType rankType
        {
            get { return _rankType ?? RankType.enmRankType_None; }
            set { _rankType = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool rankTypeSpecified
        {
            get { return _rankType != null; }
            set { bool useValue = value; if (useValue != (_rankType != null)) { _rankType = useValue ? rankType : (RankType?)null; } }
        }
        private bool ShouldSerializerankType() { return rankTypeSpecified; }
        private void ResetrankType() { rankTypeSpecified = false; }

        [pb::ProtoMember(4, IsRequired = false, Name = @"pageID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int pageID
        {
            get { return _pageID ?? default(int); }
            set { _pageID = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool pageIDSpecified
        {
            get { return _pageID != null; }
            set { bool useValue = value; if (useValue != (_pageID != null)) { _pageID = useValue ? pageID : (int?)null; } }
        }
        private bool ShouldSerializepageID() { return pageIDSpecified; }
        private void ResetpageID() { pageIDSpecified = false; }

        /// <summary>
        /// Readonly and created along with the instance, so rankInfoList is never null and has no
        /// setter. Decoding appends each tag-5 entry to this existing list, and callers fill it
        /// with Add rather than by assignment.
        /// </summary>
        private readonly global::System.Collections.Generic.List<RankInfoUnit> _rankInfoList = new global::System.Collections.Generic.List<RankInfoUnit>();
        /// <summary>
        /// A repeated field has no presence flag or ShouldSerialize method. An empty list writes
        /// nothing and decodes back to an empty list, and entries keep their order across the wire.
        /// </summary>
        [pb::ProtoMember(5, Name = @"rankInfoList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<RankInfoUnit> rankInfoList
        {
            get { return _rankInfoList; }
        }

        /// <summary>
        /// Nothing here relates totalPageID to pageID, so a reply whose pageID exceeds totalPageID
        /// is neither rejected nor corrected.
        /// </summary>
        [pb::ProtoMember(6, IsRequired = false, Name = @"totalPageID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int totalPageID
        {
            get { return _totalPageID ?? default(int); }
            set { _totalPageID = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool totalPageIDSpecified
        {
            get { return _totalPageID != null; }
            set { bool useValue = value; if (useValue != (_totalPageID != null)) { _totalPageID = useValue ? totalPageID : (int?)null; } }
        }
        private bool ShouldSerializetotalPageID() { return totalPageIDSpecified; }
        private void ResettotalPageID() { totalPageIDSpecified = false; }

        pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
            => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// A notice with no reply type. Its three fields are independent and optional, so a receiver
    /// must check each Specified flag before trusting a 0 or a None value.
    /// </summary>
    [global::System.Serializable, pb::ProtoContract(Name = @"RESAntiIndulgeNoti")]
    public class RESAntiIndulgeNoti : pb::IExtensible, pb::INoti
    {
        /// <summary>
        /// The 64-bit role id is written as a TwosComplement varint: a positive long takes up to
        /// nine bytes, and a negative one takes ten.
        /// </summary>
        private long? _roleID;
        private IndulgeLevel? _indulgeLevel;
        /// <summary>
        /// A plain int with no unit fixed by this code; the value is carried exactly as set.
        /// </summary>
        private int? _onlineTime;
        private pb::IExtension extensionObject;
        [pb::ProtoMember(1, IsRequired = false, Name = @"roleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long roleID
        {
            get { return _roleID ?? default(long); }
            set { _roleID = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool roleIDSpecified
        {
            get { return _roleID != null; }
            set { bool useValue = value; if (useValue != (_roleID != null)) { _roleID = useValue ? roleID : (long?)null; } }
        }
        private bool ShouldSerializeroleID() { return roleIDSpecified; }
        private void ResetroleID() { roleIDSpecified = false; }

        [pb::ProtoMember(2, IsRequired = false, Name = @"indulgeLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public IndulgeLevel indulgeLevel
        {
            // An absent level reads as the None member, the same as a level explicitly sent as
            // None.
            get { return _indulgeLevel ?? IndulgeLevel.enmIndulgeLevel_None; }
            set { _indulgeLevel = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool indulgeLevelSpecified
        {
            get { return _indulgeLevel != null; }
            set { bool useValue = value; if (useValue != (_indulgeLevel != null)) { _indulgeLevel = useValue ? indulgeLevel : (IndulgeLevel?)null; } }
        }
        private bool ShouldSerializeindulgeLevel() { return indulgeLevelSpecified; }
        private void ResetindulgeLevel() { indulgeLevelSpecified = false; }

        [pb::ProtoMember(3, IsRequired = false, Name = @"onlineTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int onlineTime
        {
            get { return _onlineTime ?? default(int); }
            set { _onlineTime = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool onlineTimeSpecified
        {
            get { return _onlineTime != null; }
            set { bool useValue = value; if (useValue != (_onlineTime != null)) { _onlineTime = useValue ? onlineTime : (int?)null; } }
        }
        private bool ShouldSerializeonlineTime() { return onlineTimeSpecified; }
        private void ResetonlineTime() { onlineTimeSpecified = false; }

        pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
            => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Request to add a friend. addeeID and addeeName are both optional, and nothing here requires
    /// either one or checks that they agree. Tags run 1, 2, 3, 5, 6, so a new field must take a
    /// number not already used.
    /// </summary>
    [global::System.Serializable, pb::ProtoContract(Name = @"RLSAddFriendReq")]
    public class RLSAddFriendReq : pb::IExtensible, pb::IReq
    {
        private AddDestType? _addDestType;
        private long? _addeeID;
        private string _addeeName;
        private string _message;
        private SourceChannel? _nSourceID;
        private pb::IExtension extensionObject;
        [pb::ProtoMember(1, IsRequired = false, Name = @"addDestType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public AddDestType addDestType
        {
            // An absent destination type reads as the None member.
            get { return _addDestType ?? AddDestType.enmAddDestType_None; }
            set { _addDestType = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool addDestTypeSpecified
        {
            get { return _addDestType != null; }
            set { bool useValue = value; if (useValue != (_addDestType != null)) { _addDestType = useValue ? addDestType : (AddDestType?)null; } }
        }
        private bool ShouldSerializeaddDestType() { return addDestTypeSpecified; }
        private void ResetaddDestType() { addDestTypeSpecified = false; }

        [pb::ProtoMember(2, IsRequired = false, Name = @"addeeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long addeeID
        {
            get { return _addeeID ?? default(long); }
            set { _addeeID = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool addeeIDSpecified
        {
            get { return _addeeID != null; }
            set { bool useValue = value; if (useValue != (_addeeID != null)) { _addeeID = useValue ? addeeID : (long?)null; } }
        }
        private bool ShouldSerializeaddeeID() { return addeeIDSpecified; }
        private void ResetaddeeID() { addeeIDSpecified = false; }

        [pb::ProtoMember(3, IsRequired = false, Name = @"addeeName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string addeeName
        {
            // An absent name reads as an empty string, never null, so callers must use
            // addeeNameSpecified to tell an absent name from an empty one that was sent.
            get { return _addeeName ?? ""; }
            // Assigning null clears presence, which has the same effect as setting
            // addeeNameSpecified to false.
            set { _addeeName = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool addeeNameSpecified
        {
            get { return _addeeName != null; }
            // Acts only when the new value equals the current absence. Setting true on a null
            // field stores this.addeeName, which is "" at that point, so the field becomes present
            // and an empty string is written; setting false on a set field drops it back to null.
            set { if (value == (_addeeName == null)) _addeeName = value ? this.addeeName : (string)null; }
        }
        private bool ShouldSerializeaddeeName() { return addeeNameSpecified; }
        private void ResetaddeeName() { addeeNameSpecified = false; }

        [pb::ProtoMember(5, IsRequired = false, Name = @"message", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string message
        {
            // As with addeeName, a null message reads as "" and assigning null removes tag 5 from
            // the output.
            get { return _message ?? ""; }
            set { _message = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool messageSpecified
        {
            get { return _message != null; }
            set { if (value == (_message == null)) _message = value ? this.message : (string)null; }
        }
        private bool ShouldSerializemessage() { return messageSpecified; }
        private void Resetmessage() { messageSpecified = false; }

        [pb::ProtoMember(6, IsRequired = false, Name = @"nSourceID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public SourceChannel nSourceID
        {
            // Unlike the other enum fields, the fallback is not a None member but
            // enmSourceChannel_Relation_AddFriend_Other. An absent nSourceID reads as that
            // channel, and setting nSourceIDSpecified true on a fresh message stores and sends it.
            get { return _nSourceID ?? SourceChannel.enmSourceChannel_Relation_AddFriend_Other; }
            set { _nSourceID = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nSourceIDSpecified
        {
            get { return _nSourceID != null; }
            set { bool useValue = value; if (useValue != (_nSourceID != null)) { _nSourceID = useValue ? nSourceID : (SourceChannel?)null; } }
        }
        private bool ShouldSerializenSourceID() { return nSourceIDSpecified; }
        private void ResetnSourceID() { nSourceIDSpecified = false; }

        pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
            => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Reply to the add-friend request, carrying a ZigZag error code and the addee id. Both fields
    /// are optional and independent of each other.
    /// </summary>
    [global::System.Serializable, pb::ProtoContract(Name = @"RLSAddFriendResp")]
    public class RLSAddFriendResp : pb::IExtensible, pb::IResp
    {
        private int? _nErrorCode;
        private long? _addeeID;
        private pb::IExtension extensionObject;
        /// <summary>
        /// Uses the same ZigZag format as the rank reply's error code, so both decode a negative
        /// code in one byte.
        /// </summary>
        [pb::ProtoMember(1, IsRequired = false, Name = @"nErrorCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int nErrorCode
        {
            get { return _nErrorCode ?? default(int); }
            set { _nErrorCode = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nErrorCodeSpecified
        {
            get { return _nErrorCode != null; }
            set { bool useValue = value; if (useValue != (_nErrorCode != null)) { _nErrorCode = useValue ? nErrorCode : (int?)null; } }
        }
        private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
        private void ResetnErrorCode() { nErrorCodeSpecified = false; }

        [pb::ProtoMember(2, IsRequired = false, Name = @"addeeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long addeeID
        {
            // An absent addee id reads as 0; addeeIDSpecified tells whether an id was actually
            // sent.
            get { return _addeeID ?? default(long); }
            set { _addeeID = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool addeeIDSpecified
        {
            get { return _addeeID != null; }
            set { bool useValue = value; if (useValue != (_addeeID != null)) { _addeeID = useValue ? addeeID : (long?)null; } }
        }
        private bool ShouldSerializeaddeeID() { return addeeIDSpecified; }
        private void ResetaddeeID() { addeeIDSpecified = false; }

        pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
            => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Notice that carries both sides of a friend request: ids at tags 1 and 2, names at 3 and 4,
    /// and the message at 5. Each field is optional on its own, so a notice may hold an id without
    /// the matching name.
    /// </summary>
    [global::System.Serializable, pb::ProtoContract(Name = @"RLSAddFriendNoti")]
    public class RLSAddFriendNoti : pb::IExtensible, pb::INoti
    {
        private long? _addeeID;
        private long? _adderID;
        private string _addeeName;
        private string _adderName;
        private string _message;
        private pb::IExtension extensionObject;
        [pb::ProtoMember(1, IsRequired = false, Name = @"addeeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long addeeID
        {
            get { return _addeeID ?? default(long); }
            set { _addeeID = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool addeeIDSpecified
        {
            get { return _addeeID != null; }
            set { bool useValue = value; if (useValue != (_addeeID != null)) { _addeeID = useValue ? addeeID : (long?)null; } }
        }
        private bool ShouldSerializeaddeeID() { return addeeIDSpecified; }
        private void ResetaddeeID() { addeeIDSpecified = false; }

        [pb::ProtoMember(2, IsRequired = false, Name = @"adderID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long adderID
        {
            get { return _adderID ?? default(long); }
            set { _adderID = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool adderIDSpecified
        {
            get { return _adderID != null; }
            set { bool useValue = value; if (useValue != (_adderID != null)) { _adderID = useValue ? adderID : (long?)null; } }
        }
        private bool ShouldSerializeadderID() { return adderIDSpecified; }
        private void ResetadderID() { adderIDSpecified = false; }

        [pb::ProtoMember(3, IsRequired = false, Name = @"addeeName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string addeeName
        {
            get { return _addeeName ?? ""; }
            set { _addeeName = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool addeeNameSpecified
        {
            get { return _addeeName != null; }
            // Follows the same presence rule as the other string flags: true on an absent name
            // stores "" and makes it present, and false clears it.
            set { if (value == (_addeeName == null)) _addeeName = value ? this.addeeName : (string)null; }
        }
        private bool ShouldSerializeaddeeName() { return addeeNameSpecified; }
        private void ResetaddeeName() { addeeNameSpecified = false; }

        [pb::ProtoMember(4, IsRequired = false, Name = @"adderName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string adderName
        {
            get { return _adderName ?? ""; }
            set { _adderName = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool adderNameSpecified
        {
            get { return _adderName != null; }
            // Setting adderNameSpecified true on a fresh notice makes tag 4 present with an empty
            // string.
            set { if (value == (_adderName == null)) _adderName = value ? this.adderName : (string)null; }
        }
        private bool ShouldSerializeadderName() { return adderNameSpecified; }
        private void ResetadderName() { adderNameSpecified = false; }

        [pb::ProtoMember(5, IsRequired = false, Name = @"message", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string message
        {
            get { return _message ?? ""; }
            set { _message = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool messageSpecified
        {
            get { return _message != null; }
            // Clearing messageSpecified on a notice that holds text discards that text; setting it
            // true again afterwards gives "", not the old value.
            set { if (value == (_message == null)) _message = value ? this.message : (string)null; }
        }
        private bool ShouldSerializemessage() { return messageSpecified; }
        private void Resetmessage() { messageSpecified = false; }

        pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
            => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Only tag 2 is declared here. A field arriving under any other tag is not mapped to a
    /// property and goes to the extension object instead.
    /// </summary>
    [global::System.Serializable, pb::ProtoContract(Name = @"RLSAddBlackListReq")]
    public class RLSAddBlackListReq : pb::IExtensible, pb::IReq
    {
        private long? _addeeID;
        private pb::IExtension extensionObject;
        [pb::ProtoMember(2, IsRequired = false, Name = @"addeeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long addeeID
        {
            // An absent id reads as 0, so 0 cannot show whether an id was sent; check
            // addeeIDSpecified.
            get { return _addeeID ?? default(long); }
            set { _addeeID = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool addeeIDSpecified
        {
            get { return _addeeID != null; }
            set { bool useValue = value; if (useValue != (_addeeID != null)) { _addeeID = useValue ? addeeID : (long?)null; } }
        }
        private bool ShouldSerializeaddeeID() { return addeeIDSpecified; }
        private void ResetaddeeID() { addeeIDSpecified = false; }

        /// <summary>
        /// The extension object lives in an instance field, so each message keeps its own unknown
        /// fields and none are shared between instances.
        /// </summary>
        pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
            => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    #endregion
}

#pragma warning restore 0612, 1591, 1573
#endregion

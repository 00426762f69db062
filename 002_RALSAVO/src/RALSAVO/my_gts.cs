/*
 * Defines protobuf-net message contracts for four event payloads: lover changes, guild events,
 * rank updates and item actions. Each optional scalar or enum is stored in a nullable backing
 * field, so "never set" stays distinct from zero. The public getter returns a default when the
 * value is absent, and the paired Specified property reads or toggles whether it is present. The
 * private ShouldSerialize and Reset methods are found by name through reflection, which lets
 * serializers skip absent members. Repeated members are read-only lists that are created once and
 * filled in place, and each class keeps an extension object so unknown fields are preserved.
 */
using global::System;
using ProtoBuf;
using global::System.Collections.Generic;

#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace RALSAVO
{
    /// <summary>
    /// Carries one change to a lover relation: two identities, an event kind, a count, old and new
    /// level and value pairs, and an optional snapshot of the current relation.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"LoverEvent")]
    public class LoverEvent : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Null means the field was not received or never assigned; the getter below turns that
        /// into 0, so callers must check roleIDSpecified to tell absence from a real zero ID.
        /// </summary>
        private long? _roleID = default(long?);
        /// <summary>
        /// Field 1 is encoded as a plain varint rather than zigzag, so a negative ID costs ten
        /// bytes on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"roleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long roleID
        {
            get { return _roleID.GetValueOrDefault(default(long)); }
            set { _roleID = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool roleIDSpecified
        {
            get { return _roleID != null; }
            // Only acts when the requested state differs from the current one. For example, true
            // on an absent field stores the getter's 0 and marks it present; false on a present
            // field nulls it; true on an already present field leaves its value untouched.
            set { if (value == (_roleID == null)) _roleID = value ? this.roleID : (long?)null; }
        }
        /// <summary>
        /// Gives serializers the presence decision by naming convention; renaming the property
        /// without renaming this method and Reset loses that pairing.
        /// </summary>
        private bool ShouldSerializeroleID() => roleIDSpecified;
        /// <summary>
        /// Clears the value through the Specified setter, so after a reset the getter reports 0
        /// again.
        /// </summary>
        private void ResetroleID() => roleIDSpecified = false;

        private long? _loverID = default(long?);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"loverID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long loverID
        {
            get { return _loverID.GetValueOrDefault(default(long)); }
            set { _loverID = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool loverIDSpecified
        {
            get { return _loverID != null; }
            set { if (value == (_loverID == null)) _loverID = value ? this.loverID : (long?)null; }
        }
        private bool ShouldSerializeloverID() => loverIDSpecified;
        private void ResetloverID() => loverIDSpecified = false;

        /// <summary>
        /// An unset event kind reads as enmLoverEvent_None. Assigning None explicitly still marks
        /// the field present, so it is written even though it equals the default.
        /// </summary>
        private LoverEventType? _loverEventType = default(LoverEventType?);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"loverEventType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public LoverEventType loverEventType
        {
            get { return _loverEventType ?? LoverEventType.enmLoverEvent_None; }
            set { _loverEventType = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool loverEventTypeSpecified
        {
            get { return _loverEventType != null; }
            set { if (value == (_loverEventType == null)) _loverEventType = value ? this.loverEventType : (LoverEventType?)null; }
        }
        private bool ShouldSerializeloverEventType() => loverEventTypeSpecified;
        private void ResetloverEventType() => loverEventTypeSpecified = false;

        /// <summary>
        /// Set in the same way as the other optional ints: assigning any value, 0 included, makes
        /// loverCntSpecified true.
        /// </summary>
        private int? _loverCnt = default(int?);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"loverCnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int loverCnt
        {
            get { return _loverCnt.GetValueOrDefault(default(int)); }
            set { _loverCnt = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool loverCntSpecified
        {
            get { return _loverCnt != null; }
            set { if (value == (_loverCnt == null)) _loverCnt = value ? this.loverCnt : (int?)null; }
        }
        private bool ShouldSerializeloverCnt() => loverCntSpecified;
        private void ResetloverCnt() => loverCntSpecified = false;

        /// <summary>
        /// Fields 5 to 8 form old/new pairs, but each pair member has its own presence flag, so a
        /// message may carry a new level without the old one and the reader sees 0 for the missing
        /// half.
        /// </summary>
        private int? _oldLoverLevel = default(int?);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"oldLoverLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int oldLoverLevel
        {
            get { return _oldLoverLevel.GetValueOrDefault(default(int)); }
            set { _oldLoverLevel = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool oldLoverLevelSpecified
        {
            get { return _oldLoverLevel != null; }
            set { if (value == (_oldLoverLevel == null)) _oldLoverLevel = value ? this.oldLoverLevel : (int?)null; }
        }
        private bool ShouldSerializeoldLoverLevel() => oldLoverLevelSpecified;
        private void ResetoldLoverLevel() => oldLoverLevelSpecified = false;

        private int? _newLoverLevel = default(int?);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"newLoverLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int newLoverLevel
        {
            get { return _newLoverLevel.GetValueOrDefault(default(int)); }
            set { _newLoverLevel = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool newLoverLevelSpecified
        {
            get { return _newLoverLevel != null; }
            set { if (value == (_newLoverLevel == null)) _newLoverLevel = value ? this.newLoverLevel : (int?)null; }
        }
        private bool ShouldSerializenewLoverLevel() => newLoverLevelSpecified;
        private void ResetnewLoverLevel() => newLoverLevelSpecified = false;

        private int? _oldLoverValue = default(int?);
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"oldLoverValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int oldLoverValue
        {
            get { return _oldLoverValue.GetValueOrDefault(default(int)); }
            set { _oldLoverValue = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool oldLoverValueSpecified
        {
            get { return _oldLoverValue != null; }
            set { if (value == (_oldLoverValue == null)) _oldLoverValue = value ? this.oldLoverValue : (int?)null; }
        }
        private bool ShouldSerializeoldLoverValue() => oldLoverValueSpecified;
        private void ResetoldLoverValue() => oldLoverValueSpecified = false;

        private int? _newLoverValue = default(int?);
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"newLoverValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int newLoverValue
        {
            get { return _newLoverValue.GetValueOrDefault(default(int)); }
            set { _newLoverValue = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool newLoverValueSpecified
        {
            get { return _newLoverValue != null; }
            set { if (value == (_newLoverValue == null)) _newLoverValue = value ? this.newLoverValue : (int?)null; }
        }
        private bool ShouldSerializenewLoverValue() => newLoverValueSpecified;
        private void ResetnewLoverValue() => newLoverValueSpecified = false;

        /// <summary>
        /// A nested message has no Specified companion; a null reference is what marks it absent,
        /// and it is then omitted when written.
        /// </summary>
        private LoverInfo _stCurLoverInfo;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"stCurLoverInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public LoverInfo stCurLoverInfo
        {
            get { return _stCurLoverInfo; }
            set { _stCurLoverInfo = value; }
        }
        /// <summary>
        /// Starts null and is created lazily by the protobuf-net helper only when it is asked with
        /// createIfMissing true, which happens when the reader meets field numbers this contract
        /// does not declare.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Implemented explicitly, so the extension store is reached only through the IExtensible
        /// interface and never through the class's own public surface.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Bundles a guild event kind with optional guild, member and role data, a wealth amount, a
    /// list of items and a donation type.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CommonGuildEvent")]
    public class CommonGuildEvent : global::ProtoBuf.IExtensible
    {
        private GuildTaskEventType? _EventType = default(GuildTaskEventType?);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"EventType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public GuildTaskEventType EventType
        {
            // Absent reads as enmGuildTaskEvent_None, the same value a sender might set on
            // purpose; EventTypeSpecified is what separates the two.
            get { return _EventType ?? GuildTaskEventType.enmGuildTaskEvent_None; }
            set { _EventType = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool EventTypeSpecified
        {
            get { return _EventType != null; }
            set { if (value == (_EventType == null)) _EventType = value ? this.EventType : (GuildTaskEventType?)null; }
        }
        private bool ShouldSerializeEventType() => EventTypeSpecified;
        private void ResetEventType() => EventTypeSpecified = false;

        /// <summary>
        /// A null guild snapshot is simply left out; the reader gets null back rather than an empty
        /// object.
        /// </summary>
        private GuildInfo _guildInfo;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"guildInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GuildInfo guildInfo
        {
            get { return _guildInfo; }
            set { _guildInfo = value; }
        }

        /// <summary>
        /// Wealth follows the same nullable pattern: 0 from the getter may mean either "sent as 0"
        /// or "not sent".
        /// </summary>
        private int? _wealth = default(int?);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"wealth", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int wealth
        {
            get { return _wealth.GetValueOrDefault(default(int)); }
            set { _wealth = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool wealthSpecified
        {
            get { return _wealth != null; }
            set { if (value == (_wealth == null)) _wealth = value ? this.wealth : (int?)null; }
        }
        private bool ShouldSerializewealth() => wealthSpecified;
        private void Resetwealth() => wealthSpecified = false;

        /// <summary>
        /// Like guildInfo, this nested member record is present only when non-null.
        /// </summary>
        private GuildMemberInfo _roleGuildInfo;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"roleGuildInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GuildMemberInfo roleGuildInfo
        {
            get { return _roleGuildInfo; }
            set { _roleGuildInfo = value; }
        }

        private long? _roleID = default(long?);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"roleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long roleID
        {
            get { return _roleID.GetValueOrDefault(default(long)); }
            set { _roleID = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool roleIDSpecified
        {
            get { return _roleID != null; }
            set { if (value == (_roleID == null)) _roleID = value ? this.roleID : (long?)null; }
        }
        private bool ShouldSerializeroleID() => roleIDSpecified;
        private void ResetroleID() => roleIDSpecified = false;

        /// <summary>
        /// Readonly and never null; deserializing appends to this same list, so to reuse an
        /// instance callers clear it first, and an empty list writes nothing.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ItemBase> _arrItem = new global::System.Collections.Generic.List<ItemBase>();
        [global::ProtoBuf.ProtoMember(6, Name = @"arrItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ItemBase> arrItem { get { return _arrItem; } }

        /// <summary>
        /// Member name spellings are the wire names given in the attributes, so changing Name here
        /// would break compatibility with other peers.
        /// </summary>
        private GuildDoanteType? _nGuildDoanateType = default(GuildDoanteType?);
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"nGuildDoanateType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public GuildDoanteType nGuildDoanateType
        {
            // When the donation type is absent the getter falls back to enmGuildDonateType_commom,
            // so absent and explicitly common read alike unless nGuildDoanateTypeSpecified is
            // checked.
            get { return _nGuildDoanateType ?? GuildDoanteType.enmGuildDonateType_commom; }
            set { _nGuildDoanateType = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nGuildDoanateTypeSpecified
        {
            get { return _nGuildDoanateType != null; }
            set { if (value == (_nGuildDoanateType == null)) _nGuildDoanateType = value ? this.nGuildDoanateType : (GuildDoanteType?)null; }
        }
        private bool ShouldSerializenGuildDoanateType() => nGuildDoanateTypeSpecified;
        private void ResetnGuildDoanateType() => nGuildDoanateTypeSpecified = false;

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Carries a rank type plus several repeated columns of IDs, values and keys for a rank update.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RankUpdateEvent")]
    public class RankUpdateEvent : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Field number 2 even though it is declared first. Without IsPacked, each element is
        /// written as its own tagged varint; for example, three IDs produce three separate
        /// tag-value pairs.
        /// </summary>
        private readonly global::System.Collections.Generic.List<long> _roleID = new global::System.Collections.Generic.List<long>();
        [global::ProtoBuf.ProtoMember(2, Name = @"roleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<long> roleID { get { return _roleID; } }

        /// <summary>
        /// Nothing in this class ties the lengths of these lists together; a reader pairing them by
        /// index has to rely on the sender filling them in step.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _rankValue = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(3, Name = @"rankValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> rankValue { get { return _rankValue; } }

        /// <summary>
        /// key1 to key3 are fields 4 to 6, and each is written only when it holds at least one
        /// element.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _key1 = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(4, Name = @"key1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> key1 { get { return _key1; } }

        private readonly global::System.Collections.Generic.List<int> _key2 = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(5, Name = @"key2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> key2 { get { return _key2; } }

        private readonly global::System.Collections.Generic.List<int> _key3 = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(6, Name = @"key3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> key3 { get { return _key3; } }

        /// <summary>
        /// otherID is field 7 and uses the same unpacked varint encoding as roleID.
        /// </summary>
        private readonly global::System.Collections.Generic.List<long> _otherID = new global::System.Collections.Generic.List<long>();
        [global::ProtoBuf.ProtoMember(7, Name = @"otherID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<long> otherID { get { return _otherID; } }

        /// <summary>
        /// Field number 1 despite appearing last; the numbers in the attributes, not the
        /// declaration order, fix each member's identity on the wire.
        /// </summary>
        private RankType? _rankType = default(RankType?);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"rankType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public RankType rankType
        {
            // Absent reads as enmRankType_None.
            get { return _rankType ?? RankType.enmRankType_None; }
            set { _rankType = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool rankTypeSpecified
        {
            get { return _rankType != null; }
            set { if (value == (_rankType == null)) _rankType = value ? this.rankType : (RankType?)null; }
        }
        private bool ShouldSerializerankType() => rankTypeSpecified;
        private void ResetrankType() => rankTypeSpecified = false;

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Describes an action on one item by one role, with an action kind and a list of integer
    /// options.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ItemActionEvent")]
    public class ItemActionEvent : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Same nullable pattern as the other IDs; 0 from the getter is ambiguous without
        /// nRoleIDSpecified.
        /// </summary>
        private long? _nRoleID = default(long?);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"nRoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long nRoleID
        {
            get { return _nRoleID.GetValueOrDefault(default(long)); }
            set { _nRoleID = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nRoleIDSpecified
        {
            get { return _nRoleID != null; }
            set { if (value == (_nRoleID == null)) _nRoleID = value ? this.nRoleID : (long?)null; }
        }
        private bool ShouldSerializenRoleID() => nRoleIDSpecified;
        private void ResetnRoleID() => nRoleIDSpecified = false;

        /// <summary>
        /// Item IDs are ints here, while role IDs are longs; the two differ in width on the wire as
        /// well as in memory.
        /// </summary>
        private int? _nItemID = default(int?);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"nItemID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nItemID
        {
            get { return _nItemID.GetValueOrDefault(default(int)); }
            set { _nItemID = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nItemIDSpecified
        {
            get { return _nItemID != null; }
            set { if (value == (_nItemID == null)) _nItemID = value ? this.nItemID : (int?)null; }
        }
        private bool ShouldSerializenItemID() => nItemIDSpecified;
        private void ResetnItemID() => nItemIDSpecified = false;

        /// <summary>
        /// Field 4 is declared ahead of field 3 (action); only the numbers matter for encoding, so
        /// the order can be changed freely but the numbers cannot.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _arrOption = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(4, Name = @"arrOption", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> arrOption { get { return _arrOption; } }

        /// <summary>
        /// Absent reads as enmItemAction_None; set actionSpecified false, or call Reset through the
        /// serializer, to stop the action from being written.
        /// </summary>
        private ItemAction? _action = default(ItemAction?);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"action", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ItemAction action
        {
            get { return _action ?? ItemAction.enmItemAction_None; }
            set { _action = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool actionSpecified
        {
            get { return _action != null; }
            set { if (value == (_action == null)) _action = value ? this.action : (ItemAction?)null; }
        }
        private bool ShouldSerializeaction() => actionSpecified;
        private void Resetaction() => actionSpecified = false;

        /// <summary>
        /// Each message class keeps its own extension store, so unknown fields survive a
        /// read-then-write round trip only on the instance that read them.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006

/*
 * Defines protobuf-net message contracts for prize, activity-action, special-activity and
 * guild-activity exchanges, as request, response and notification classes. Each optional scalar is
 * held in a nullable backing field, so null means the field is absent and the public getter
 * returns a default value instead. The paired Specified property, ShouldSerialize method and Reset
 * method all read or write that same backing field, and protobuf-net uses them to decide whether
 * the field is written. Repeated fields are get-only lists that deserialization fills in place.
 * Each class keeps an extension object so unknown fields can be stored by the library.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
namespace RALSAVO
{
    /// <summary>
    /// Request carrying one optional integer ID as field 1 and nothing else.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ACSGetPrizeReq")]
    public class ACSGetPrizeReq : global::ProtoBuf.IExtensible, global::ProtoBuf.IReq
    {
        /// <summary>
        /// Null means the ID was never set or never received, which is different from an explicit
        /// 0.
        /// </summary>
        private int? _nID;
        /// <summary>
        /// TwosComplement writes a plain varint, so a negative ID such as -1 takes ten bytes on the
        /// wire, while small positive IDs take one or two.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nID
        {
            // When absent this returns 0, so callers must check nIDSpecified to tell a missing ID
            // from an ID of 0.
            get { return _nID ?? default(int); }
            set { _nID = value; }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool nIDSpecified
        {
            get { return _nID != null; }
            // The assignment runs only when presence would change: setting true on an absent field
            // stores the current getter value, which is 0; setting false on a present field clears
            // it to null; setting true on an already present field, or false on an absent one,
            // does nothing.
            set { if (value == (_nID == null)) _nID = value ? this.nID : (int?)null; }
        }
        /// <summary>
        /// protobuf-net finds this method by name and skips writing field 1 when it returns false,
        /// so an absent ID stays absent after a round trip.
        /// </summary>
        private bool ShouldSerializenID() { return nIDSpecified; }
        /// <summary>
        /// Clearing goes through the Specified setter, which turns a present value back into null.
        /// </summary>
        private void ResetnID() { nIDSpecified = false; }
        /// <summary>
        /// Starts as null and is created lazily by the library; it holds fields that this contract
        /// does not declare.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Delegates to protobuf-net, which allocates storage into the field only when
        /// createIfMissing is true and otherwise may hand back the current null.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Response to the prize request: an error code and the list of items awarded.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ACSGetPrizeResp")]
    public class ACSGetPrizeResp : global::ProtoBuf.IExtensible, global::ProtoBuf.IResp
    {
        public ACSGetPrizeResp()
        {
        }
        
        private int? _nErrorCode;
        /// <summary>
        /// ZigZag suits a code that may be negative: -1 encodes as 1 and 1 as 2, each in a single
        /// byte, where TwosComplement would spend ten bytes on -1.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nErrorCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int nErrorCode
        {
            // An absent error code reads as 0, the same as an explicit 0; use nErrorCodeSpecified
            // to tell them apart.
            get { return _nErrorCode ?? default(int); }
            set { _nErrorCode = value; }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool nErrorCodeSpecified
        {
            get { return _nErrorCode != null; }
            set { if (value == (_nErrorCode == null)) _nErrorCode = value ? this.nErrorCode : (int?)null; }
        }
        private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
        private void ResetnErrorCode() { nErrorCodeSpecified = false; }
        
        /// <summary>
        /// Readonly and created with the object, so the list is never null; callers add to it
        /// rather than replacing it.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ItemBase> _arrPrizeList = new global::System.Collections.Generic.List<ItemBase>();
        /// <summary>
        /// Repeated field 2 with no setter: deserialization appends each received ItemBase to the
        /// existing list, and an empty list writes no bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name=@"arrPrizeList")]
        public global::System.Collections.Generic.List<ItemBase> arrPrizeList
        {
            get { return _arrPrizeList; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Same shape as the prize request: a single optional integer ID in field 1.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ACSActActionReq")]
    public class ACSActActionReq : global::ProtoBuf.IExtensible, global::ProtoBuf.IReq
    {
        private int? _nID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nID
        {
            // Absent reads as 0; check nIDSpecified before treating 0 as a real ID.
            get { return _nID ?? default(int); }
            set { _nID = value; }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool nIDSpecified
        {
            get { return _nID != null; }
            // Presence toggles only on change: true on an absent field stores 0, false clears it
            // to null.
            set { if (value == (_nID == null)) _nID = value ? this.nID : (int?)null; }
        }
        private bool ShouldSerializenID() { return nIDSpecified; }
        private void ResetnID() { nIDSpecified = false; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Response to the action request, with an error code, a next free raffle time and a nested
    /// activity record.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ACSActActionResp")]
    public class ACSActActionResp : global::ProtoBuf.IExtensible, global::ProtoBuf.IResp
    {
        private int? _nErrorCode;
        /// <summary>
        /// ZigZag keeps negative error codes short on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nErrorCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int nErrorCode
        {
            get { return _nErrorCode ?? default(int); }
            set { _nErrorCode = value; }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool nErrorCodeSpecified
        {
            get { return _nErrorCode != null; }
            set { if (value == (_nErrorCode == null)) _nErrorCode = value ? this.nErrorCode : (int?)null; }
        }
        private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
        private void ResetnErrorCode() { nErrorCodeSpecified = false; }
        
        /// <summary>
        /// Null means the sender gave no time; the getter turns that into 0.
        /// </summary>
        private int? _nNextFreeRaffleTime;
        /// <summary>
        /// Field 2 uses TwosComplement, so a negative value would cost ten bytes, unlike the ZigZag
        /// error code in field 1.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nNextFreeRaffleTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nNextFreeRaffleTime
        {
            get { return _nNextFreeRaffleTime ?? default(int); }
            set { _nNextFreeRaffleTime = value; }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool nNextFreeRaffleTimeSpecified
        {
            get { return _nNextFreeRaffleTime != null; }
            // Marking the time present when absent stores 0 rather than leaving it null.
            set { if (value == (_nNextFreeRaffleTime == null)) _nNextFreeRaffleTime = value ? this.nNextFreeRaffleTime : (int?)null; }
        }
        private bool ShouldSerializenNextFreeRaffleTime() { return nNextFreeRaffleTimeSpecified; }
        private void ResetnNextFreeRaffleTime() { nNextFreeRaffleTimeSpecified = false; }
        
        /// <summary>
        /// Nested message in field 3; null means not sent.
        /// </summary>
        private ActivityInfo _activityInfo;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"activityInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public ActivityInfo activityInfo
        {
            get { return _activityInfo; }
            set { _activityInfo = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Request keyed by a 64-bit role ID in field 1.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ACSGetSpecialActInfoReq")]
    public class ACSGetSpecialActInfoReq : global::ProtoBuf.IExtensible, global::ProtoBuf.IReq
    {
        private long? _nRoleID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nRoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long nRoleID
        {
            // Absent reads as 0L, so presence must be checked through nRoleIDSpecified.
            get { return _nRoleID ?? default(long); }
            set { _nRoleID = value; }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool nRoleIDSpecified
        {
            get { return _nRoleID != null; }
            // Same toggle rule as the int fields, using a nullable long: true on absent stores 0L,
            // false clears to null.
            set { if (value == (_nRoleID == null)) _nRoleID = value ? this.nRoleID : (long?)null; }
        }
        private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }
        private void ResetnRoleID() { nRoleIDSpecified = false; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Response listing every special activity record, with an error code in field 1.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ACSGetSpecialActInfoResp")]
    public class ACSGetSpecialActInfoResp : global::ProtoBuf.IExtensible, global::ProtoBuf.IResp
    {
        public ACSGetSpecialActInfoResp()
        {
        }
        
        private int? _nErrorCode;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nErrorCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int nErrorCode
        {
            get { return _nErrorCode ?? default(int); }
            set { _nErrorCode = value; }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool nErrorCodeSpecified
        {
            get { return _nErrorCode != null; }
            // Switching presence on when absent stores an error code of 0.
            set { if (value == (_nErrorCode == null)) _nErrorCode = value ? this.nErrorCode : (int?)null; }
        }
        private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
        private void ResetnErrorCode() { nErrorCodeSpecified = false; }
        
        /// <summary>
        /// Get-only and never null; deserialization appends received SpecialActInfo entries to it.
        /// </summary>
        private readonly global::System.Collections.Generic.List<SpecialActInfo> _arrSpecialActInfo = new global::System.Collections.Generic.List<SpecialActInfo>();
        [global::ProtoBuf.ProtoMember(2, Name=@"arrSpecialActInfo")]
        public global::System.Collections.Generic.List<SpecialActInfo> arrSpecialActInfo
        {
            get { return _arrSpecialActInfo; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Notification pushing one SpecialActInfo record in field 1.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ACSGetSpecialActInfoNoti")]
    public class ACSGetSpecialActInfoNoti : global::ProtoBuf.IExtensible, global::ProtoBuf.INoti
    {
        /// <summary>
        /// Holds a single record, not a list, despite its name; null means no record was sent.
        /// </summary>
        private SpecialActInfo _arrSpecialActInfo;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"arrSpecialActInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public SpecialActInfo arrSpecialActInfo
        {
            get { return _arrSpecialActInfo; }
            set { _arrSpecialActInfo = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Request for a special action, carrying the role ID, action type, raffle card flag or count,
    /// and days since role creation.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ACSSpecialActionReq")]
    public class ACSSpecialActionReq : global::ProtoBuf.IExtensible, global::ProtoBuf.IReq
    {
        private long? _nRoleID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nRoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long nRoleID
        {
            get { return _nRoleID ?? default(long); }
            set { _nRoleID = value; }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool nRoleIDSpecified
        {
            get { return _nRoleID != null; }
            set { if (value == (_nRoleID == null)) _nRoleID = value ? this.nRoleID : (long?)null; }
        }
        private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }
        private void ResetnRoleID() { nRoleIDSpecified = false; }
        
        /// <summary>
        /// Nullable enum so an unset type can be told apart from an explicit
        /// enmSpecialActType_Null.
        /// </summary>
        private SpecialActType? _nActType;
        /// <summary>
        /// The enum is sent as its underlying integer in field 2.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nActType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public SpecialActType nActType
        {
            // Absent reads as enmSpecialActType_Null, so a reader sees the same value whether the
            // type was unset or set to that member.
            get { return _nActType ?? SpecialActType.enmSpecialActType_Null; }
            set { _nActType = value; }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool nActTypeSpecified
        {
            get { return _nActType != null; }
            // Switching presence on when absent stores enmSpecialActType_Null.
            set { if (value == (_nActType == null)) _nActType = value ? this.nActType : (SpecialActType?)null; }
        }
        private bool ShouldSerializenActType() { return nActTypeSpecified; }
        private void ResetnActType() { nActTypeSpecified = false; }
        
        /// <summary>
        /// Field 3; null means the sender did not include it and the getter returns 0.
        /// </summary>
        private int? _nUseRaffleCard;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"nUseRaffleCard", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nUseRaffleCard
        {
            get { return _nUseRaffleCard ?? default(int); }
            set { _nUseRaffleCard = value; }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool nUseRaffleCardSpecified
        {
            get { return _nUseRaffleCard != null; }
            // Same presence toggle as the other int fields: true on absent stores 0, false clears
            // to null.
            set { if (value == (_nUseRaffleCard == null)) _nUseRaffleCard = value ? this.nUseRaffleCard : (int?)null; }
        }
        private bool ShouldSerializenUseRaffleCard() { return nUseRaffleCardSpecified; }
        private void ResetnUseRaffleCard() { nUseRaffleCardSpecified = false; }
        
        /// <summary>
        /// Field 4; absent reads as 0, which collides with a real value of 0 unless
        /// createRoleDaysSpecified is checked.
        /// </summary>
        private int? _createRoleDays;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"createRoleDays", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int createRoleDays
        {
            get { return _createRoleDays ?? default(int); }
            set { _createRoleDays = value; }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool createRoleDaysSpecified
        {
            get { return _createRoleDays != null; }
            set { if (value == (_createRoleDays == null)) _createRoleDays = value ? this.createRoleDays : (int?)null; }
        }
        private bool ShouldSerializecreateRoleDays() { return createRoleDaysSpecified; }
        private void ResetcreateRoleDays() { createRoleDaysSpecified = false; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Response to the special action, returning an error code, the items granted and the updated
    /// activity record.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ACSSpecialActionResp")]
    public class ACSSpecialActionResp : global::ProtoBuf.IExtensible, global::ProtoBuf.IResp
    {
        public ACSSpecialActionResp()
        {
        }
        
        private int? _nErrorCode;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nErrorCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int nErrorCode
        {
            get { return _nErrorCode ?? default(int); }
            set { _nErrorCode = value; }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool nErrorCodeSpecified
        {
            get { return _nErrorCode != null; }
            // Switching presence on when absent stores an error code of 0.
            set { if (value == (_nErrorCode == null)) _nErrorCode = value ? this.nErrorCode : (int?)null; }
        }
        private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
        private void ResetnErrorCode() { nErrorCodeSpecified = false; }
        
        /// <summary>
        /// Readonly list for field 2, filled in place during deserialization and never null.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ItemBase> _itemList = new global::System.Collections.Generic.List<ItemBase>();
        [global::ProtoBuf.ProtoMember(2, Name=@"itemList")]
        public global::System.Collections.Generic.List<ItemBase> itemList
        {
            get { return _itemList; }
        }
        
        /// <summary>
        /// Nested record in field 3; null means not sent and nothing is written for it.
        /// </summary>
        private SpecialActInfo _stSpecialActInfo;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"stSpecialActInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public SpecialActInfo stSpecialActInfo
        {
            get { return _stSpecialActInfo; }
            set { _stSpecialActInfo = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Notification whose only payload is a list of ActForOtherServer entries in field 1.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ACSActForOtherServerNoti")]
    public class ACSActForOtherServerNoti : global::ProtoBuf.IExtensible, global::ProtoBuf.INoti
    {
        /// <summary>
        /// Readonly and never null; an empty list writes no field 1 bytes at all.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ActForOtherServer> _arrActNoti = new global::System.Collections.Generic.List<ActForOtherServer>();
        [global::ProtoBuf.ProtoMember(1, Name=@"arrActNoti")]
        public global::System.Collections.Generic.List<ActForOtherServer> arrActNoti
        {
            get { return _arrActNoti; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Request for guild activity info, filtered by activity type in field 1 and guild ID in field
    /// 2.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ACSGetGuildActInfoReq")]
    public class ACSGetGuildActInfoReq : global::ProtoBuf.IExtensible, global::ProtoBuf.IReq
    {
        private GuildActType? _guildActType;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"guildActType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public GuildActType guildActType
        {
            // Absent reads as enmGuildActType_Null, the same value as an explicit
            // enmGuildActType_Null.
            get { return _guildActType ?? GuildActType.enmGuildActType_Null; }
            set { _guildActType = value; }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool guildActTypeSpecified
        {
            get { return _guildActType != null; }
            // Switching presence on when absent stores enmGuildActType_Null.
            set { if (value == (_guildActType == null)) _guildActType = value ? this.guildActType : (GuildActType?)null; }
        }
        private bool ShouldSerializeguildActType() { return guildActTypeSpecified; }
        private void ResetguildActType() { guildActTypeSpecified = false; }
        
        /// <summary>
        /// Null means no guild ID was given; the getter then returns 0.
        /// </summary>
        private int? _guildID;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"guildID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int guildID
        {
            get { return _guildID ?? default(int); }
            set { _guildID = value; }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool guildIDSpecified
        {
            get { return _guildID != null; }
            // True on an absent guild ID stores 0; false clears it so field 2 is not written.
            set { if (value == (_guildID == null)) _guildID = value ? this.guildID : (int?)null; }
        }
        private bool ShouldSerializeguildID() { return guildIDSpecified; }
        private void ResetguildID() { guildIDSpecified = false; }
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Same lazy extension storage as the other messages, for fields this contract does not
        /// declare.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

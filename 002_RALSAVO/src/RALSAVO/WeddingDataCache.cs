/*
 * Declares protobuf-net message contracts for wedding data: gift entries, rank rows, a wedding
 * record, and two item shapes. Every scalar field follows one pattern. A nullable backing field
 * records whether the value is present, the public property reads the type's default when it is
 * absent, and a companion Specified property toggles presence. ShouldSerialize and Reset hooks let
 * protobuf-net skip absent fields. WeddingInfo holds a list of WeddingGiftInfo, and each gift
 * holds a list of ItemBase. WeddingRankInfo and ItemExtra stand alone here. Each class keeps an
 * extension object so that fields with tags unknown to the contract survive a read-then-write
 * round trip.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
namespace RALSAVO
{
    /// <summary>
    /// A single gift entry: the giver's role id (tag 1), a price (tag 2) and the items given (tag
    /// 3). The tag numbers, not the property names, identify fields on the wire. Renaming a
    /// property keeps compatibility, but renumbering a tag breaks it with data already written.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"WeddingGiftInfo")]
    [global::System.Serializable]
    public class WeddingGiftInfo : global::ProtoBuf.IExtensible
    {
        private long? _nRoleID;

        /// <summary>
        /// TwosComplement writes a plain varint, so a negative role id costs ten bytes on the wire.
        /// An explicitly set 0 is still written, because presence comes from the nullable field,
        /// not from the value.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"nRoleID", DataFormat= global::ProtoBuf.DataFormat.TwosComplement)]
        public long nRoleID
        {
            // Reads 0 when the field is absent. Callers that must tell "absent" from "zero" have
            // to check nRoleIDSpecified.
            get { return _nRoleID ?? default(long); }
            set { _nRoleID = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nRoleIDSpecified
        {
            get { return _nRoleID != null; }
            // Acts only when the requested state differs from the current one. Trace: with the
            // field null, setting true gives true == (null == null), so the field takes
            // this.nRoleID, which reads 0, and 0 becomes present. With the field holding 5,
            // setting false gives false == false, so the field becomes null and the 5 is lost.
            // Setting true while present, or false while absent, changes nothing.
            set { if (value == (_nRoleID == null))_nRoleID = value ? this.nRoleID : (long?)null; }
        }
        /// <summary>
        /// protobuf-net calls ShouldSerialize{Name} before writing a member; returning false omits
        /// the field from the output entirely.
        /// </summary>
        private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }
        /// <summary>
        /// The Reset hook clears presence through the Specified setter, returning the field to the
        /// absent state.
        /// </summary>
        private void ResetnRoleID() { nRoleIDSpecified = false; }

        /// <summary>
        /// Same presence pattern as the role id, but 32-bit. A price above int.MaxValue cannot be
        /// held here.
        /// </summary>
        private int? _nPrice;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"nPrice", DataFormat= global::ProtoBuf.DataFormat.TwosComplement)]
        public int nPrice
        {
            get { return _nPrice ?? default(int); }
            set { _nPrice = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nPriceSpecified
        {
            get { return _nPrice != null; }
            set { if (value == (_nPrice == null))_nPrice = value ? this.nPrice : (int?)null; }
        }
        private bool ShouldSerializenPrice() { return nPriceSpecified; }
        private void ResetnPrice() { nPriceSpecified = false; }

        /// <summary>
        /// Readonly with no setter, so deserialization adds elements into this same list instance.
        /// Reading into an object that already holds items appends to them rather than replacing
        /// them.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ItemBase> _arrItemBase = new global::System.Collections.Generic.List<ItemBase>();
        /// <summary>
        /// A repeated field has no presence hook. An empty list writes nothing, so "empty" and
        /// "absent" look the same after a round trip.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name = @"arrItemBase", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ItemBase> arrItemBase
        {
            get { return _arrItemBase; }
        }

        /// <summary>
        /// Storage for fields whose tags this contract does not declare. It stays null until
        /// something asks for it to be created.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Explicit interface implementation that defers to protobuf-net's Extensible helper. That
        /// helper allocates the extension store only when createIfMissing is true.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A single ranking row: rank (tag 1), wedding id (2), groom name and id (3, 4), bride name and
    /// id (5, 6), luxury (7) and state (8). Every field is optional and follows the nullable
    /// presence pattern.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"WeddingRankInfo")]
    [global::System.Serializable]
    public class WeddingRankInfo : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Rank position as a 32-bit value. The code imposes no lower bound, so 0 and negatives are
        /// stored and sent unchanged.
        /// </summary>
        private int? _nRank;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"nRank", DataFormat= global::ProtoBuf.DataFormat.TwosComplement)]
        public int nRank
        {
            get { return _nRank ?? default(int); }
            set { _nRank = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nRankSpecified
        {
            get { return _nRank != null; }
            set { if (value == (_nRank == null))_nRank = value ? this.nRank : (int?)null; }
        }
        private bool ShouldSerializenRank() { return nRankSpecified; }
        private void ResetnRank() { nRankSpecified = false; }

        /// <summary>
        /// The wedding id here is a 32-bit int, the same width as WeddingInfo.nWeddingID, so values
        /// copy between the two messages directly.
        /// </summary>
        private int? _nWeddingID;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"nWeddingID", DataFormat= global::ProtoBuf.DataFormat.TwosComplement)]
        public int nWeddingID
        {
            get { return _nWeddingID ?? default(int); }
            set { _nWeddingID = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nWeddingIDSpecified
        {
            get { return _nWeddingID != null; }
            set { if (value == (_nWeddingID == null))_nWeddingID = value ? this.nWeddingID : (int?)null; }
        }
        private bool ShouldSerializenWeddingID() { return nWeddingIDSpecified; }
        private void ResetnWeddingID() { nWeddingIDSpecified = false; }

        /// <summary>
        /// Null marks the name as absent. An empty string is a distinct, present value.
        /// </summary>
        private string _szGroomName;

        /// <summary>
        /// The Default format for a string writes it as a length-prefixed UTF-8 field.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"szGroomName", DataFormat= global::ProtoBuf.DataFormat.Default)]
        public string szGroomName
        {
            // Reads "" when absent, so through this property an unset name and an empty name look
            // identical. Only szGroomNameSpecified separates them.
            get { return _szGroomName ?? ""; }
            set { _szGroomName = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool szGroomNameSpecified
        {
            get { return _szGroomName != null; }
            // Turning presence on while absent stores "", because the getter supplies the empty
            // string. Assigning "" directly has the same effect and writes a zero-length field.
            set { if (value == (_szGroomName == null))_szGroomName = value ? this.szGroomName : (string)null; }
        }
        private bool ShouldSerializeszGroomName() { return szGroomNameSpecified; }
        private void ResetszGroomName() { szGroomNameSpecified = false; }
         
        /// <summary>
        /// The groom id is 64-bit here, unlike the 32-bit nGroomID in WeddingInfo. A value moved
        /// from this message into that one needs an explicit cast and must fit in an int.
        /// </summary>
        private long? _nGroomID;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"nGroomID", DataFormat= global::ProtoBuf.DataFormat.TwosComplement)]
        public long nGroomID
        {
            get { return _nGroomID ?? default(long); }
            set { _nGroomID = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nGroomIDSpecified
        {
            get { return _nGroomID != null; }
            set { if (value == (_nGroomID == null))_nGroomID = value ? this.nGroomID : (long?)null; }
        }
        private bool ShouldSerializenGroomID() { return nGroomIDSpecified; }
        private void ResetnGroomID() { nGroomIDSpecified = false; }

        /// <summary>
        /// Same string presence rules as szGroomName: null is absent, and the getter reads "".
        /// </summary>
        private string _szBrideName;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"szBrideName", DataFormat= global::ProtoBuf.DataFormat.Default)]
        public string szBrideName
        {
            get { return _szBrideName ?? ""; }
            set { _szBrideName = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool szBrideNameSpecified
        {
            get { return _szBrideName != null; }
            set { if (value == (_szBrideName == null))_szBrideName = value ? this.szBrideName : (string)null; }
        }
        private bool ShouldSerializeszBrideName() { return szBrideNameSpecified; }
        private void ResetszBrideName() { szBrideNameSpecified = false; }

        /// <summary>
        /// A 64-bit bride id, paired with nBrideID in WeddingInfo, which is 32-bit. The same range
        /// caution applies when copying between them.
        /// </summary>
        private long? _nBrideID;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"nBrideID", DataFormat= global::ProtoBuf.DataFormat.TwosComplement)]
        public long nBrideID
        {
            get { return _nBrideID ?? default(long); }
            set { _nBrideID = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nBrideIDSpecified
        {
            get { return _nBrideID != null; }
            set { if (value == (_nBrideID == null))_nBrideID = value ? this.nBrideID : (long?)null; }
        }
        private bool ShouldSerializenBrideID() { return nBrideIDSpecified; }
        private void ResetnBrideID() { nBrideIDSpecified = false; }

        /// <summary>
        /// Luxury level as a plain int. This contract defines no range or meaning for it.
        /// </summary>
        private int? _nLuxury;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"nLuxury", DataFormat= global::ProtoBuf.DataFormat.TwosComplement)]
        public int nLuxury
        {
            get { return _nLuxury ?? default(int); }
            set { _nLuxury = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nLuxurySpecified
        {
            get { return _nLuxury != null; }
            set { if (value == (_nLuxury == null))_nLuxury = value ? this.nLuxury : (int?)null; }
        }
        private bool ShouldSerializenLuxury() { return nLuxurySpecified; }
        private void ResetnLuxury() { nLuxurySpecified = false; }

        /// <summary>
        /// State code as a plain int. Any meaning for particular values lives outside this
        /// contract.
        /// </summary>
        private int? _nState;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"nState", DataFormat= global::ProtoBuf.DataFormat.TwosComplement)]
        public int nState
        {
            get { return _nState ?? default(int); }
            set { _nState = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nStateSpecified
        {
            get { return _nState != null; }
            set { if (value == (_nState == null))_nState = value ? this.nState : (int?)null; }
        }
        private bool ShouldSerializenState() { return nStateSpecified; }
        private void ResetnState() { nStateSpecified = false; }

        /// <summary>
        /// Holds unknown fields for this message, created on demand as in WeddingGiftInfo.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A single wedding record: wedding id, groom and bride ids, stage, create and end times,
    /// luxury, and its gift list under tag 8. Gifts nest items, so the message tree is two levels
    /// deep below this class.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"WeddingInfo")]
    [global::System.Serializable]
    public class WeddingInfo : global::ProtoBuf.IExtensible
    {
        private int? _nWeddingID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"nWeddingID", DataFormat= global::ProtoBuf.DataFormat.TwosComplement)]
        public int nWeddingID
        {
            get { return _nWeddingID ?? default(int); }
            set { _nWeddingID = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nWeddingIDSpecified
        {
            get { return _nWeddingID != null; }
            set { if (value == (_nWeddingID == null))_nWeddingID = value ? this.nWeddingID : (int?)null; }
        }
        private bool ShouldSerializenWeddingID() { return nWeddingIDSpecified; }
        private void ResetnWeddingID() { nWeddingIDSpecified = false; }

        /// <summary>
        /// Groom and bride ids in this message are 32-bit, while WeddingRankInfo carries them as
        /// 64-bit.
        /// </summary>
        private int? _nGroomID;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"nGroomID", DataFormat= global::ProtoBuf.DataFormat.TwosComplement)]
        public int nGroomID
        {
            get { return _nGroomID ?? default(int); }
            set { _nGroomID = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nGroomIDSpecified
        {
            get { return _nGroomID != null; }
            set { if (value == (_nGroomID == null))_nGroomID = value ? this.nGroomID : (int?)null; }
        }
        private bool ShouldSerializenGroomID() { return nGroomIDSpecified; }
        private void ResetnGroomID() { nGroomIDSpecified = false; }

        private int? _nBrideID;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"nBrideID", DataFormat= global::ProtoBuf.DataFormat.TwosComplement)]
        public int nBrideID
        {
            get { return _nBrideID ?? default(int); }
            set { _nBrideID = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nBrideIDSpecified
        {
            get { return _nBrideID != null; }
            set { if (value == (_nBrideID == null))_nBrideID = value ? this.nBrideID : (int?)null; }
        }
        private bool ShouldSerializenBrideID() { return nBrideIDSpecified; }
        private void ResetnBrideID() { nBrideIDSpecified = false; }

        /// <summary>
        /// Stage as a plain int. The code defines no set of valid stages.
        /// </summary>
        private int? _nWeddingStage;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"nWeddingStage", DataFormat= global::ProtoBuf.DataFormat.TwosComplement)]
        public int nWeddingStage
        {
            get { return _nWeddingStage ?? default(int); }
            set { _nWeddingStage = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nWeddingStageSpecified
        {
            get { return _nWeddingStage != null; }
            set { if (value == (_nWeddingStage == null))_nWeddingStage = value ? this.nWeddingStage : (int?)null; }
        }
        private bool ShouldSerializenWeddingStage() { return nWeddingStageSpecified; }
        private void ResetnWeddingStage() { nWeddingStageSpecified = false; }

        /// <summary>
        /// Stored as a 32-bit signed int. The contract fixes no unit or epoch, so any conversion to
        /// a date happens elsewhere.
        /// </summary>
        private int? _nCreateTime;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"nCreateTime", DataFormat= global::ProtoBuf.DataFormat.TwosComplement)]
        public int nCreateTime
        {
            get { return _nCreateTime ?? default(int); }
            set { _nCreateTime = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nCreateTimeSpecified
        {
            get { return _nCreateTime != null; }
            set { if (value == (_nCreateTime == null))_nCreateTime = value ? this.nCreateTime : (int?)null; }
        }
        private bool ShouldSerializenCreateTime() { return nCreateTimeSpecified; }
        private void ResetnCreateTime() { nCreateTimeSpecified = false; }

        /// <summary>
        /// Same 32-bit representation as nCreateTime. Nothing here checks that the end time follows
        /// the create time.
        /// </summary>
        private int? _nEndTime;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"nEndTime", DataFormat= global::ProtoBuf.DataFormat.TwosComplement)]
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
            set { if (value == (_nEndTime == null))_nEndTime = value ? this.nEndTime : (int?)null; }
        }
        private bool ShouldSerializenEndTime() { return nEndTimeSpecified; }
        private void ResetnEndTime() { nEndTimeSpecified = false; }

        private int? _nLuxury;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"nLuxury", DataFormat= global::ProtoBuf.DataFormat.TwosComplement)]
        public int nLuxury
        {
            get { return _nLuxury ?? default(int); }
            set { _nLuxury = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nLuxurySpecified
        {
            get { return _nLuxury != null; }
            set { if (value == (_nLuxury == null))_nLuxury = value ? this.nLuxury : (int?)null; }
        }
        private bool ShouldSerializenLuxury() { return nLuxurySpecified; }
        private void ResetnLuxury() { nLuxurySpecified = false; }

        /// <summary>
        /// Gift entries for this wedding. As with the item list, deserialization appends into this
        /// instance, and each gift brings its own item list.
        /// </summary>
        private readonly global::System.Collections.Generic.List<WeddingGiftInfo> _arrGiftInfo = new global::System.Collections.Generic.List<WeddingGiftInfo>();
        [global::ProtoBuf.ProtoMember(8, Name = @"arrGiftInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<WeddingGiftInfo> arrGiftInfo
        {
            get { return _arrGiftInfo; }
        }

        /// <summary>
        /// Unknown-field storage for this message, allocated lazily through the Extensible helper.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// An item id and quantity pair, used as the element type of WeddingGiftInfo.arrItemBase.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"ItemBase")]
    [global::System.Serializable]
    public class ItemBase : global::ProtoBuf.IExtensible
    {
        private int? _nItemID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"nItemID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nItemID
        {
            get { return _nItemID ?? default(int); }
            set { _nItemID = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nItemIDSpecified
        {
            get { return _nItemID != null; }
            set { if (value == (_nItemID == null)) _nItemID = value ? this.nItemID : (int?)null; }
        }
        private bool ShouldSerializenItemID() { return nItemIDSpecified; }
        private void ResetnItemID() { nItemIDSpecified = false; }

        /// <summary>
        /// Quantity is unsigned, so the TwosComplement varint never hits the ten-byte negative
        /// case. Values run from 0 to uint.MaxValue.
        /// </summary>
        private uint? _nQuantity;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"nQuantity", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nQuantity
        {
            // Reads 0 when absent. Check nQuantitySpecified to tell a sent zero from a missing
            // value.
            get { return _nQuantity ?? default(uint); }
            set { _nQuantity = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nQuantitySpecified
        {
            get { return _nQuantity != null; }
            set { if (value == (_nQuantity == null))_nQuantity = value ? this.nQuantity : (uint?)null; }
        }
        private bool ShouldSerializenQuantity() { return nQuantitySpecified; }
        private void ResetnQuantity() { nQuantitySpecified = false; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// An item with an instance id (tag 1), item id (tag 2), quantity (tag 3) and time tick (tag
    /// 4). Its nItemID sits at tag 2, whereas ItemBase uses tag 1, so bytes of one cannot be parsed
    /// as the other.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"ItemExtra")]
    [global::System.Serializable]
    public class ItemExtra : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// A 64-bit unsigned instance id. Its full range, up to ulong.MaxValue, is carried as an
        /// unsigned varint.
        /// </summary>
        private ulong? _nItemInsID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"nItemInsID", DataFormat= global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong nItemInsID
        {
            get { return _nItemInsID ?? default(ulong); }
            set { _nItemInsID = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nItemInsIDSpecified
        {
            get { return _nItemInsID != null; }
            set { if (value == (_nItemInsID == null))_nItemInsID = value ? this.nItemInsID : (ulong?)null; }
        }
        private bool ShouldSerializenItemInsID() { return nItemInsIDSpecified; }
        private void ResetnItemInsID() { nItemInsIDSpecified = false; }

        /// <summary>
        /// Same meaning of nItemID as in ItemBase, but under tag 2 instead of 1.
        /// </summary>
        private int? _nItemID;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"nItemID", DataFormat= global::ProtoBuf.DataFormat.TwosComplement)]
        public int nItemID
        {
            get { return _nItemID ?? default(int); }
            set { _nItemID = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nItemIDSpecified
        {
            get { return _nItemID != null; }
            set { if (value == (_nItemID == null))_nItemID = value ? this.nItemID : (int?)null; }
        }
        private bool ShouldSerializenItemID() { return nItemIDSpecified; }
        private void ResetnItemID() { nItemIDSpecified = false; }

        /// <summary>
        /// Unsigned quantity with the same presence rules as ItemBase.nQuantity.
        /// </summary>
        private uint? _nQuantity;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"nQuantity", DataFormat= global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nQuantity
        {
            get { return _nQuantity ?? default(uint); }
            set { _nQuantity = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nQuantitySpecified
        {
            get { return _nQuantity != null; }
            set { if (value == (_nQuantity == null)) _nQuantity = value ? this.nQuantity : (uint?)null; }
        }
        private bool ShouldSerializenQuantity() { return nQuantitySpecified; }
        private void ResetnQuantity() { nQuantitySpecified = false; }

        /// <summary>
        /// An unsigned 32-bit tick. This contract fixes no unit or starting point for it.
        /// </summary>
        private uint? _nTimeTick;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"nTimeTick", DataFormat= global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nTimeTick
        {
            get { return _nTimeTick ?? default(uint); }
            set { _nTimeTick = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nTimeTickSpecified
        {
            get { return _nTimeTick != null; }
            set { if (value == (_nTimeTick == null))_nTimeTick = value ? this.nTimeTick : (uint?)null; }
        }
        private bool ShouldSerializenTimeTick() { return nTimeTickSpecified; }
        private void ResetnTimeTick() { nTimeTickSpecified = false; }

        /// <summary>
        /// Unknown-field storage for ItemExtra, following the same lazy pattern as the other
        /// messages.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

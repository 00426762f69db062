/*
 * Defines two protobuf-net message contracts whose scalar members each track whether they are
 * present separately from their value. Each scalar sits in a nullable backing field: null means it
 * was never set or received, and the public property then reads back zero or an enum default. A
 * companion Specified property exposes that presence. The private ShouldSerialize and Reset
 * methods, which protobuf-net finds by their names, make the serializer write a field only while
 * it is present. Fields that match no member are kept through the IExtensible extension object, so
 * decoding and re-encoding does not drop them.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace RALSAVO
{
    /// <summary>
    /// Carries one item record. The ProtoMember numbers 1 to 8 and 10 to 17 are each member's
    /// identity on the wire, so a number must keep its meaning for peers that decode the same
    /// bytes.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ItemUnit")]
    public class ItemUnit : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Leaves every backing field null, so a new instance encodes to an empty message until
        /// properties are assigned.
        /// </summary>
        public ItemUnit() {}

        /// <summary>
        /// Null is the absent state; any value, including zero, means present and will be written.
        /// </summary>
        private ulong? _nItemInsID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nItemInsID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong nItemInsID
        {
            // An absent field reads as 0, so the getter alone cannot tell an unset field from one
            // sent as 0; check nItemInsIDSpecified for that.
            get { return _nItemInsID ?? default(ulong); }
            // Any assignment marks the field present, even 0, so assigning 0 still puts field 1 on
            // the wire.
            set { _nItemInsID = value; }
        }
        /// <summary>
        /// Presence flag for nItemInsID. XmlIgnore keeps it out of XML output and Browsable(false)
        /// hides it from property grids, while protobuf-net consults it through the ShouldSerialize
        /// method below.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nItemInsIDSpecified
        {
            get { return _nItemInsID != null; }
            // Acts only when the requested state differs from the current one. Example: with
            // _nItemInsID null, setting true stores this.nItemInsID, which is 0, making a present
            // zero. With _nItemInsID at 42, setting true changes nothing, and setting false clears
            // it to null, discarding 42.
            set { if (value == (_nItemInsID == null)) _nItemInsID = value ? this.nItemInsID : (ulong?)null; }
        }
        /// <summary>
        /// protobuf-net calls this by name before writing field 1 and skips the field when it
        /// returns false.
        /// </summary>
        private bool ShouldSerializenItemInsID() { return nItemInsIDSpecified; }
        /// <summary>
        /// Called by name to reset the member; it clears presence rather than storing 0.
        /// </summary>
        private void ResetnItemInsID() { nItemInsIDSpecified = false; }

        /// <summary>
        /// Uses the same nullable-with-presence pattern as field 1, and the notes there apply to
        /// each scalar member below.
        /// </summary>
        private int? _nItemID;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nItemID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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

        //ItemType
        private int? _nItemType;
        /// <summary>
        /// With TwosComplement a signed int is written as a plain varint, so a negative value takes
        /// ten bytes while zero and small positives take one.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"nItemType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nItemType
        {
            get { return _nItemType ?? default(int); }
            set { _nItemType = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nItemTypeSpecified
        {
            get { return _nItemType != null; }
            set { if (value == (_nItemType == null)) _nItemType = value ? this.nItemType : (int?)null; }
        }
        private bool ShouldSerializenItemType() { return nItemTypeSpecified; }
        private void ResetnItemType() { nItemTypeSpecified = false; }

        //道具副类型
        private int? _nKind;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"nKind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nKind
        {
            get { return _nKind ?? default(int); }
            set { _nKind = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nKindSpecified
        {
            get { return _nKind != null; }
            set { if (value == (_nKind == null)) _nKind = value ? this.nKind : (int?)null; }
        }
        private bool ShouldSerializenKind() { return nKindSpecified; }
        private void ResetnKind() { nKindSpecified = false; }

        /// <summary>
        /// Held as a nullable enum so that an unset field can be told apart from one set to the
        /// enum's default member.
        /// </summary>
        private RALSAVO.UseMeans? _useMeans;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"useMeans", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public UseMeans useMeans
        {
            // An absent field reads as enmUseMeans_None, so a check against None cannot
            // distinguish unset from an explicit None without useMeansSpecified.
            get { return _useMeans ?? UseMeans.enmUseMeans_None; }
            set { _useMeans = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool useMeansSpecified
        {
            get { return _useMeans != null; }
            // Setting true on an absent field stores enmUseMeans_None as an explicit value that
            // will then be serialized.
            set { if (value == (_useMeans == null)) _useMeans = value ? this.useMeans : (RALSAVO.UseMeans?)null; }
        }
        private bool ShouldSerializeuseMeans() { return useMeansSpecified; }
        private void ResetuseMeans() { useMeansSpecified = false; }

        private uint? _nQuantity;
        /// <summary>
        /// Unsigned, so values above int.MaxValue are valid; they are encoded as varints of at most
        /// five bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"nQuantity", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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

        private uint? _nOwnTick;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"nOwnTick", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nOwnTick
        {
            get { return _nOwnTick ?? default(uint); }
            set { _nOwnTick = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nOwnTickSpecified
        {
            get { return _nOwnTick != null; }
            set { if (value == (_nOwnTick == null)) _nOwnTick = value ? this.nOwnTick : (uint?)null; }
        }
        private bool ShouldSerializenOwnTick() { return nOwnTickSpecified; }
        private void ResetnOwnTick() { nOwnTickSpecified = false; }

        private int? _nItemState;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"nItemState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nItemState
        {
            get { return _nItemState ?? default(int); }
            set { _nItemState = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nItemStateSpecified
        {
            get { return _nItemState != null; }
            set { if (value == (_nItemState == null)) _nItemState = value ? this.nItemState : (int?)null; }
        }
        private bool ShouldSerializenItemState() { return nItemStateSpecified; }
        private void ResetnItemState() { nItemStateSpecified = false; }

        //装扮 位置 坑位
        private int? _nDress;
        /// <summary>
        /// Field number 9 has no member in this class; if a decoded message carries it,
        /// protobuf-net keeps it in the extension object rather than in a property.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"nDress", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nDress
        {
            get { return _nDress ?? default(int); }
            set { _nDress = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nDressSpecified
        {
            get { return _nDress != null; }
            set { if (value == (_nDress == null)) _nDress = value ? this.nDress : (int?)null; }
        }
        private bool ShouldSerializenDress() { return nDressSpecified; }
        private void ResetnDress() { nDressSpecified = false; }

        private int? _nAttent;
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"nAttent", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nAttent
        {
            get { return _nAttent ?? default(int); }
            set { _nAttent = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nAttentSpecified
        {
            get { return _nAttent != null; }
            set { if (value == (_nAttent == null)) _nAttent = value ? this.nAttent : (int?)null; }
        }
        private bool ShouldSerializenAttent() { return nAttentSpecified; }
        private void ResetnAttent() { nAttentSpecified = false; }

        private RALSAVO.ItemRarity? _rarity;
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"rarity", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ItemRarity rarity
        {
            // An absent rarity reads as enmItemRarity_Lv1, so an item with no rarity on the wire
            // looks the same as a Lv1 item unless raritySpecified is checked.
            get { return _rarity ?? ItemRarity.enmItemRarity_Lv1; }
            set { _rarity = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool raritySpecified
        {
            get { return _rarity != null; }
            // Setting true on an absent rarity stores enmItemRarity_Lv1 explicitly, so that value
            // is then written under number 12.
            set { if (value == (_rarity == null)) _rarity = value ? this.rarity : (RALSAVO.ItemRarity?)null; }
        }
        private bool ShouldSerializerarity() { return raritySpecified; }
        private void Resetrarity() { raritySpecified = false; }

        private int? _nRank;
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"nRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
            set { if (value == (_nRank == null)) _nRank = value ? this.nRank : (int?)null; }
        }
        private bool ShouldSerializenRank() { return nRankSpecified; }
        private void ResetnRank() { nRankSpecified = false; }

        private int? _nMaxRank;
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"nMaxRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nMaxRank
        {
            get { return _nMaxRank ?? default(int); }
            set { _nMaxRank = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nMaxRankSpecified
        {
            get { return _nMaxRank != null; }
            set { if (value == (_nMaxRank == null)) _nMaxRank = value ? this.nMaxRank : (int?)null; }
        }
        private bool ShouldSerializenMaxRank() { return nMaxRankSpecified; }
        private void ResetnMaxRank() { nMaxRankSpecified = false; }

        private int? _nLevel;
        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"nLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nLevel
        {
            get { return _nLevel ?? default(int); }
            set { _nLevel = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nLevelSpecified
        {
            get { return _nLevel != null; }
            set { if (value == (_nLevel == null)) _nLevel = value ? this.nLevel : (int?)null; }
        }
        private bool ShouldSerializenLevel() { return nLevelSpecified; }
        private void ResetnLevel() { nLevelSpecified = false; }

        /// <summary>
        /// A reference-typed member needs no Specified pair. Null is its absent state and a null
        /// member is skipped on serialization, while a non-null object is written under number 16.
        /// </summary>
        private AttrInfo _stItemAttr;
        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"stItemAttr", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public AttrInfo stItemAttr
        {
            get { return _stItemAttr; }
            set { _stItemAttr = value; }
        }
        /// <summary>
        /// Signed 64-bit, so negative IDs are accepted; under TwosComplement each negative one is
        /// encoded as a ten-byte varint.
        /// </summary>
        private long? _nBindID;
        [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"nBindID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long nBindID
        {
            get { return _nBindID ?? default(long); }
            set { _nBindID = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nBindIDSpecified
        {
            get { return _nBindID != null; }
            set { if (value == (_nBindID == null)) _nBindID = value ? this.nBindID : (long?)null; }
        }
        private bool ShouldSerializenBindID() { return nBindIDSpecified; }
        private void ResetnBindID() { nBindIDSpecified = false; }

        /// <summary>
        /// Holds fields that matched no ProtoMember number during decoding, so they can be written
        /// back out; it stays null until first needed.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// An explicit interface implementation, reachable only through IExtensible.
        /// Extensible.GetExtensionObject creates the store on the first call with createIfMissing
        /// true; with false it can return null.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    //使用限制信息
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ItemUseLimit")]
    public class ItemUseLimit : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Carries usage limits as three optional unsigned levels under numbers 1 to 3. A new
        /// instance has none present and encodes to an empty message.
        /// </summary>
        public ItemUseLimit() {}

        private uint? _nRoleLevel;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nRoleLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nRoleLevel
        {
            // An absent field reads as 0, the same value as an explicit zero; use
            // nRoleLevelSpecified when the two cases must be handled differently.
            get { return _nRoleLevel ?? default(uint); }
            set { _nRoleLevel = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nRoleLevelSpecified
        {
            get { return _nRoleLevel != null; }
            // Follows the same transition rule as the ItemUnit flags: setting true on an absent
            // field stores 0, and setting false clears a present value.
            set { if (value == (_nRoleLevel == null)) _nRoleLevel = value ? this.nRoleLevel : (uint?)null; }
        }
        private bool ShouldSerializenRoleLevel() { return nRoleLevelSpecified; }
        private void ResetnRoleLevel() { nRoleLevelSpecified = false; }

        private uint? _nVIPLevel;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nVIPLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nVIPLevel
        {
            get { return _nVIPLevel ?? default(uint); }
            set { _nVIPLevel = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nVIPLevelSpecified
        {
            get { return _nVIPLevel != null; }
            set { if (value == (_nVIPLevel == null)) _nVIPLevel = value ? this.nVIPLevel : (uint?)null; }
        }
        private bool ShouldSerializenVIPLevel() { return nVIPLevelSpecified; }
        private void ResetnVIPLevel() { nVIPLevelSpecified = false; }

        private uint? _nLoverLevel;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"nLoverLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nLoverLevel
        {
            get { return _nLoverLevel ?? default(uint); }
            set { _nLoverLevel = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nLoverLevelSpecified
        {
            get { return _nLoverLevel != null; }
            set { if (value == (_nLoverLevel == null)) _nLoverLevel = value ? this.nLoverLevel : (uint?)null; }
        }
        private bool ShouldSerializenLoverLevel() { return nLoverLevelSpecified; }
        private void ResetnLoverLevel() { nLoverLevelSpecified = false; }

        /// <summary>
        /// Keeps this message's unmatched fields so they survive a decode and re-encode; it is
        /// separate from ItemUnit's store, and nested instances each hold their own.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

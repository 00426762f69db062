/*
 * Defines protobuf-net message contracts for wedding video, wedding rank, own-wedding, chest and
 * arrange exchanges, each tagged with one of IReq, IResp or INoti. protobuf-net turns each object
 * into bytes, and back again, by the ProtoMember field numbers, so those numbers, not the property
 * names or their order, fix the wire format. Each optional scalar sits in a nullable backing
 * field, so "never set" stays distinct from zero. A Specified property and a ShouldSerialize/Reset
 * pair sit on top of that field and decide whether it is written. Repeated members are get-only
 * lists that the reader fills in place. Every class keeps unrecognised fields in an extension
 * object, so they survive a read-then-write round trip.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace RALSAVO
{
    /// <summary>
    /// Response that carries an error code, a wedding id and one WeddingVideo; any of the three may
    /// be absent on the wire.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GASGetWeddingVideoResp")]
    public class GASGetWeddingVideoResp : global::ProtoBuf.IExtensible, ProtoBuf.IResp
    {
        /// <summary>
        /// Null means the field was not present when read and will not be written; the public
        /// getter hides this by returning 0.
        /// </summary>
        private int? _nErrorCode;
        /// <summary>
        /// ZigZag maps signed values to small unsigned ones before varint encoding, so -1 goes out
        /// as 1 and 1 as 2, one byte each; changing the DataFormat breaks reading by peers that
        /// keep the old one.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"nErrorCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int nErrorCode { get { return _nErrorCode ?? default(int); } set { _nErrorCode = value; } }
        /// <summary>
        /// The setter acts only when the requested state differs from the current one: true on an
        /// unset field stores 0, making it present with value 0; false on a set field clears it to
        /// null; otherwise nothing changes.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nErrorCodeSpecified { get { return _nErrorCode != null; } set { if (value == (_nErrorCode == null)) _nErrorCode = value ? nErrorCode : (int?)null; } }
        /// <summary>
        /// protobuf-net looks up this private method by name and skips the member when it returns
        /// false, so setting nErrorCode to 0 still writes a 0, while a field never set writes
        /// nothing.
        /// </summary>
        private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
        /// <summary>
        /// Clears the field back to null through the Specified setter, so afterwards the field
        /// reads as 0 and is left off the wire.
        /// </summary>
        private void ResetnErrorCode() { nErrorCodeSpecified = false; }

        /// <summary>
        /// TwosComplement writes a plain varint, so a negative id such as -1 costs ten bytes here,
        /// against one byte under the ZigZag format used for the error code.
        /// </summary>
        private int? _nWeddingID;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"nWeddingID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nWeddingID { get { return _nWeddingID ?? default(int); } set { _nWeddingID = value; } }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nWeddingIDSpecified { get { return _nWeddingID != null; } set { if (value == (_nWeddingID == null)) _nWeddingID = value ? nWeddingID : (int?)null; } }
        private bool ShouldSerializenWeddingID() { return nWeddingIDSpecified; }
        private void ResetnWeddingID() { nWeddingIDSpecified = false; }

        /// <summary>
        /// A reference member with no Specified pair: null means absent, and null is not written;
        /// on reading, a missing field leaves the property null, so callers must check before use.
        /// </summary>
        private WeddingVideo _stVideo;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"stVideo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public WeddingVideo stVideo { get { return _stVideo; } set { _stVideo = value; } }
        /// <summary>
        /// Holds raw bytes of fields whose numbers this class does not declare; it stays null until
        /// protobuf-net asks for it with createIfMissing true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Explicit interface implementation, so the method is reachable only through IExtensible;
        /// the library helper creates the store lazily on the ref field and returns null when none
        /// exists and createIfMissing is false.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Declares no fields, so an instance writes zero bytes unless unknown fields were captured in
    /// its extension object.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GASGetWeddingRankReq")]
    public class GASGetWeddingRankReq : global::ProtoBuf.IExtensible, ProtoBuf.IReq
    {
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Pairs an error code with a list of WeddingRankInfo under field 2.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GASGetWeddingRankResp")]
    public class GASGetWeddingRankResp : global::ProtoBuf.IExtensible, ProtoBuf.IResp
    {
        private int? _nErrorCode;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"nErrorCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int nErrorCode { get { return _nErrorCode ?? default(int); } set { _nErrorCode = value; } }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nErrorCodeSpecified { get { return _nErrorCode != null; } set { if (value == (_nErrorCode == null)) _nErrorCode = value ? nErrorCode : (int?)null; } }
        private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
        private void ResetnErrorCode() { nErrorCodeSpecified = false; }

        /// <summary>
        /// The list is created with the object and has no setter; protobuf-net adds decoded
        /// elements to it, so reading into an instance that already holds items appends after them.
        /// </summary>
        private readonly global::System.Collections.Generic.List<WeddingRankInfo> _arrWeddingInfo = new global::System.Collections.Generic.List<WeddingRankInfo>();
        /// <summary>
        /// No IsPacked is set, so each element goes out as its own tagged entry; an empty list
        /// writes nothing, and a reader then sees an empty list, not null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name = @"arrWeddingInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<WeddingRankInfo> arrWeddingInfo
        {
            get { return _arrWeddingInfo; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Request carrying only a role id, a 64-bit value written as a TwosComplement varint.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GASGetMyWeddingReq")]
    public class GASGetMyWeddingReq : global::ProtoBuf.IExtensible, ProtoBuf.IReq
    {
        private long? _nRoleID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"nRoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long nRoleID { get { return _nRoleID ?? default(long); } set { _nRoleID = value; } }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nRoleIDSpecified { get { return _nRoleID != null; } set { if (value == (_nRoleID == null)) _nRoleID = value ? nRoleID : (long?)null; } }
        private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }
        /// <summary>
        /// Same Reset/Specified pattern as the error code above: after this call nRoleID reads 0
        /// and is omitted.
        /// </summary>
        private void ResetnRoleID() { nRoleIDSpecified = false; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Uses the same field numbers as GASGetWeddingRankResp but holds WeddingInfo elements in field
    /// 2, so bytes from one type read as the other would be decoded against the wrong element
    /// contract.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GASGetMyWeddingResp")]
    public class GASGetMyWeddingResp : global::ProtoBuf.IExtensible, ProtoBuf.IResp
    {
        private int? _nErrorCode;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"nErrorCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int nErrorCode { get { return _nErrorCode ?? default(int); } set { _nErrorCode = value; } }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nErrorCodeSpecified { get { return _nErrorCode != null; } set { if (value == (_nErrorCode == null)) _nErrorCode = value ? nErrorCode : (int?)null; } }
        private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
        private void ResetnErrorCode() { nErrorCodeSpecified = false; }

        /// <summary>
        /// Get-only like the rank list; to replace the contents, clear and refill this list rather
        /// than assign a new one.
        /// </summary>
        private readonly global::System.Collections.Generic.List<WeddingInfo> _arrWeddingInfo = new global::System.Collections.Generic.List<WeddingInfo>();
        [global::ProtoBuf.ProtoMember(2, Name = @"arrWeddingInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<WeddingInfo> arrWeddingInfo
        {
            get { return _arrWeddingInfo; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Notification with a ChestInfo and a text message; it carries no error code.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GASChestStartNoti")]
    public class GASChestStartNoti : global::ProtoBuf.IExtensible, ProtoBuf.INoti
    {
        private ChestInfo _stChestInfo;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"stChestInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ChestInfo stChestInfo { get { return _stChestInfo; } set { _stChestInfo = value; } }

        /// <summary>
        /// Null, not the empty string, marks the message as absent.
        /// </summary>
        private string _szMsg;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"szMsg", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string szMsg { get { return _szMsg ?? string.Empty; } set { _szMsg = value; } }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool szMsgSpecified { get { return _szMsg != null; } set { if (value == (_szMsg == null)) _szMsg = value ? szMsg : null; } }
        /// <summary>
        /// Returning false keeps field 2 off the wire entirely, which a reader sees as unset rather
        /// than as an empty message.
        /// </summary>
        private bool ShouldSerializeszMsg() { return szMsgSpecified; }
        private void ResetszMsg() { szMsgSpecified = false; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Request naming a role and a chest slot nIdex; both are optional and default to 0 when
    /// absent.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GASGetChestReq")]
    public class GASGetChestReq : global::ProtoBuf.IExtensible, ProtoBuf.IReq
    {
        private long? _nRoleID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"nRoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long nRoleID { get { return _nRoleID ?? default(long); } set { _nRoleID = value; } }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nRoleIDSpecified { get { return _nRoleID != null; } set { if (value == (_nRoleID == null)) _nRoleID = value ? nRoleID : (long?)null; } }
        private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }
        private void ResetnRoleID() { nRoleIDSpecified = false; }

        /// <summary>
        /// Written as a plain varint, so a negative nIdex takes ten bytes on the wire.
        /// </summary>
        private int? _nIdex;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"nIdex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nIdex { get { return _nIdex ?? default(int); } set { _nIdex = value; } }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nIdexSpecified { get { return _nIdex != null; } set { if (value == (_nIdex == null)) _nIdex = value ? nIdex : (int?)null; } }
        private bool ShouldSerializenIdex() { return nIdexSpecified; }
        private void ResetnIdex() { nIdexSpecified = false; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Echoes nRoleID and nIdex back, but at field numbers 2 and 3, because the error code holds
    /// number 1; the item comes last at 4.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GASGetChestResp")]
    public class GASGetChestResp : global::ProtoBuf.IExtensible, ProtoBuf.IResp
    {
        private int? _nErrorCode;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"nErrorCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int nErrorCode { get { return _nErrorCode ?? default(int); } set { _nErrorCode = value; } }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nErrorCodeSpecified { get { return _nErrorCode != null; } set { if (value == (_nErrorCode == null)) _nErrorCode = value ? nErrorCode : (int?)null; } }
        private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
        private void ResetnErrorCode() { nErrorCodeSpecified = false; }

        private long? _nRoleID;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"nRoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long nRoleID { get { return _nRoleID ?? default(long); } set { _nRoleID = value; } }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nRoleIDSpecified { get { return _nRoleID != null; } set { if (value == (_nRoleID == null)) _nRoleID = value ? nRoleID : (long?)null; } }
        private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }
        private void ResetnRoleID() { nRoleIDSpecified = false; }

        private int? _nIdex;
        /// <summary>
        /// A reader can use nIdexSpecified to tell a missing slot from slot 0, since both read as 0
        /// through nIdex.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"nIdex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nIdex { get { return _nIdex ?? default(int); } set { _nIdex = value; } }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nIdexSpecified { get { return _nIdex != null; } set { if (value == (_nIdex == null)) _nIdex = value ? nIdex : (int?)null; } }
        private bool ShouldSerializenIdex() { return nIdexSpecified; }
        private void ResetnIdex() { nIdexSpecified = false; }

        /// <summary>
        /// Null when the response carries no item, for example when only an error code was sent.
        /// </summary>
        private ItemBase _stItemBase;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"stItemBase", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ItemBase stItemBase { get { return _stItemBase; } set { _stItemBase = value; } }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Holds the same three members as GASGetChestResp, but numbered 1 to 3 rather than 2 to 4, so
    /// the two types do not share a wire layout and must not be read as each other.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GASGetChestNoti")]
    public class GASGetChestNoti : global::ProtoBuf.IExtensible, ProtoBuf.INoti
    {
        private long? _nRoleID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"nRoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long nRoleID { get { return _nRoleID ?? default(long); } set { _nRoleID = value; } }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nRoleIDSpecified { get { return _nRoleID != null; } set { if (value == (_nRoleID == null)) _nRoleID = value ? nRoleID : (long?)null; } }
        private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }
        private void ResetnRoleID() { nRoleIDSpecified = false; }

        private int? _nIdex;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"nIdex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nIdex { get { return _nIdex ?? default(int); } set { _nIdex = value; } }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nIdexSpecified { get { return _nIdex != null; } set { if (value == (_nIdex == null)) _nIdex = value ? nIdex : (int?)null; } }
        private bool ShouldSerializenIdex() { return nIdexSpecified; }
        private void ResetnIdex() { nIdexSpecified = false; }

        /// <summary>
        /// Field 3 here, against field 4 in GASGetChestResp; keep the numbers if code copies this
        /// member between the two types.
        /// </summary>
        private ItemBase _stItemBase;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"stItemBase", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ItemBase stItemBase { get { return _stItemBase; } set { _stItemBase = value; } }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Notification made only of three repeated fields; an instance with all lists empty writes
    /// zero bytes.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GASChestResultNoti")]
    public class GASChestResultNoti : global::ProtoBuf.IExtensible, ProtoBuf.INoti
    {
        /// <summary>
        /// Each role id goes out as its own unpacked TwosComplement entry.
        /// </summary>
        private readonly global::System.Collections.Generic.List<long> _arrRoleID = new global::System.Collections.Generic.List<long>();
        [global::ProtoBuf.ProtoMember(1, Name = @"arrRoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<long> arrRoleID
        {
            get { return _arrRoleID; }
        }

        /// <summary>
        /// This list is read and written on its own; the class does nothing to match its length or
        /// order with arrRoleID or arrItemGained.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _arrPrice = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(2, Name = @"arrPrice", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> arrPrice
        {
            get { return _arrPrice; }
        }

        /// <summary>
        /// Elements are nested ItemGained messages, each written with its own length prefix under
        /// field 3.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ItemGained> _arrItemGained = new global::System.Collections.Generic.List<ItemGained>();
        [global::ProtoBuf.ProtoMember(3, Name = @"arrItemGained", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<ItemGained> arrItemGained
        {
            get { return _arrItemGained; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Request holding an optional role id; without it the message body is empty.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GASGetArrangeReq")]
    public class GASGetArrangeReq : global::ProtoBuf.IExtensible, ProtoBuf.IReq
    {
        private long? _nRoleID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"nRoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long nRoleID { get { return _nRoleID ?? default(long); } set { _nRoleID = value; } }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nRoleIDSpecified { get { return _nRoleID != null; } set { if (value == (_nRoleID == null)) _nRoleID = value ? nRoleID : (long?)null; } }
        private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }
        private void ResetnRoleID() { nRoleIDSpecified = false; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Response returning an error code, the role id it concerns and one WeddingArrange.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GASGetArrangeResp")]
    public class GASGetArrangeResp : global::ProtoBuf.IExtensible, ProtoBuf.IResp
    {
        private int? _nErrorCode;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"nErrorCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int nErrorCode { get { return _nErrorCode ?? default(int); } set { _nErrorCode = value; } }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nErrorCodeSpecified { get { return _nErrorCode != null; } set { if (value == (_nErrorCode == null)) _nErrorCode = value ? nErrorCode : (int?)null; } }
        private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
        private void ResetnErrorCode() { nErrorCodeSpecified = false; }

        private long? _nRoleID;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"nRoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long nRoleID { get { return _nRoleID ?? default(long); } set { _nRoleID = value; } }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nRoleIDSpecified { get { return _nRoleID != null; } set { if (value == (_nRoleID == null)) _nRoleID = value ? nRoleID : (long?)null; } }
        private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }
        private void ResetnRoleID() { nRoleIDSpecified = false; }

        /// <summary>
        /// Null stands for a missing arrangement, and it is also what the object holds when field 3
        /// is absent from the bytes read.
        /// </summary>
        private WeddingArrange _stArrange;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"stArrange", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public WeddingArrange stArrange { get { return _stArrange; } set { _stArrange = value; } }
        /// <summary>
        /// As in the other classes, it keeps unknown fields from a newer sender so they are written
        /// back out unchanged.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

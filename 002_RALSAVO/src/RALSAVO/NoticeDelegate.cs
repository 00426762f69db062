/*
 * Defines protobuf-net message classes: a response for changing an avatar plan, a request/response
 * pair for updating skill slots, a request/response pair for fetching item info, and an
 * item-change notification. Each scalar field is stored in a nullable backing field so the
 * serializer can tell a value that was never set from one set to zero, and it writes only the
 * fields that are present. Repeated fields are read-only lists that callers fill in place. Every
 * class keeps an extension object so fields it does not declare survive a read-then-write round
 * trip.
 */
using System.Collections.Generic;
using System;

namespace RALSAVO
{
    //struct PDBChangeAvatarPlanResp
    [global::ProtoBuf.ProtoContract(Name = @"PDBChangeAvatarPlanResp")]
    [System.Serializable]
    public class PDBChangeAvatarPlanResp : global::ProtoBuf.IExtensible, global::ProtoBuf.IResp
    {
        /// <summary>
        /// A null value means the field was absent on the wire or never assigned. This is the
        /// presence flag that nErrorCodeSpecified reports and that decides whether the field is
        /// written at all.
        /// </summary>
        private int? _nErrorCode;

        /// <summary>
        /// ZigZag maps small negative numbers to short varints, so an error code such as -1 takes
        /// one byte instead of the ten a plain two's-complement varint needs.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"nErrorCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int nErrorCode
        {
            // When absent this reads as 0, so a caller cannot tell a missing error code from an
            // explicit 0 here; check nErrorCodeSpecified for that.
            get { return _nErrorCode ?? default(int); }
            set { _nErrorCode = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nErrorCodeSpecified
        {
            get { return _nErrorCode != null; }
            // The assignment runs only when the requested state differs from the current one.
            // Setting true on a fresh object stores the default 0, so 0 is then written. Setting
            // false while the value is 5 stores null, and the getter falls back to 0.
            set { if (value == (_nErrorCode == null))_nErrorCode = value ? nErrorCode : (int?)null; }
        }
        /// <summary>
        /// protobuf-net finds ShouldSerializeX and ResetX by name. The first makes it skip the
        /// field when it is absent. The second clears presence when the member is reset.
        /// </summary>
        private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
        private void ResetnErrorCode() { nErrorCodeSpecified = false; }

        private long? _nRoleID;

        /// <summary>
        /// Role IDs use plain two's-complement varints, so a negative ID always costs ten bytes.
        /// Changing the format would make this side disagree with any peer still using the old
        /// encoding.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"nRoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
            set { if (value == (_nRoleID == null))_nRoleID = value ? nRoleID : (long?)null; }
        }
        private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }
        private void ResetnRoleID() { nRoleIDSpecified = false; }

        private int? _nPlanID;

        /// <summary>
        /// nPlanID is field 3 and, like the others, is written only after it has been assigned or
        /// its Specified flag has been set to true.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"nPlanID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nPlanID
        {
            get { return _nPlanID ?? default(int); }
            set { _nPlanID = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nPlanIDSpecified
        {
            get { return _nPlanID != null; }
            set { if (value == (_nPlanID == null))_nPlanID = value ? nPlanID : (int?)null; }
        }
        private bool ShouldSerializenPlanID() { return nPlanIDSpecified; }
        private void ResetnPlanID() { nPlanIDSpecified = false; }

        /// <summary>
        /// Created lazily: it stays null until protobuf-net asks with createIfMissing true, which
        /// happens when it meets a field number this class does not declare.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Explicit interface implementation, so this hook is reachable only through IExtensible
        /// and not through the public surface of the message.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    //struct PDBUpdateSkillSlotReq
    [global::ProtoBuf.ProtoContract(Name = @"PDBUpdateSkillSlotReq")]
    [System.Serializable]
    public class PDBUpdateSkillSlotReq : global::ProtoBuf.IExtensible, global::ProtoBuf.IReq
    {
        /// <summary>
        /// The request carries the role ID as field 1. The matching response below places the error
        /// code at field 1, so every later field number moves up by one between the two.
        /// </summary>
        private long? _nRoleID;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"nRoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
            set { if (value == (_nRoleID == null))_nRoleID = value ? nRoleID : (long?)null; }
        }
        private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }
        private void ResetnRoleID() { nRoleIDSpecified = false; }

        /// <summary>
        /// The list is never replaced, so deserialization appends into this instance and senders
        /// fill it through the getter. An empty list writes nothing, and on receipt that looks the
        /// same as a list that was never filled.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _arrSlotIdx = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(2, Name = @"arrSlotIdx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> arrSlotIdx
        {
            get { return _arrSlotIdx; }
        }

        /// <summary>
        /// arrSlotIdx and arrSkillID are independent repeated fields. Nothing here checks that
        /// their counts match or relates one element to another.
        /// </summary>
        private readonly global::System.Collections.Generic.List<GameSkillID> _arrSkillID = new global::System.Collections.Generic.List<GameSkillID>();
        [global::ProtoBuf.ProtoMember(3, Name = @"arrSkillID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<GameSkillID> arrSkillID
        {
            get { return _arrSkillID; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    //struct PDBUpdateSkillSlotResp
    [global::ProtoBuf.ProtoContract(Name = @"PDBUpdateSkillSlotResp")]
    [System.Serializable]
    public class PDBUpdateSkillSlotResp : global::ProtoBuf.IExtensible, global::ProtoBuf.IResp
    {
        /// <summary>
        /// Mirrors the request with an error code added in front. Decoding a request's bytes with
        /// this type would therefore put its fields in the wrong places.
        /// </summary>
        private int? _nErrorCode;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"nErrorCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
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
            set { if (value == (_nErrorCode == null))_nErrorCode = value ? nErrorCode : (int?)null; }
        }
        private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
        private void ResetnErrorCode() { nErrorCodeSpecified = false; }

        private long? _nRoleID;

        /// <summary>
        /// Field 2 here, field 1 in PDBUpdateSkillSlotReq.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"nRoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
            set { if (value == (_nRoleID == null))_nRoleID = value ? nRoleID : (long?)null; }
        }
        private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }
        private void ResetnRoleID() { nRoleIDSpecified = false; }

        private readonly global::System.Collections.Generic.List<int> _arrSlotIdx = new global::System.Collections.Generic.List<int>();
        /// <summary>
        /// Field 3 here, field 2 in the request, because nErrorCode took number 1.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name = @"arrSlotIdx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> arrSlotIdx
        {
            get { return _arrSlotIdx; }
        }

        private readonly global::System.Collections.Generic.List<GameSkillID> _arrSkillID = new global::System.Collections.Generic.List<GameSkillID>();
        /// <summary>
        /// Field 4 here, field 3 in the request. Skill IDs are written element by element as
        /// varints, just as they are in the request.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, Name = @"arrSkillID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<GameSkillID> arrSkillID
        {
            get { return _arrSkillID; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    //PDBGetItemInfoReq
    [global::ProtoBuf.ProtoContract(Name = @"PDBGetItemInfoReq")]
    [System.Serializable]
    public class PDBGetItemInfoReq : global::ProtoBuf.IExtensible, global::ProtoBuf.IReq
    {
        /// <summary>
        /// Asks for item details by role and a list of item instance IDs. The response returns
        /// matching ItemUnit entries but carries no field that echoes the requested IDs.
        /// </summary>
        private long? _nRoleID;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"nRoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
            set { if (value == (_nRoleID == null))_nRoleID = value ? nRoleID : (long?)null; }
        }
        private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }
        private void ResetnRoleID() { nRoleIDSpecified = false; }

        /// <summary>
        /// For ulong values, TwosComplement is a plain unsigned varint. IDs of 2^63 or above take
        /// the full ten bytes.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ulong> _arrItemInsID = new global::System.Collections.Generic.List<ulong>();
        [global::ProtoBuf.ProtoMember(2, Name = @"arrItemInsID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<ulong> arrItemInsID
        {
            get { return _arrItemInsID; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    //PDBGetItemInfoResp
    [global::ProtoBuf.ProtoContract(Name = @"PDBGetItemInfoResp")]
    [System.Serializable]
    public class PDBGetItemInfoResp : global::ProtoBuf.IExtensible, global::ProtoBuf.IResp
    {
        /// <summary>
        /// A non-zero ZigZag error code is the only failure signal. arrItemUnit may still hold
        /// entries whatever its value.
        /// </summary>
        private int? _nErrorCode;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"nErrorCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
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
            set { if (value == (_nErrorCode == null))_nErrorCode = value ? nErrorCode : (int?)null; }
        }
        private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
        private void ResetnErrorCode() { nErrorCodeSpecified = false; }

        private long? _nRoleID;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"nRoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
            set { if (value == (_nRoleID == null))_nRoleID = value ? nRoleID : (long?)null; }
        }
        private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }
        private void ResetnRoleID() { nRoleIDSpecified = false; }

        /// <summary>
        /// DataFormat.Default writes each ItemUnit as a nested length-delimited message. An empty
        /// list puts no bytes on the wire.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ItemUnit> _arrItemUnit = new global::System.Collections.Generic.List<ItemUnit>();
        [global::ProtoBuf.ProtoMember(3, Name = @"arrItemUnit", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ItemUnit> arrItemUnit
        {
            get { return _arrItemUnit; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    //PDBItemDeleteNoti
    [global::ProtoBuf.ProtoContract(Name = @"PDBItemDeleteNoti")]
    [System.Serializable]
    public class PDBItemDeleteNoti : global::ProtoBuf.IExtensible, global::ProtoBuf.INoti
    {
        /// <summary>
        /// A notification, not a reply, so it has no error code. The role ID and source are its
        /// only scalar fields besides nGCoin.
        /// </summary>
        private long? _nRoleID;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"nRoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
            set { if (value == (_nRoleID == null))_nRoleID = value ? nRoleID : (long?)null; }
        }
        private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }
        private void ResetnRoleID() { nRoleIDSpecified = false; }

        /// <summary>
        /// A nullable enum, so an unset source stays apart from an explicit enmSourceChannel_None,
        /// even though both read the same through the getter.
        /// </summary>
        private SourceChannel? _source;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"source", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public SourceChannel source
        {
            // Absent reads as enmSourceChannel_None, not as the enum's zero value, so the getter's
            // fallback and sourceSpecified are the two ways to test for "not sent".
            get { return _source ?? SourceChannel.enmSourceChannel_None; }
            set { _source = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool sourceSpecified
        {
            get { return _source != null; }
            // The same toggle rule as the other Specified setters: setting true on a fresh object
            // stores enmSourceChannel_None and marks it present, so it is then serialized.
            set { if (value == (_source == null))_source = value ? source : (SourceChannel?)null; }
        }
        private bool ShouldSerializesource() { return sourceSpecified; }
        private void Resetsource() { sourceSpecified = false; }

        /// <summary>
        /// Added, updated and deleted items travel as three separate repeated fields, 3, 4 and 5. A
        /// receiver has to handle each list on its own, and any of them may be empty.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ItemUnit> _arrAddedItemUnit = new global::System.Collections.Generic.List<ItemUnit>();
        [global::ProtoBuf.ProtoMember(3, Name = @"arrAddedItemUnit", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ItemUnit> arrAddedItemUnit
        {
            get { return _arrAddedItemUnit; }
        }

        /// <summary>
        /// Each element is a full ItemUnit, not an ID, so updates carry the whole item state as it
        /// is serialized.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ItemUnit> _arrUpdatedItemUnit = new global::System.Collections.Generic.List<ItemUnit>();
        [global::ProtoBuf.ProtoMember(4, Name = @"arrUpdatedItemUnit", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ItemUnit> arrUpdatedItemUnit
        {
            get { return _arrUpdatedItemUnit; }
        }

        /// <summary>
        /// Deleted entries are also full ItemUnit messages, so a receiver can read more than the
        /// identity of a removed item.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ItemUnit> _arrDeletedItemUnit = new global::System.Collections.Generic.List<ItemUnit>();
        [global::ProtoBuf.ProtoMember(5, Name = @"arrDeletedItemUnit", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ItemUnit> arrDeletedItemUnit
        {
            get { return _arrDeletedItemUnit; }
        }

        /// <summary>
        /// Field 6. It is independent of the item lists and is sent only when nGCoin is assigned or
        /// nGCoinSpecified is set to true.
        /// </summary>
        private int? _nGCoin;

        /// <summary>
        /// TwosComplement, unlike the ZigZag error codes, so a negative coin value would be written
        /// as a ten-byte varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"nGCoin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
            // Clearing this flag drops the coin value from the next serialization, and the getter
            // then returns 0.
            set { if (value == (_nGCoin == null))_nGCoin = value ? nGCoin : (int?)null; }
        }
        private bool ShouldSerializenGCoin() { return nGCoinSpecified; }
        private void ResetnGCoin() { nGCoinSpecified = false; }

        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Returns the lazily held extension store. Passing false lets the caller probe for unknown
        /// fields without allocating one.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

/*
 * Defines a protobuf-net request holding a role ID, a guild ID, a post index and a list of role
 * IDs, and a response holding an error code and a guild ID. Scalars live in nullable fields
 * exposed through defaulting getters, Specified flags and ShouldSerialize/Reset pairs, so only
 * assigned values are serialized. The role list is a readonly collection that callers add to
 * directly. Tag numbers, not the order of declarations, decide each field's identity on the wire.
 */
namespace RALSAVO
{
    using global::System;
    using global::System.ComponentModel;
    using global::ProtoBuf;

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RLSSetPostMemberReq")]
    public class RLSSetPostMemberReq : global::ProtoBuf.IExtensible , global::ProtoBuf.IReq
    {
        private long? _roleID;
        private uint? _guildID;

        public RLSSetPostMemberReq()
        {
        }

        /// <summary>
        /// Declared apart from the other backing fields, but its wire position comes from tag 3 on
        /// postIndex, not from where it sits in the class.
        /// </summary>
        private uint? _postIndex;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"roleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long roleID
        {
            get { return _roleID ?? default(long); }
            set { _roleID = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool roleIDSpecified
        {
            get { return this._roleID != null; }
            // Toggling on from null stores 0; toggling off clears the ID. Assigning the same state
            // twice changes nothing.
            set { if (value == (this._roleID == null))this._roleID = value ? this.roleID : (long?)null; }
        }

        private bool ShouldSerializeroleID() { return roleIDSpecified; }
        private void ResetroleID() { roleIDSpecified = false; }
        /// <summary>
        /// Readonly and allocated with the request, so roleList is never null. Entries are added in
        /// place rather than assigned as a new list.
        /// </summary>
        private readonly global::System.Collections.Generic.List<long> _roleList = new global::System.Collections.Generic.List<long>();
        /// <summary>
        /// No IsPacked is set, so each long goes out as its own tag-4 varint. A negative value
        /// costs ten bytes, while IDs under 128 take one byte each.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, Name = @"roleList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<long> roleList
        {
            get { return _roleList; }
        }

        /// <summary>
        /// Tag 2 even though it is declared after the tag-4 list. Reordering members is harmless as
        /// long as the tag numbers stay the same.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"guildID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint guildID
        {
            get { return _guildID ?? default(uint); }
            set { _guildID = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool guildIDSpecified
        {
            get { return this._guildID != null; }
            set { if (value == (this._guildID == null))this._guildID = value ? this.guildID : (uint?)null; }
        }
        private bool ShouldSerializeguildID() { return guildIDSpecified; }
        private void ResetguildID() { guildIDSpecified = false; }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"postIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint postIndex
        {
            get { return _postIndex ?? default(uint); }
            set { _postIndex = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool postIndexSpecified
        {
            get { return this._postIndex != null; }
            set { if (value == (this._postIndex == null))this._postIndex = value ? this.postIndex : (uint?)null; }
        }
        private bool ShouldSerializepostIndex() { return postIndexSpecified; }
        private void ResetpostIndex() { postIndexSpecified = false; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The response carries only an error code and a guild ID. It holds no role list or post index,
    /// so results per role are not reported here.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RLSSetPostMemberResp")]
    public class RLSSetPostMemberResp : global::ProtoBuf.IExtensible , global::ProtoBuf.IResp
    {

        public RLSSetPostMemberResp()
        {
        }

        /// <summary>
        /// ZigZag, unlike the request's TwosComplement fields, encodes -1 as 1 and 1 as 2, which
        /// keeps negative codes short.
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
            get { return this._nErrorCode != null; }
            set { if (value == (this._nErrorCode == null))this._nErrorCode = value ? this.nErrorCode : (int?)null; }
        }
        private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
        private void ResetnErrorCode() { nErrorCodeSpecified = false; }

        private uint? _guildID;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"guildID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint guildID
        {
            get { return _guildID ?? default(uint); }
            set { _guildID = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool guildIDSpecified
        {
            get { return this._guildID != null; }
            set { if (value == (this._guildID == null))this._guildID = value ? this.guildID : (uint?)null; }
        }
        private bool ShouldSerializeguildID() { return guildIDSpecified; }
        private void ResetguildID() { guildIDSpecified = false; }
        /// <summary>
        /// Preserves undeclared fields from the wire so a decoded response can be re-sent without
        /// losing them.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

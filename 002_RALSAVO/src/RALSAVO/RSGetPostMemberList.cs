/*
 * Defines a protobuf-net request naming a role, a guild and a post index, and a response holding
 * an error code, the guild ID, the post index and a list of GuildMemberInfo entries. Every scalar
 * is kept nullable with a matching Specified flag and ShouldSerialize/Reset pair, so only assigned
 * fields go on the wire. Unassigned fields read as 0. The member list is created with the response
 * and filled in place. Both messages keep undeclared wire fields in an extension object so they
 * can be written back out.
 */
namespace RALSAVO
{
    using global::System;
    using global::System.ComponentModel;
    using global::ProtoBuf;

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RLSGetPostMemberListReq")]
    public class RLSGetPostMemberListReq : global::ProtoBuf.IExtensible , global::ProtoBuf.IReq
    {
        /// <summary>
        /// Each nullable stays null until its property is assigned or a value arrives on the wire.
        /// Reading an unset one yields 0 without changing that.
        /// </summary>
        private long? _roleID;
        private uint? _guildID;
        private uint? _postIndex;

        public RLSGetPostMemberListReq()
        {
        }

        /// <summary>
        /// Created lazily by protobuf-net only when it has unknown fields to store or when asked
        /// with createIfMissing true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }


        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"roleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long roleID
        {
            get { return _roleID ?? default(long); }
            set
            {
                _roleID = value;
            }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool roleIDSpecified
        {
            get {
                return this._roleID != null;
            }
            set
            {
                if (value == (this._roleID == null))
                    this._roleID = value ? this.roleID : (long?)null;
            }
        }

        private bool ShouldSerializeroleID() { return roleIDSpecified; }
        private void ResetroleID() { roleIDSpecified = false; }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"guildID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint guildID
        {
            get { return _guildID ?? default(uint); }
            set
            {
                _guildID = value;
            }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool guildIDSpecified
        {
            get {
                return this._guildID != null;
            }
            set
            {
                if (value == (this._guildID == null))
                    this._guildID = value ? this.guildID : (uint?)null;
            }
        }

        private bool ShouldSerializeguildID() { return guildIDSpecified; }
        private void ResetguildID() { guildIDSpecified = false; }

        /// <summary>
        /// postIndex is an unsigned varint at tag 3. An explicit 0 is still sent once
        /// postIndexSpecified is true, which lets a receiver tell index 0 from no index.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"postIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint postIndex
        {
            get { return _postIndex ?? default(uint); }
            set
            {
                _postIndex = value;
            }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool postIndexSpecified
        {
            get {
                return this._postIndex != null;
            }
            set
            {
                // Setting true only fills a null field, with 0; setting false only clears a filled
                // one. A matching state leaves the stored index untouched.
                if (value == (this._postIndex == null))
                    this._postIndex = value ? this.postIndex : (uint?)null;
            }
        }

        private bool ShouldSerializepostIndex() { return postIndexSpecified; }
        private void ResetpostIndex() { postIndexSpecified = false; }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RLSGetPostMemberListResp")]
    public class RLSGetPostMemberListResp : global::ProtoBuf.IExtensible , global::ProtoBuf.IResp
    {

        public RLSGetPostMemberListResp()
        {
        }

        /// <summary>
        /// ZigZag encoding keeps small negative codes to one byte: -1 becomes 1 on the wire.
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

        /// <summary>
        /// The response has its own guildID and postIndex at tags 2 and 3. Their presence is
        /// tracked separately from the request, so a response that omits them reports
        /// guildIDSpecified false and reads 0.
        /// </summary>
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

        private uint? _postIndex;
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

        /// <summary>
        /// Never null and has no setter. protobuf-net adds each decoded GuildMemberInfo to this
        /// instance, so decoding into an object that already holds entries appends to them.
        /// </summary>
        private readonly global::System.Collections.Generic.List<GuildMemberInfo> _memberInfoList = new global::System.Collections.Generic.List<GuildMemberInfo>();
        /// <summary>
        /// Tag 4 follows the three scalar tags. An empty list contributes no bytes, so a reader
        /// sees an empty list rather than an absent one.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, Name = @"memberInfoList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<GuildMemberInfo> memberInfoList
        {
            get { return _memberInfoList; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

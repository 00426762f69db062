/*
 * Defines a protobuf-net request carrying a role ID and a guild ID, and a response carrying an
 * error code and a list of PostInfo entries. Scalar fields use nullable backing fields with
 * Specified flags, so unassigned values are left off the wire and read back as 0. The list exists
 * from construction and has no setter. Callers and the deserializer fill it in place rather than
 * replacing it.
 */
namespace RALSAVO
{
    using global::System;
    using global::System.ComponentModel;
    using global::ProtoBuf;

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RLSGetPostListReq")]
    public class RLSGetPostListReq : global::ProtoBuf.IExtensible , global::ProtoBuf.IReq
    {
        private long? _roleID;
        /// <summary>
        /// A uint written as TwosComplement is a plain varint, so guild IDs up to 127 take one byte
        /// after the tag.
        /// </summary>
        private uint? _guildID;

        public RLSGetPostListReq()
        {
        }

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
                // From null, guildIDSpecified = true turns guildID into an explicit 0 that will be
                // serialized. False discards any stored ID.
                if (value == (this._guildID == null))
                    this._guildID = value ? this.guildID : (uint?)null;
            }
        }

        private bool ShouldSerializeguildID() { return guildIDSpecified; }
        private void ResetguildID() { guildIDSpecified = false; }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RLSGetPostListResp")]
    public class RLSGetPostListResp : global::ProtoBuf.IExtensible , global::ProtoBuf.IResp
    {

        public RLSGetPostListResp()
        {
        }

        /// <summary>
        /// Held nullable, so a response that omits the code reads 0 while nErrorCodeSpecified still
        /// reports false.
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
        /// Readonly and allocated with the object, so postInfoList is never null. An empty list
        /// writes nothing for tag 2, and protobuf-net appends decoded entries to this same
        /// instance.
        /// </summary>
        private readonly global::System.Collections.Generic.List<PostInfo> _postInfoList = new global::System.Collections.Generic.List<PostInfo>();
        /// <summary>
        /// No IsRequired flag and no Specified pair: for a repeated field, presence is simply
        /// whether it has elements.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name = @"postInfoList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<PostInfo> postInfoList
        {
            get { return _postInfoList; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

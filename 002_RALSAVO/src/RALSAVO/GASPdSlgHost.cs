/*
 * Defines the request and response for switching the host to another role, as protobuf-net
 * contracts whose nullable backing fields let each scalar be written only when set. The request
 * carries the sender's role id and the new host id at fields 1 and 2. The response puts an error
 * code first and echoes both ids at fields 2 and 3. Getters return 0 for unset ids, so presence
 * must be read from the Specified flags. Wire fields these contracts do not declare survive a
 * round trip through each message's extension object.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace RALSAVO
{

    /// <summary>
    /// Request side of the host change. An unset nNewHostID reads as 0, which looks like a real id
    /// unless nNewHostIDSpecified is checked.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GASChangeHostReq")]
    public class GASChangeHostReq : global::ProtoBuf.IExtensible, global::ProtoBuf.IReq
    {
        public GASChangeHostReq() {}
        private long? _nRoleID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nRoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
            set { if (value == (_nRoleID == null)) _nRoleID = value ? this.nRoleID : (long?)null; }
        }
        private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }
        private void ResetnRoleID() { nRoleIDSpecified = false; }

        /// <summary>
        /// Field 2 in the request but field 3 in the response, because the response puts nErrorCode
        /// at 1. Changing either number breaks any peer built with the old one.
        /// </summary>
        private long? _nNewHostID;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nNewHostID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long nNewHostID
        {
            get { return _nNewHostID ?? default(long); }
            set { _nNewHostID = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nNewHostIDSpecified
        {
            get { return _nNewHostID != null; }
            // Same guard as the other Specified setters: setting true on an unset id stores 0, so
            // a 0 is written. Setting false clears it, and repeating the current state changes
            // nothing.
            set { if (value == (_nNewHostID == null)) _nNewHostID = value ? this.nNewHostID : (long?)null; }
        }
        private bool ShouldSerializenNewHostID() { return nNewHostIDSpecified; }
        private void ResetnNewHostID() { nNewHostIDSpecified = false; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GASChangeHostResp")]
    public class GASChangeHostResp : global::ProtoBuf.IExtensible, global::ProtoBuf.IResp
    {
        public GASChangeHostResp() {}
        private int? _nErrorCode;
        /// <summary>
        /// ZigZag keeps negative error codes short; for example, -2 is written as 3 in one byte. A
        /// reader must also decode this field as ZigZag, or it sees a different number.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nErrorCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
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
            set { if (value == (_nErrorCode == null)) _nErrorCode = value ? this.nErrorCode : (int?)null; }
        }
        private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
        private void ResetnErrorCode() { nErrorCodeSpecified = false; }

        private long? _nRoleID;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nRoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
            set { if (value == (_nRoleID == null)) _nRoleID = value ? this.nRoleID : (long?)null; }
        }
        private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }
        private void ResetnRoleID() { nRoleIDSpecified = false; }

        private long? _nNewHostID;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"nNewHostID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long nNewHostID
        {
            get { return _nNewHostID ?? default(long); }
            set { _nNewHostID = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nNewHostIDSpecified
        {
            get { return _nNewHostID != null; }
            set { if (value == (_nNewHostID == null)) _nNewHostID = value ? this.nNewHostID : (long?)null; }
        }
        private bool ShouldSerializenNewHostID() { return nNewHostIDSpecified; }
        private void ResetnNewHostID() { nNewHostIDSpecified = false; }

        /// <summary>
        /// Keeps unrecognised wire fields so they are written back out, and is created lazily on
        /// the first call with createIfMissing true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006

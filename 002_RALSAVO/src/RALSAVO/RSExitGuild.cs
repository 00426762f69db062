/*
 * Defines a request and a response protobuf-net contract built from optional fields: a role ID and
 * an ExitType in the request, and the same two plus a leading error code in the response. Values
 * are stored as nullables, and the serializer finds the Specified properties and the
 * ShouldSerialize/Reset methods by name. It therefore writes only fields that were assigned. The
 * response moves roleID and exitType to tags 2 and 3, so each message decodes correctly only with
 * its own contract.
 */
namespace RALSAVO
{
    using global::System;
    using global::System.ComponentModel;
    using global::ProtoBuf;

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RLSExitGuildReq")]
    public class RLSExitGuildReq : global::ProtoBuf.IExtensible , global::ProtoBuf.IReq
    {
        /// <summary>
        /// Null means the field was absent on the wire or never assigned. The public properties map
        /// that to 0 and to enmExitType_None.
        /// </summary>
        private long? _roleID;
        private ExitType? _exitType;

        public RLSExitGuildReq()
        {
        }

        /// <summary>
        /// Keeps fields read from the wire that this contract does not declare, so they survive a
        /// re-serialize. It is created only when protobuf-net asks with createIfMissing set to
        /// true.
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
                // The guard makes the setter do nothing when the flag already matches. So setting
                // it true never overwrites an existing roleID, while setting it true from null
                // stores 0.
                if (value == (this._roleID == null))
                    this._roleID = value ? this.roleID : (long?)null;
            }
        }

        /// <summary>
        /// protobuf-net calls this by naming convention to skip roleID when it was never assigned,
        /// and calls Reset to clear it.
        /// </summary>
        private bool ShouldSerializeroleID() { return roleIDSpecified; }
        private void ResetroleID() { roleIDSpecified = false; }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"exitType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ExitType exitType
        {
            // An unset exitType reads as enmExitType_None. An explicit None reads the same, so
            // only exitTypeSpecified distinguishes the two.
            get { return _exitType ?? ExitType.enmExitType_None; }
            set
            {
                _exitType = value;
            }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool exitTypeSpecified
        {
            get {
                return this._exitType != null;
            }
            set
            {
                if (value == (this._exitType == null))
                    this._exitType = value ? this.exitType : (ExitType?)null;
            }
        }

        private bool ShouldSerializeexitType() { return exitTypeSpecified; }
        private void ResetexitType() { exitTypeSpecified = false; }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RLSExitGuildResp")]
    public class RLSExitGuildResp : global::ProtoBuf.IExtensible , global::ProtoBuf.IResp
    {
        private int? _nErrorCode;
        private long? _roleID;
        private ExitType? _exitType;

        public RLSExitGuildResp()
        {
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }


        /// <summary>
        /// ZigZag keeps negative codes short on the wire: -1 encodes as 1 and -2 as 3, one byte
        /// each. Plain two's complement would spend ten bytes on any negative int.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"nErrorCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int nErrorCode
        {
            get { return _nErrorCode ?? default(int); }
            set
            {
                _nErrorCode = value;
            }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nErrorCodeSpecified
        {
            get {
                return this._nErrorCode != null;
            }
            set
            {
                if (value == (this._nErrorCode == null))
                    this._nErrorCode = value ? this.nErrorCode : (int?)null;
            }
        }

        private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
        private void ResetnErrorCode() { nErrorCodeSpecified = false; }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"roleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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

        /// <summary>
        /// Tag 3 here, but tag 2 in the request. Bytes of one message therefore cannot be read as
        /// the other; copy values through the properties instead.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"exitType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ExitType exitType
        {
            get { return _exitType ?? ExitType.enmExitType_None; }
            set
            {
                _exitType = value;
            }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool exitTypeSpecified
        {
            get {
                return this._exitType != null;
            }
            set
            {
                if (value == (this._exitType == null))
                    this._exitType = value ? this.exitType : (ExitType?)null;
            }
        }

        private bool ShouldSerializeexitType() { return exitTypeSpecified; }
        private void ResetexitType() { exitTypeSpecified = false; }
    }
}

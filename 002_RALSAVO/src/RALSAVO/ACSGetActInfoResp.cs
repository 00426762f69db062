/*
 * Carries a response made of an optional error code, an optional mode and a list of RoleActInfo
 * entries, mapped to protobuf fields 1 to 3. Each scalar keeps a nullable backing field whose null
 * state means absent. The getter turns that into 0, the Specified property exposes it, and
 * ShouldSerialize tells protobuf-net to skip the field while it is null.
 */
using System;
using global::System.Collections.Generic;
using global::System.Xml.Serialization;
    using global::ProtoBuf;
    using global::System.ComponentModel;

namespace RALSAVO
{
    [Serializable]
    [global::ProtoBuf.ProtoContract(Name=@"ACSGetActInfoResp")]
    public class ACSGetActInfoResp : global::ProtoBuf.IExtensible, global::ProtoBuf.IResp
    {
        private int? _nErrorCode;
        private readonly List<RoleActInfo> _roleActInfoList = new List<RoleActInfo>();
        /// <summary>
        /// ZigZag keeps small negative codes short on the wire: -1 is written as varint 1 in one
        /// byte, where two's complement would need ten bytes.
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
            // Setting true on an absent code stores 0, setting false drops the value, and setting
            // the state it already has changes nothing.
            set { if (value == (_nErrorCode == null)) _nErrorCode = value ? this.nErrorCode : (int?)null; }
        }
        private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
        private void ResetnErrorCode() { nErrorCodeSpecified = false; }
        
        private int? _mode;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"mode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int mode
        {
            get { return _mode ?? default(int); }
            set { _mode = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool modeSpecified
        {
            get { return _mode != null; }
            set { if (value == (_mode == null)) _mode = value ? this.mode : (int?)null; }
        }
        private bool ShouldSerializemode() { return modeSpecified; }
        private void Resetmode() { modeSpecified = false; }
        
        [global::ProtoBuf.ProtoMember(3, Name=@"roleActInfoList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<RoleActInfo> roleActInfoList
        {
            get { return _roleActInfoList; }
        }

        /// <summary>
        /// Keeps fields with tag numbers this class does not declare that were read during
        /// deserialization, so they are not lost when the message is written again; the store is
        /// created only when asked for.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

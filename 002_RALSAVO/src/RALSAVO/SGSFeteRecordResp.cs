/*
 * Response message holding an optional error code and a repeated list of FeteRecordInfo entries.
 * The error code follows the nullable-plus-Specified pattern that protobuf-net reads through
 * ShouldSerializenErrorCode and ResetnErrorCode. The list exists from construction and is simply
 * empty when no records came.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
namespace RALSAVO
{
    [global::ProtoBuf.ProtoContract(Name="SGSFeteRecordResp")]
    [global::System.Serializable]
    public class SGSFeteRecordResp : global::ProtoBuf.IExtensible, global::ProtoBuf.IResp
    {
        private global::System.Nullable<int> _nErrorCode;
        /// <summary>
        /// ZigZag writes a code of -3 as 5, a single byte, where a plain varint would spend ten
        /// bytes on a negative int.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="nErrorCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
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
    
        /// <summary>
        /// Created once and never replaced. With no setter, deserializing appends each incoming
        /// record to this instance, and an empty list writes nothing.
        /// </summary>
        private readonly global::System.Collections.Generic.List<global::RALSAVO.FeteRecordInfo> _records = new global::System.Collections.Generic.List<global::RALSAVO.FeteRecordInfo>();
        [global::ProtoBuf.ProtoMember(2, Name="records", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::RALSAVO.FeteRecordInfo> records
        {
            get { return _records; }
        }
    
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}

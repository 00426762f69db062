/*
 * Response message with an optional error code, an optional integer time and an optional nested
 * FeteInfo. Each scalar sits in a nullable field so the message can tell a sent zero from an
 * absent value. protobuf-net consults the matching ShouldSerialize method before writing it. The
 * nested message is absent whenever its reference is null.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;
using ProtoBuf;
using ProtoBuf.Meta;
namespace RALSAVO
{
    [global::ProtoBuf.ProtoContract(Name="SGSGameInfoResp")]
    [global::System.Serializable]
    public class SGSGameInfoResp : global::ProtoBuf.IExtensible, global::ProtoBuf.IResp
    {
        private global::System.Nullable<int> _nErrorCode;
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
    
        private global::System.Nullable<int> _time;
        /// <summary>
        /// Unlike the error code, time uses plain varint encoding, so a negative value would take
        /// ten bytes on the wire while non-negative values stay compact.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int time
        {
            get { return _time ?? default(int); }
            set { _time = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool timeSpecified
        {
            get { return _time != null; }
            // Re-enabling presence after it was cleared stores 0 rather than any earlier value,
            // because the getter has nothing but the default to return.
            set { if (value == (_time == null)) _time = value ? this.time : (int?)null; }
        }
        private bool ShouldSerializetime() { return timeSpecified; }
        private void Resettime() { timeSpecified = false; }
    
        /// <summary>
        /// Null means absent, and DefaultValue(null) keeps a null reference off the wire.
        /// </summary>
        private global::RALSAVO.FeteInfo _feteInfo = null;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="feteInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::RALSAVO.FeteInfo feteInfo
        {
            get { return _feteInfo; }
            set { _feteInfo = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}

/*
 * Response message returning an optional error code, an optional unsigned fromIndex and a repeated
 * list of FetePlayerInfo entries. Scalars use nullable backing fields read through Specified
 * properties, and the ShouldSerialize methods reuse these so absent values are left out. The list
 * is created with the object and only filled in place.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
namespace RALSAVO
{
    [global::ProtoBuf.ProtoContract(Name="SGSGetRankListResp")]
    [global::System.Serializable]
    public class SGSGetRankListResp : global::ProtoBuf.IExtensible, global::ProtoBuf.IResp
    {
        private global::System.Nullable<int> _nErrorCode;
        /// <summary>
        /// ZigZag keeps small signed codes compact, for example -1 becomes 1.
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
    
        private global::System.Nullable<uint> _fromIndex;
        /// <summary>
        /// fromIndex is a plain varint. When unsent it reads as 0, so check fromIndexSpecified to
        /// tell that apart from a sent 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="fromIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint fromIndex
        {
            get { return _fromIndex ?? default(uint); }
            set { _fromIndex = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool fromIndexSpecified
        {
            get { return _fromIndex != null; }
            set { if (value == (_fromIndex == null)) _fromIndex = value ? this.fromIndex : (uint?)null; }
        }
        private bool ShouldSerializefromIndex() { return fromIndexSpecified; }
        private void ResetfromIndex() { fromIndexSpecified = false; }
    
        /// <summary>
        /// Readonly with a getter only, so deserialization adds entries to this list. Reading into
        /// a reused object appends rather than replaces, and an empty list emits no field 3.
        /// </summary>
        private readonly global::System.Collections.Generic.List<global::RALSAVO.FetePlayerInfo> _infoList = new global::System.Collections.Generic.List<global::RALSAVO.FetePlayerInfo>();
        [global::ProtoBuf.ProtoMember(3, Name="infoList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::RALSAVO.FetePlayerInfo> infoList
        {
            get { return _infoList; }
        }
    
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}

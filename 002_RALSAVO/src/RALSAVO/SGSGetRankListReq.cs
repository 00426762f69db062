/*
 * Request message carrying two optional unsigned bounds, fromRank and toRank, as fields 1 and 2.
 * Each bound lives in a nullable field, so an explicitly sent 0 differs from an unsent one, and
 * the ShouldSerialize methods keep unsent bounds off the wire.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;
using ProtoBuf;
using ProtoBuf.Meta;
namespace RALSAVO
{
    [global::ProtoBuf.ProtoContract(Name="SGSGetRankListReq")]
    [global::System.Serializable]
    public class SGSGetRankListReq : global::ProtoBuf.IExtensible, global::ProtoBuf.IReq
    {
        private global::System.Nullable<uint> _fromRank;
        /// <summary>
        /// Plain varint for uint: a bound of 100 fits in one byte, 300 in two.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="fromRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint fromRank
        {
            get { return _fromRank ?? default(uint); }
            // Assigning any value, 0 included, marks the bound as present.
            set { _fromRank = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool fromRankSpecified
        {
            get { return _fromRank != null; }
            // If the bound was cleared, setting fromRankSpecified true gives it 0, not the value
            // it held before.
            set { if (value == (_fromRank == null)) _fromRank = value ? this.fromRank : (uint?)null; }
        }
        private bool ShouldSerializefromRank() { return fromRankSpecified; }
        private void ResetfromRank() { fromRankSpecified = false; }
    
        private global::System.Nullable<uint> _toRank;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="toRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint toRank
        {
            get { return _toRank ?? default(uint); }
            set { _toRank = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool toRankSpecified
        {
            get { return _toRank != null; }
            set { if (value == (_toRank == null)) _toRank = value ? this.toRank : (uint?)null; }
        }
        private bool ShouldSerializetoRank() { return toRankSpecified; }
        /// <summary>
        /// Clears toRank by routing through the Specified setter, leaving the backing field null.
        /// </summary>
        private void ResettoRank() { toRankSpecified = false; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}

/*
 * Response message returning an optional error code, a nested FetePlayerInfo, a nested
 * FeteRecordInfo and two optional unsigned season times. Scalars use nullable backing fields with
 * Specified, ShouldSerialize and Reset members, so an unsent value reads as 0 yet is not written
 * back out. The two nested messages are simply omitted when their references are null. Unknown
 * fields seen while reading are held in the extension object, so they survive a later write.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;
using ProtoBuf;
using ProtoBuf.Meta;
namespace RALSAVO
{
    [global::ProtoBuf.ProtoContract(Name="SGSGetFetePlayerInfoResp")]
    [global::System.Serializable]
    public class SGSGetFetePlayerInfoResp : global::ProtoBuf.IExtensible, global::ProtoBuf.IResp
    {
        private global::System.Nullable<int> _nErrorCode;
        /// <summary>
        /// ZigZag is used for the signed error code: 0 is written as 0, -1 as 1 and 2 as 4, each a
        /// single byte.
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
        /// Null means the nested message was not sent; DefaultValue(null) tells the serializer a
        /// null reference needs no field.
        /// </summary>
        private global::RALSAVO.FetePlayerInfo _playerInfo = null;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="playerInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::RALSAVO.FetePlayerInfo playerInfo
        {
            get { return _playerInfo; }
            set { _playerInfo = value; }
        }
    
        /// <summary>
        /// Kept separate from playerInfo, so either nested message may arrive without the other.
        /// </summary>
        private global::RALSAVO.FeteRecordInfo _lastRecord = null;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="lastRecord", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::RALSAVO.FeteRecordInfo lastRecord
        {
            get { return _lastRecord; }
            set { _lastRecord = value; }
        }
    
        private global::System.Nullable<uint> _seasonOpenTime;
        /// <summary>
        /// For uint, TwosComplement is an ordinary varint, so values up to 127 take one byte and
        /// the full range at most five.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="seasonOpenTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint seasonOpenTime
        {
            get { return _seasonOpenTime ?? default(uint); }
            set { _seasonOpenTime = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool seasonOpenTimeSpecified
        {
            get { return _seasonOpenTime != null; }
            // Turning presence on from absent stores 0. Turning it off clears the value, after
            // which both the getter and seasonOpenTimeSpecified report the default.
            set { if (value == (_seasonOpenTime == null)) _seasonOpenTime = value ? this.seasonOpenTime : (uint?)null; }
        }
        /// <summary>
        /// Named ShouldSerialize plus the member name so protobuf-net finds it by convention and
        /// leaves an absent time off the wire.
        /// </summary>
        private bool ShouldSerializeseasonOpenTime() { return seasonOpenTimeSpecified; }
        private void ResetseasonOpenTime() { seasonOpenTimeSpecified = false; }
    
        private global::System.Nullable<uint> _seasonEndTime;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="seasonEndTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint seasonEndTime
        {
            get { return _seasonEndTime ?? default(uint); }
            set { _seasonEndTime = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool seasonEndTimeSpecified
        {
            get { return _seasonEndTime != null; }
            set { if (value == (_seasonEndTime == null)) _seasonEndTime = value ? this.seasonEndTime : (uint?)null; }
        }
        private bool ShouldSerializeseasonEndTime() { return seasonEndTimeSpecified; }
        private void ResetseasonEndTime() { seasonEndTimeSpecified = false; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}

/*
 * Declares protobuf-net message contracts for a wedding exchange: a request carrying only a
 * wedding ID, a response that echoes that ID beside an error code, a room-info object and a list
 * of gift entries, and a notification carrying a room index, a wedding ID and a luxury value. Each
 * scalar field follows one pattern: a nullable backing field, a property that reads as 0 when
 * unset, a Specified flag, and ShouldSerialize/Reset methods that protobuf-net calls so that only
 * fields actually set are written. Fields the peer sends but these contracts do not declare are
 * kept in each message's extension object.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml;
using System.Xml.Serialization;
namespace RALSAVO
{
    #region 分页获取礼物表
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"COSGetWeddingGiftListReq")]
    public partial class COSGetWeddingGiftListReq : global::ProtoBuf.IExtensible , ProtoBuf.IReq
    {
        public COSGetWeddingGiftListReq() {}
        /// <summary>
        /// Null means the field was never set. The getter hides that by returning 0, so check
        /// nWeddingIDSpecified to tell an unset ID from an ID of 0.
        /// </summary>
        private int? _nWeddingID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nWeddingID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nWeddingID
        {
            get { return _nWeddingID ?? default(int); }
            set { _nWeddingID = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool nWeddingIDSpecified
        {
            get { return _nWeddingID != null; }
            // The setter acts only when the flag actually changes. Setting true on an unset field
            // stores the getter's current value, which is 0, making the field present. Setting
            // false on a set field clears it to null. Repeating the current state does nothing, so
            // an existing value is never overwritten.
            set { if (value == (_nWeddingID == null))_nWeddingID = value ? nWeddingID : (int?)null; }
        }
        /// <summary>
        /// protobuf-net finds these private methods by name. ShouldSerialize decides whether field
        /// 1 is written, and Reset clears it.
        /// </summary>
        private bool ShouldSerializenWeddingID() { return nWeddingIDSpecified; }
        private void ResetnWeddingID() { nWeddingIDSpecified = false; }
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Holds fields the contract does not declare, so a message that is read and written again
        /// keeps them. The store is created lazily, only when createIfMissing is true.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"COSGetWeddingGiftListResp")]
    public partial class COSGetWeddingGiftListResp : global::ProtoBuf.IExtensible,ProtoBuf.IResp
    {
        public COSGetWeddingGiftListResp() {
        
        }

        private int? _nErrorCode;
        /// <summary>
        /// ZigZag maps small negative codes to short varints. For example, -1 becomes 1 and takes
        /// one byte, whereas TwosComplement writes any negative int in ten bytes. Both sides must
        /// use the same format, because the wire tag does not record it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nErrorCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int nErrorCode
        {
            get { return _nErrorCode ?? default(int); }
            set { _nErrorCode = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool nErrorCodeSpecified
        {
            get { return _nErrorCode != null; }
            set { if (value == (_nErrorCode == null))_nErrorCode = value ? nErrorCode : (int?)null; }
        }
        private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
        private void ResetnErrorCode() { nErrorCodeSpecified = false; }
  
        private int? _nWeddingID;
        /// <summary>
        /// This is tag 2 here, while the request uses tag 1 for the same name. Tags, not names,
        /// identify fields on the wire, so renumbering breaks compatibility with peers.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nWeddingID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nWeddingID
        {
            get { return _nWeddingID ?? default(int); }
            set { _nWeddingID = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool nWeddingIDSpecified
        {
            get { return _nWeddingID != null; }
            set { if (value == (_nWeddingID == null))_nWeddingID = value ? nWeddingID : (int?)null; }
        }
        private bool ShouldSerializenWeddingID() { return nWeddingIDSpecified; }
        private void ResetnWeddingID() { nWeddingIDSpecified = false; }
     
        private WeddingRoomInfo _stWeddingRoomInfo;
        /// <summary>
        /// A null room matches the declared default and is not written. After reading, the property
        /// stays null if the peer omitted field 3.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"stWeddingRoomInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public WeddingRoomInfo stWeddingRoomInfo
        {
            get { return _stWeddingRoomInfo; }
            set { _stWeddingRoomInfo = value; }
        }
        /// <summary>
        /// The list is readonly and getter-only. protobuf-net appends decoded entries into this
        /// instance rather than replacing it, so the list is never null, and an empty list writes
        /// no field 4. Callers fill it through Add.
        /// </summary>
        private readonly global::System.Collections.Generic.List<RALSAVO.WeddingGiftInfo> _arrWeddingGiftInfo = new global::System.Collections.Generic.List<RALSAVO.WeddingGiftInfo>();
        [global::ProtoBuf.ProtoMember(4, Name=@"arrWeddingGiftInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<WeddingGiftInfo> arrWeddingGiftInfo
        {
            get { return _arrWeddingGiftInfo; }
        }
  
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    #endregion
    #region 更新婚宴奢华度
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"COSUpdateWeddingLuxuryNoti")]
    public partial class COSUpdateWeddingLuxuryNoti : global::ProtoBuf.IExtensible, ProtoBuf.INoti
    {
        public COSUpdateWeddingLuxuryNoti() { }

        /// <summary>
        /// nRoomIndex reads 0 both when it was sent as 0 and when it is missing. Consumers that
        /// need to tell these apart check nRoomIndexSpecified.
        /// </summary>
        private int? _nRoomIndex;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"nRoomIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nRoomIndex
        {
            get { return _nRoomIndex ?? default(int); }
            set { _nRoomIndex = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool nRoomIndexSpecified
        {
            get { return _nRoomIndex != null; }
            set { if (value == (_nRoomIndex == null)) _nRoomIndex = value ? nRoomIndex : (int?)null; }
        }
        private bool ShouldSerializenRoomIndex() { return nRoomIndexSpecified; }
        private void ResetnRoomIndex() { nRoomIndexSpecified = false; }

        private int? _nWeddingID;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"nWeddingID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nWeddingID
        {
            get { return _nWeddingID ?? default(int); }
            set { _nWeddingID = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool nWeddingIDSpecified
        {
            get { return _nWeddingID != null; }
            set { if (value == (_nWeddingID == null)) _nWeddingID = value ? nWeddingID : (int?)null; }
        }
        private bool ShouldSerializenWeddingID() { return nWeddingIDSpecified; }
        private void ResetnWeddingID() { nWeddingIDSpecified = false; }

        private int? _nLuxury;
        /// <summary>
        /// nLuxury uses TwosComplement, so a negative value costs ten bytes on the wire. A missing
        /// value reads as 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"nLuxury", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nLuxury
        {
            get { return _nLuxury ?? default(int); }
            set { _nLuxury = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool nLuxurySpecified
        {
            get { return _nLuxury != null; }
            set { if (value == (_nLuxury == null)) _nLuxury = value ? nLuxury : (int?)null; }
        }
        private bool ShouldSerializenLuxury() { return nLuxurySpecified; }
        private void ResetnLuxury() { nLuxurySpecified = false; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    #endregion
}

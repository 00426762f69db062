/*
 * Carries a response made of an error code, the activity type and subtype, an item ID, a prize
 * index, a new ActStatus value and a list of ItemBase prizes, as protobuf fields 1 to 7.
 * Properties are declared out of tag order, but each value is identified on the wire by its
 * ProtoMember number. Moving members around therefore changes nothing, while renumbering breaks
 * compatibility. Scalars use nullable backing fields whose null state means not sent, with getter
 * defaults of 0, enmActivityType_None or enmActPrizeStatus_NULL.
 */
using System;
using global::System.Collections.Generic;
using global::System.Xml.Serialization;
    using global::ProtoBuf;
    using global::System.ComponentModel;

namespace RALSAVO
{
    [Serializable]
    [global::ProtoBuf.ProtoContract(Name=@"ACSRecvPrizeResp")]
    public class ACSRecvPrizeResp : global::ProtoBuf.IExtensible, global::ProtoBuf.IResp
    {
        /// <summary>
        /// The backing fields for tags 1 to 3 are declared here, but their properties come later in
        /// the class; each property reads only its own field.
        /// </summary>
        private int? _nErrorCode;
        private ActivityType? _actType;
        private int? _actSubType;
        private int? _itemID;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"itemID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int itemID
        {
            get { return _itemID ?? default(int); }
            set { _itemID = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool itemIDSpecified
        {
            get { return _itemID != null; }
            set { if (value == (_itemID == null))_itemID = value ? this.itemID : (int?)null; }
        }
        private bool ShouldSerializeitemID() { return itemIDSpecified; }
        private void ResetitemID() { itemIDSpecified = false; }
        
        private int? _prizeIndex;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"prizeIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int prizeIndex
        {
            get { return _prizeIndex ?? default(int); }
            set { _prizeIndex = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool prizeIndexSpecified
        {
            get { return _prizeIndex != null; }
            set { if (value == (_prizeIndex == null))_prizeIndex = value ? this.prizeIndex : (int?)null; }
        }
        private bool ShouldSerializeprizeIndex() { return prizeIndexSpecified; }
        private void ResetprizeIndex() { prizeIndexSpecified = false; }
        
        /// <summary>
        /// An unsent status reads as enmActPrizeStatus_NULL, so check actNewStatusSpecified before
        /// treating that value as a status the sender reported.
        /// </summary>
        private ActStatus? _actNewStatus;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"actNewStatus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ActStatus actNewStatus
        {
            get { return _actNewStatus ?? ActStatus.enmActPrizeStatus_NULL; }
            set { _actNewStatus = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool actNewStatusSpecified
        {
            get { return _actNewStatus != null; }
            // Example: setting the flag true on an unset status stores enmActPrizeStatus_NULL and
            // causes it to be written; setting it false removes the status again.
            set { if (value == (_actNewStatus == null))_actNewStatus = value ? this.actNewStatus : (ActStatus?)null; }
        }
        private bool ShouldSerializeactNewStatus() { return actNewStatusSpecified; }
        private void ResetactNewStatus() { actNewStatusSpecified = false; }
        
        /// <summary>
        /// Readonly, never null and getter-only; deserialization appends each repeated field-7
        /// entry to this list, and an empty list adds nothing to the message.
        /// </summary>
        private readonly List<ItemBase> _prizeList = new List<ItemBase>();
        [global::ProtoBuf.ProtoMember(7, Name=@"prizeList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<ItemBase> prizeList
        {
            get { return _prizeList; }
        }
        /// <summary>
        /// ZigZag keeps negative codes compact: -2 is written as varint 3 in one byte, where
        /// TwosComplement, as used by the other ints here, would take ten.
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
        
        /// <summary>
        /// Tag 2 here, while the request puts actType at tag 1: tags are set per message, so code
        /// must not assume one layout for both.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"actType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ActivityType actType
        {
            get { return _actType ?? ActivityType.enmActivityType_None; }
            set { _actType = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool actTypeSpecified
        {
            get { return _actType != null; }
            set { if (value == (_actType == null))_actType = value ? this.actType : (ActivityType?)null; }
        }
        private bool ShouldSerializeactType() { return actTypeSpecified; }
        private void ResetactType() { actTypeSpecified = false; }
        
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"actSubType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int actSubType
        {
            get { return _actSubType ?? default(int); }
            set { _actSubType = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool actSubTypeSpecified
        {
            get { return _actSubType != null; }
            set { if (value == (_actSubType == null))_actSubType = value ? this.actSubType : (int?)null; }
        }
        private bool ShouldSerializeactSubType() { return actSubTypeSpecified; }
        private void ResetactSubType() { actSubTypeSpecified = false; }
        
        /// <summary>
        /// Stores fields with undeclared tags met on read, so they survive a later write; the store
        /// is created on demand.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

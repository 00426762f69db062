/*
 * Carries a request that names an activity type and subtype, an item ID and a prize index, as
 * optional protobuf fields 1 to 4. Each value sits in a nullable backing field, and the getter
 * returns enmActivityType_None or 0 when it is null. The ShouldSerialize methods let protobuf-net
 * leave unset fields off the wire, so a receiver sees only what the sender assigned.
 */
using System;
using global::System.Collections.Generic;
using global::System.Xml.Serialization;
    using global::ProtoBuf;
    using global::System.ComponentModel;

namespace RALSAVO
{
    [Serializable]
    [global::ProtoBuf.ProtoContract(Name=@"ACSRecvPrizeReq")]
    public class ACSRecvPrizeReq : global::ProtoBuf.IExtensible, global::ProtoBuf.IReq
    {
        private ActivityType? _actType;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"actType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
        
        private int? _actSubType;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"actSubType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
        /// Assigning itemID, even to 0, marks it present; it stays out of the message only if it is
        /// never assigned or itemIDSpecified is set to false.
        /// </summary>
        private int? _itemID;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"itemID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
            // When the flag already matches the current state the setter does nothing, so setting
            // true twice keeps a stored ID such as 1005 instead of resetting it to 0.
            set { if (value == (_itemID == null))_itemID = value ? this.itemID : (int?)null; }
        }
        private bool ShouldSerializeitemID() { return itemIDSpecified; }
        private void ResetitemID() { itemIDSpecified = false; }
        
        /// <summary>
        /// An absent prize index reads as 0, which cannot be told apart from index 0 unless
        /// prizeIndexSpecified is checked first.
        /// </summary>
        private int? _prizeIndex;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"prizeIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
        /// <summary>
        /// Reset goes through the Specified setter rather than nulling the field directly, so both
        /// paths share one rule for clearing.
        /// </summary>
        private void ResetprizeIndex() { prizeIndexSpecified = false; }
        
        /// <summary>
        /// Fields with tags this class does not declare are kept here during deserialization and
        /// written back on reserialization.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

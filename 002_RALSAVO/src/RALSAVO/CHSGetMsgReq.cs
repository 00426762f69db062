/*
 * Defines a protobuf-net message contract with five optional scalar fields, numbered 1 to 5. Each
 * field keeps a nullable backing value so that an unset field can be told apart from one set to
 * its default. The getter returns a fallback when the value is null, and the paired Specified
 * property reports or toggles whether the field is present. The ShouldSerialize and Reset methods
 * let serializers that look for those names skip or clear the field. Fields that the contract does
 * not declare are kept in an extension object.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace RALSAVO
{
    [ProtoContract(Name = @"CHSGetMsgReq")]
    [Serializable]
    public class CHSGetMsgReq : IExtensible, IReq
    {
        /// <summary>
        /// Null means the field was absent on the wire or never set. The getter then yields
        /// enmChatGroupType_Multi_Custom, so reading chatType alone cannot show whether a value was
        /// actually sent.
        /// </summary>
        private System.Nullable<ChatType> _chatType;
        [ProtoMember(1, IsRequired = false, Name = @"chatType", DataFormat = DataFormat.TwosComplement)]
        public ChatType chatType
        {
            get { return _chatType == null ? ChatType.enmChatGroupType_Multi_Custom : _chatType.Value; }
            set { _chatType = value; }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool chatTypeSpecified
        {
            get { return _chatType != null; }
            // Acts only when the requested state differs from the current one. On a fresh object,
            // setting true turns null into the getter's fallback (enmChatGroupType_Multi_Custom),
            // so that fallback is then written explicitly. Setting true again leaves an existing
            // value alone, and setting false clears it back to null.
            set { if (value == (_chatType == null)) _chatType = value ? this.chatType : (System.Nullable<ChatType>)null; }
        }
        private bool ShouldSerializechatType() { return chatTypeSpecified; }
        private void ResetchatType() { chatTypeSpecified = false; }

        private System.Nullable<long> _roleID;
        [ProtoMember(2, IsRequired = false, Name = @"roleID", DataFormat = DataFormat.TwosComplement)]
        public long roleID
        {
            get { return _roleID == null ? 0 : _roleID.Value; }
            // Any assignment, including 0, marks the field present, so roleID = 0 is serialized
            // while an untouched roleID is not.
            set { _roleID = value; }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool roleIDSpecified
        {
            get { return _roleID != null; }
            set { if (value == (_roleID == null)) _roleID = value ? this.roleID : (System.Nullable<long>)null; }
        }
        private bool ShouldSerializeroleID() { return roleIDSpecified; }
        private void ResetroleID() { roleIDSpecified = false; }

        private System.Nullable<long> _chatID;
        /// <summary>
        /// TwosComplement writes a plain varint, so a negative chatID takes ten bytes on the wire.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name = @"chatID", DataFormat = DataFormat.TwosComplement)]
        public long chatID
        {
            get { return _chatID == null ? 0 : _chatID.Value; }
            set { _chatID = value; }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool chatIDSpecified
        {
            get { return _chatID != null; }
            set { if (value == (_chatID == null)) _chatID = value ? this.chatID : (System.Nullable<long>)null; }
        }
        private bool ShouldSerializechatID() { return chatIDSpecified; }
        private void ResetchatID() { chatIDSpecified = false; }

        private System.Nullable<int> _ways;
        [ProtoMember(4, IsRequired = false, Name = @"ways", DataFormat = DataFormat.TwosComplement)]
        public int ways
        {
            get { return _ways == null ? 0 : _ways.Value; }
            set { _ways = value; }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool waysSpecified
        {
            get { return _ways != null; }
            set { if (value == (_ways == null)) _ways = value ? this.ways : (System.Nullable<int>)null; }
        }
        private bool ShouldSerializeways() { return waysSpecified; }
        private void Resetways() { waysSpecified = false; }

        private System.Nullable<int> _timestamp;
        [ProtoMember(5, IsRequired = false, Name = @"timestamp", DataFormat = DataFormat.TwosComplement)]
        public int timestamp
        {
            get { return _timestamp == null ? 0 : _timestamp.Value; }
            set { _timestamp = value; }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool timestampSpecified
        {
            get { return _timestamp != null; }
            set { if (value == (_timestamp == null)) _timestamp = value ? this.timestamp : (System.Nullable<int>)null; }
        }
        private bool ShouldSerializetimestamp() { return timestampSpecified; }
        private void Resettimestamp() { timestampSpecified = false; }
        /// <summary>
        /// Created on demand by GetExtensionObject when createIfMissing is true. It holds fields
        /// with numbers this contract does not declare, so they survive a decode and re-encode.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}

/*
 * Declares three protobuf-net contracts that carry the same payload: a chat type, a list of role
 * IDs, a priority and three style values, one of which is repeated. The request and the
 * notification number these fields 1 to 6 identically. The response puts nErrorCode at 1 and
 * shifts every other field up by one, so its bytes do not decode as either of the other two.
 * Optional scalars use nullable backing fields with Specified, ShouldSerialize and Reset members
 * to track presence, while repeated fields are read-only lists filled in place. Each class keeps
 * unknown fields in its own extension object.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace RALSAVO
{
    [ProtoContract(Name = @"CHSSystemCommonMsgReq")]
    [Serializable]
    public class CHSSystemCommonMsgReq : IExtensible, IReq
    {
        /// <summary>
        /// Uses the same presence pattern as the other optional fields: null reads back as
        /// enmChatGroupType_Multi_Custom, and chatTypeSpecified tells an explicit value from an
        /// absent one.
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
            set { if (value == (_chatType == null)) _chatType = value ? this.chatType : (System.Nullable<ChatType>)null; }
        }
        private bool ShouldSerializechatType() { return chatTypeSpecified; }
        private void ResetchatType() { chatTypeSpecified = false; }

        /// <summary>
        /// Readonly and created with the object, so the property never returns null and has no
        /// setter. Callers add IDs to this list, and decoding appends each received element to it
        /// rather than replacing it. An empty list writes nothing for field 2.
        /// </summary>
        private readonly System.Collections.Generic.List<long> _roleIDList = new System.Collections.Generic.List<long>();
        [ProtoMember(2, Name = @"roleIDList", DataFormat = DataFormat.TwosComplement)]
        public System.Collections.Generic.List<long> roleIDList
        {
            get { return _roleIDList; }
        }

        private System.Nullable<int> _prio;
        [ProtoMember(3, IsRequired = false, Name = @"prio", DataFormat = DataFormat.TwosComplement)]
        public int prio
        {
            get { return _prio == null ? 0 : _prio.Value; }
            // Assigning any value, 0 included, makes prioSpecified true. An explicit 0 is
            // therefore sent, while an untouched prio is left off the wire and reads back as 0.
            set { _prio = value; }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool prioSpecified
        {
            get { return _prio != null; }
            // Setting prioSpecified = true on an unset field stores the getter's result, 0, making
            // the field present with that value. Setting it true when already present, or false
            // when already absent, does nothing, because the guard only passes when the request
            // differs from (_prio == null).
            set { if (value == (_prio == null)) _prio = value ? this.prio : (System.Nullable<int>)null; }
        }
        /// <summary>
        /// Found by name rather than called here: serializers that honour the ShouldSerialize
        /// convention skip prio when this returns false, and Resetprio clears it back to absent.
        /// </summary>
        private bool ShouldSerializeprio() { return prioSpecified; }
        private void Resetprio() { prioSpecified = false; }

        private System.Nullable<int> _style1;
        [ProtoMember(4, IsRequired = false, Name = @"style1", DataFormat = DataFormat.TwosComplement)]
        public int style1
        {
            get { return _style1 == null ? 0 : _style1.Value; }
            set { _style1 = value; }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool style1Specified
        {
            get { return _style1 != null; }
            set { if (value == (_style1 == null)) _style1 = value ? this.style1 : (System.Nullable<int>)null; }
        }
        private bool ShouldSerializestyle1() { return style1Specified; }
        private void Resetstyle1() { style1Specified = false; }

        /// <summary>
        /// Repeated like roleIDList, while style1 and style3 are single optional values. An empty
        /// style2 sends nothing and decodes as an empty list, not null.
        /// </summary>
        private readonly System.Collections.Generic.List<int> _style2 = new System.Collections.Generic.List<int>();
        [ProtoMember(5, Name = @"style2", DataFormat = DataFormat.TwosComplement)]
        public System.Collections.Generic.List<int> style2
        {
            get { return _style2; }
        }

        private System.Nullable<int> _style3;
        [ProtoMember(6, IsRequired = false, Name = @"style3", DataFormat = DataFormat.TwosComplement)]
        public int style3
        {
            get { return _style3 == null ? 0 : _style3.Value; }
            set { _style3 = value; }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool style3Specified
        {
            get { return _style3 != null; }
            set { if (value == (_style3 == null)) _style3 = value ? this.style3 : (System.Nullable<int>)null; }
        }
        private bool ShouldSerializestyle3() { return style3Specified; }
        private void Resetstyle3() { style3Specified = false; }
        /// <summary>
        /// Per-instance store for undeclared fields, created on demand through IExtensible, so
        /// unknown data from the peer is kept when the message is re-encoded.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Mirrors the request's payload with nErrorCode prepended, so chatType is field 2, roleIDList
    /// 3, prio 4, style1 5, style2 6 and style3 7. Code that copies between the two types must go
    /// by property name, not by field number.
    /// </summary>
    [ProtoContract(Name = @"CHSSystemCommonMsgResp")]
    [Serializable]
    public class CHSSystemCommonMsgResp : IExtensible, IResp
    {
        /// <summary>
        /// An absent error code reads as 0, the same as one sent as 0. Use nErrorCodeSpecified to
        /// tell whether the peer wrote it.
        /// </summary>
        private System.Nullable<int> _nErrorCode;
        [ProtoMember(1, IsRequired = false, Name = @"nErrorCode", DataFormat = DataFormat.TwosComplement)]
        public int nErrorCode
        {
            get { return _nErrorCode == null ? 0 : _nErrorCode.Value; }
            set { _nErrorCode = value; }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool nErrorCodeSpecified
        {
            get { return _nErrorCode != null; }
            set { if (value == (_nErrorCode == null)) _nErrorCode = value ? this.nErrorCode : (System.Nullable<int>)null; }
        }
        private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
        private void ResetnErrorCode() { nErrorCodeSpecified = false; }

        private System.Nullable<ChatType> _chatType;
        [ProtoMember(2, IsRequired = false, Name = @"chatType", DataFormat = DataFormat.TwosComplement)]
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
            set { if (value == (_chatType == null)) _chatType = value ? this.chatType : (System.Nullable<ChatType>)null; }
        }
        private bool ShouldSerializechatType() { return chatTypeSpecified; }
        private void ResetchatType() { chatTypeSpecified = false; }

        /// <summary>
        /// A separate list from the request's. Filling a response from a request means copying the
        /// IDs, for example with AddRange, since the property cannot be reassigned.
        /// </summary>
        private readonly System.Collections.Generic.List<long> _roleIDList = new System.Collections.Generic.List<long>();
        [ProtoMember(3, Name = @"roleIDList", DataFormat = DataFormat.TwosComplement)]
        public System.Collections.Generic.List<long> roleIDList
        {
            get { return _roleIDList; }
        }

        private System.Nullable<int> _prio;
        [ProtoMember(4, IsRequired = false, Name = @"prio", DataFormat = DataFormat.TwosComplement)]
        public int prio
        {
            get { return _prio == null ? 0 : _prio.Value; }
            set { _prio = value; }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool prioSpecified
        {
            get { return _prio != null; }
            set { if (value == (_prio == null)) _prio = value ? this.prio : (System.Nullable<int>)null; }
        }
        private bool ShouldSerializeprio() { return prioSpecified; }
        private void Resetprio() { prioSpecified = false; }

        private System.Nullable<int> _style1;
        [ProtoMember(5, IsRequired = false, Name = @"style1", DataFormat = DataFormat.TwosComplement)]
        public int style1
        {
            get { return _style1 == null ? 0 : _style1.Value; }
            set { _style1 = value; }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool style1Specified
        {
            get { return _style1 != null; }
            set { if (value == (_style1 == null)) _style1 = value ? this.style1 : (System.Nullable<int>)null; }
        }
        private bool ShouldSerializestyle1() { return style1Specified; }
        private void Resetstyle1() { style1Specified = false; }

        private readonly System.Collections.Generic.List<int> _style2 = new System.Collections.Generic.List<int>();
        [ProtoMember(6, Name = @"style2", DataFormat = DataFormat.TwosComplement)]
        public System.Collections.Generic.List<int> style2
        {
            get { return _style2; }
        }

        private System.Nullable<int> _style3;
        [ProtoMember(7, IsRequired = false, Name = @"style3", DataFormat = DataFormat.TwosComplement)]
        public int style3
        {
            get { return _style3 == null ? 0 : _style3.Value; }
            set { _style3 = value; }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool style3Specified
        {
            get { return _style3 != null; }
            set { if (value == (_style3 == null)) _style3 = value ? this.style3 : (System.Nullable<int>)null; }
        }
        private bool ShouldSerializestyle3() { return style3Specified; }
        private void Resetstyle3() { style3Specified = false; }
        private ProtoBuf.IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Uses the request's field numbers 1 to 6 exactly, so the same values produce the same encoded
    /// fields in a notification as in a request.
    /// </summary>
    [ProtoContract(Name = @"CHSSystemCommonMsgNoti")]
    [Serializable]
    public class CHSSystemCommonMsgNoti : IExtensible, INoti
    {
        /// <summary>
        /// Independent of the request's copy: a notification built without setting chatType omits
        /// field 1 and reads back as enmChatGroupType_Multi_Custom.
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
            set { if (value == (_chatType == null)) _chatType = value ? this.chatType : (System.Nullable<ChatType>)null; }
        }
        private bool ShouldSerializechatType() { return chatTypeSpecified; }
        private void ResetchatType() { chatTypeSpecified = false; }

        /// <summary>
        /// Readonly like the other role lists; fill it with Add or AddRange before encoding.
        /// </summary>
        private readonly System.Collections.Generic.List<long> _roleIDList = new System.Collections.Generic.List<long>();
        [ProtoMember(2, Name = @"roleIDList", DataFormat = DataFormat.TwosComplement)]
        public System.Collections.Generic.List<long> roleIDList
        {
            get { return _roleIDList; }
        }

        private System.Nullable<int> _prio;
        [ProtoMember(3, IsRequired = false, Name = @"prio", DataFormat = DataFormat.TwosComplement)]
        public int prio
        {
            get { return _prio == null ? 0 : _prio.Value; }
            set { _prio = value; }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool prioSpecified
        {
            get { return _prio != null; }
            set { if (value == (_prio == null)) _prio = value ? this.prio : (System.Nullable<int>)null; }
        }
        private bool ShouldSerializeprio() { return prioSpecified; }
        private void Resetprio() { prioSpecified = false; }

        private System.Nullable<int> _style1;
        [ProtoMember(4, IsRequired = false, Name = @"style1", DataFormat = DataFormat.TwosComplement)]
        public int style1
        {
            get { return _style1 == null ? 0 : _style1.Value; }
            set { _style1 = value; }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool style1Specified
        {
            get { return _style1 != null; }
            set { if (value == (_style1 == null)) _style1 = value ? this.style1 : (System.Nullable<int>)null; }
        }
        private bool ShouldSerializestyle1() { return style1Specified; }
        private void Resetstyle1() { style1Specified = false; }

        private readonly System.Collections.Generic.List<int> _style2 = new System.Collections.Generic.List<int>();
        [ProtoMember(5, Name = @"style2", DataFormat = DataFormat.TwosComplement)]
        public System.Collections.Generic.List<int> style2
        {
            get { return _style2; }
        }

        private System.Nullable<int> _style3;
        [ProtoMember(6, IsRequired = false, Name = @"style3", DataFormat = DataFormat.TwosComplement)]
        public int style3
        {
            get { return _style3 == null ? 0 : _style3.Value; }
            set { _style3 = value; }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool style3Specified
        {
            get { return _style3 != null; }
            // Same guard as the other Specified setters: setting true on an unset style3 stores 0
            // and makes it present, and setting false drops it.
            set { if (value == (_style3 == null)) _style3 = value ? this.style3 : (System.Nullable<int>)null; }
        }
        private bool ShouldSerializestyle3() { return style3Specified; }
        private void Resetstyle3() { style3Specified = false; }
        /// <summary>
        /// Each message type keeps its own extension object, so unknown fields read into a request
        /// are not carried over when its values are copied into a notification.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}

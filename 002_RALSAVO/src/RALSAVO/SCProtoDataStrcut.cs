/*
 * Defines five protobuf-net message types that carry role ids, task ids, chat options, counts and
 * nested role info, and that are turned to and from the protobuf binary format. Each scalar field
 * keeps a nullable backing field, so the code can tell "never set" apart from "set to the default
 * value". The getter hides that difference by returning a fallback, while a matching Specified
 * property and the ShouldSerialize and Reset methods expose presence to serializers. Scalars are
 * written only when their backing value is non-null. Repeated and nested fields use plain
 * references instead, and every class keeps unrecognized wire fields in its own extension store.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf; 

namespace RALSAVO
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.ComponentModel;
    using global::System.Diagnostics;
    using global::System.Xml.Serialization;
    using global::ProtoBuf;
    using global::RALSAVO;

    /// <summary>
    /// The ProtoContract Name gives the message name used in schemas, but the binary encoding
    /// carries only the field numbers on each ProtoMember. Numbers must therefore match on both
    /// ends, while Name values can change without altering any bytes.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SendSpeakerEvent")]
    public  class SendSpeakerEvent : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Null means the field was never assigned or was absent from the decoded bytes, which is
        /// distinct from a value explicitly set to any enum member.
        /// </summary>
        private global::System.Nullable<ChatType> _chatType;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"chatType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ChatType chatType
        {
            // When the field is unset, reads return enmChatGroupType_Multi_Custom rather than the
            // enum's zero value. chatTypeSpecified stays false, so this fallback is never sent
            // unless a caller assigns it.
            get { return _chatType ?? ChatType.enmChatGroupType_Multi_Custom; }
            set { _chatType = value; }
        }
        /// <summary>
        /// XmlIgnore keeps this presence helper out of XML output, and Browsable(false) hides it
        /// from property grids; it exists only to report and toggle presence.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool chatTypeSpecified
        {
            get { return _chatType != null; }
            // The guard acts only on a real change of state. Setting true while empty stores the
            // current getter value, which is the fallback above; setting false while present
            // clears it. Setting the same state again does nothing, so a stored value is never
            // overwritten.
            set { if (value == (_chatType == null)) _chatType = value ? chatType : (global::System.Nullable<ChatType>)null; }
        }
        /// <summary>
        /// protobuf-net finds this private method by its name and calls it to decide whether field
        /// 1 is written, so an unset chatType adds no bytes to the message.
        /// </summary>
        private bool ShouldSerializechatType() { return chatTypeSpecified; }
        /// <summary>
        /// Serializers and designers call this by name to reset the property. It clears the backing
        /// field through the Specified setter instead of writing a value.
        /// </summary>
        private void ResetchatType() { chatTypeSpecified = false; }

        private global::System.Nullable<long> _roleID;
        /// <summary>
        /// TwosComplement encodes the long as a plain varint: small positive ids take one or two
        /// bytes, while any negative id takes ten.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"roleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long roleID
        {
            // An absent roleID reads as 0, so a caller that must tell "no role" apart from role 0
            // has to check roleIDSpecified.
            get { return _roleID ?? default(long); }
            set { _roleID = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool roleIDSpecified
        {
            get { return _roleID != null; }
            set { if (value == (_roleID == null)) _roleID = value ? roleID : (global::System.Nullable<long>)null; }
        }
        private bool ShouldSerializeroleID() { return roleIDSpecified; }
        private void ResetroleID() { roleIDSpecified = false; }

        /// <summary>
        /// The list is created once and never replaced. Deserializing appends decoded elements to
        /// it, and because there is no setter, callers change its contents through Add or Clear.
        /// </summary>
        private readonly global::System.Collections.Generic.List<long> _destID = new global::System.Collections.Generic.List<long>();
        /// <summary>
        /// As a repeated field, field 3 has no presence flag: an empty list writes nothing and
        /// decodes back as empty, the same as if the field were absent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name=@"destID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<long> destID
        {
            get { return _destID; }
        }
  
        private global::System.Nullable<int> _chatStyle;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"chatStyle", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int chatStyle
        {
            get { return _chatStyle ?? default(int); }
            set { _chatStyle = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool chatStyleSpecified
        {
            get { return _chatStyle != null; }
            // Example: on a fresh instance, setting chatStyleSpecified to true stores 0 in
            // _chatStyle, so field 4 is then written as 0 even though chatStyle was never
            // assigned. Setting it back to false drops the value again.
            set { if (value == (_chatStyle == null)) _chatStyle = value ? chatStyle : (global::System.Nullable<int>)null; }
        }
        private bool ShouldSerializechatStyle() { return chatStyleSpecified; }
        private void ResetchatStyle() { chatStyleSpecified = false; }

        private global::System.Nullable<int> _cardItemID;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"cardItemID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int cardItemID
        {
            get { return _cardItemID ?? default(int); }
            set { _cardItemID = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool cardItemIDSpecified
        {
            get { return _cardItemID != null; }
            set { if (value == (_cardItemID == null)) _cardItemID = value ? cardItemID : (global::System.Nullable<int>)null; }
        }
        private bool ShouldSerializecardItemID() { return cardItemIDSpecified; }
        private void ResetcardItemID() { cardItemIDSpecified = false; }

        private global::System.Nullable<int> _optData;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"optData", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int optData
        {
            get { return _optData ?? default(int); }
            set { _optData = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool optDataSpecified
        {
            get { return _optData != null; }
            set { if (value == (_optData == null)) _optData = value ? optData : (global::System.Nullable<int>)null; }
        }
        private bool ShouldSerializeoptData() { return optDataSpecified; }
        private void ResetoptData() { optDataSpecified = false; }

        private global::System.Nullable<int> _chatFlag;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"chatFlag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int chatFlag
        {
            get { return _chatFlag ?? default(int); }
            set { _chatFlag = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool chatFlagSpecified
        {
            get { return _chatFlag != null; }
            set { if (value == (_chatFlag == null)) _chatFlag = value ? chatFlag : (global::System.Nullable<int>)null; }
        }
        private bool ShouldSerializechatFlag() { return chatFlagSpecified; }
        private void ResetchatFlag() { chatFlagSpecified = false; }

        private global::System.Nullable<int> _groupID;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"groupID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int groupID
        {
            get { return _groupID ?? default(int); }
            set { _groupID = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool groupIDSpecified
        {
            get { return _groupID != null; }
            set { if (value == (_groupID == null)) _groupID = value ? groupID : (global::System.Nullable<int>)null; }
        }
        private bool ShouldSerializegroupID() { return groupIDSpecified; }
        private void ResetgroupID() { groupIDSpecified = false; }

        private global::System.Nullable<SpeakerSourceType> _nSpeakerSourceType;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"nSpeakerSourceType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public SpeakerSourceType nSpeakerSourceType
        {
            // The fallback here is enmSpeakerSourceType_Common. As with chatType, it is only a
            // read default and is not written while the field is unset.
            get { return _nSpeakerSourceType ?? SpeakerSourceType.enmSpeakerSourceType_Common; }
            set { _nSpeakerSourceType = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nSpeakerSourceTypeSpecified
        {
            get { return _nSpeakerSourceType != null; }
            set { if (value == (_nSpeakerSourceType == null)) _nSpeakerSourceType = value ? nSpeakerSourceType : (global::System.Nullable<SpeakerSourceType>)null; }
        }
        private bool ShouldSerializenSpeakerSourceType() { return nSpeakerSourceTypeSpecified; }
        private void ResetnSpeakerSourceType() { nSpeakerSourceTypeSpecified = false; }


        /// <summary>
        /// Holds wire fields whose numbers this class does not declare, so a message that is
        /// decoded and then re-encoded keeps them. It stays null until the helper below creates it.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// This explicit interface implementation delegates to the library helper. The helper
        /// allocates the store into extensionObject only when createIfMissing is true; otherwise it
        /// returns the current value, which may be null.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// These field numbers 1 to 3 belong to this message alone. The same numbers mean other fields
    /// in the other messages here, so a payload must be decoded with the type it was encoded from.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CompleteTaskEvent")]
    public  class CompleteTaskEvent : global::ProtoBuf.IExtensible
    {
        private global::System.Nullable<long> _roleID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"roleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long roleID
        {
            get { return _roleID ?? default(long); }
            set { _roleID = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool roleIDSpecified
        {
            get { return _roleID != null; }
            set { if (value == (_roleID == null)) _roleID = value ? roleID : (global::System.Nullable<long>)null; }
        }
        private bool ShouldSerializeroleID() { return roleIDSpecified; }
        private void ResetroleID() { roleIDSpecified = false; }

        /// <summary>
        /// taskID is an int while roleID is a long, so task ids outside the 32-bit range cannot be
        /// carried in this message.
        /// </summary>
        private global::System.Nullable<int> _taskID;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"taskID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int taskID
        {
            get { return _taskID ?? default(int); }
            set { _taskID = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool taskIDSpecified
        {
            get { return _taskID != null; }
            set { if (value == (_taskID == null)) _taskID = value ? taskID : (global::System.Nullable<int>)null; }
        }
        private bool ShouldSerializetaskID() { return taskIDSpecified; }
        private void ResettaskID() { taskIDSpecified = false; }
  
        /// <summary>
        /// This nested message is held as a plain reference, with null meaning absent. It has no
        /// Specified flag because the null test alone shows presence.
        /// </summary>
        private RolePublicInfo _stRolePublicInfo;
        /// <summary>
        /// DataFormat.Default writes the nested message length-prefixed. DefaultValue(null) marks
        /// null as the value to skip, so an unset reference writes nothing.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"stRolePublicInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public RolePublicInfo stRolePublicInfo
        {
            get { return _stRolePublicInfo; }
            set { _stRolePublicInfo = value; }
        }

        /// <summary>
        /// Each instance owns its own unknown-field store, so copying the public properties into a
        /// new instance does not carry unknown fields across.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Shares field numbers 1 and 2 with the neighbouring task messages, but field 3 here is an
    /// integer count rather than a nested role message.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SweepTaskEvent")]
    public  class SweepTaskEvent : global::ProtoBuf.IExtensible
    {
        private global::System.Nullable<long> _roleID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"roleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long roleID
        {
            get { return _roleID ?? default(long); }
            set { _roleID = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool roleIDSpecified
        {
            get { return _roleID != null; }
            set { if (value == (_roleID == null)) _roleID = value ? roleID : (global::System.Nullable<long>)null; }
        }
        private bool ShouldSerializeroleID() { return roleIDSpecified; }
        private void ResetroleID() { roleIDSpecified = false; }

        private global::System.Nullable<int> _taskID;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"taskID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int taskID
        {
            get { return _taskID ?? default(int); }
            set { _taskID = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool taskIDSpecified
        {
            get { return _taskID != null; }
            set { if (value == (_taskID == null)) _taskID = value ? taskID : (global::System.Nullable<int>)null; }
        }
        private bool ShouldSerializetaskID() { return taskIDSpecified; }
        private void ResettaskID() { taskIDSpecified = false; }

        private global::System.Nullable<int> _nTimes;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"nTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nTimes
        {
            // An unset count reads as 0; check nTimesSpecified when a sender may omit the field
            // rather than send 0.
            get { return _nTimes ?? default(int); }
            set { _nTimes = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nTimesSpecified
        {
            get { return _nTimes != null; }
            set { if (value == (_nTimes == null)) _nTimes = value ? nTimes : (global::System.Nullable<int>)null; }
        }
        private bool ShouldSerializenTimes() { return nTimesSpecified; }
        private void ResetnTimes() { nTimesSpecified = false; }


        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Same field numbers, types and names as CompleteTaskEvent, so bytes from one type decode into
    /// the other without error. Only the type the caller picks tells the two apart.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetTaskPrizeEvent")]
    public  class GetTaskPrizeEvent : global::ProtoBuf.IExtensible
    {
        private global::System.Nullable<long> _roleID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"roleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long roleID
        {
            get { return _roleID ?? default(long); }
            set { _roleID = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool roleIDSpecified
        {
            get { return _roleID != null; }
            set { if (value == (_roleID == null)) _roleID = value ? roleID : (global::System.Nullable<long>)null; }
        }
        private bool ShouldSerializeroleID() { return roleIDSpecified; }
        private void ResetroleID() { roleIDSpecified = false; }

        private global::System.Nullable<int> _taskID;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"taskID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int taskID
        {
            get { return _taskID ?? default(int); }
            set { _taskID = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool taskIDSpecified
        {
            get { return _taskID != null; }
            set { if (value == (_taskID == null)) _taskID = value ? taskID : (global::System.Nullable<int>)null; }
        }
        private bool ShouldSerializetaskID() { return taskIDSpecified; }
        private void ResettaskID() { taskIDSpecified = false; }
  
        /// <summary>
        /// When field 3 is decoded into an instance where this reference is already set,
        /// protobuf-net merges into the existing object instead of replacing it. Clear it first if
        /// a fresh value is wanted.
        /// </summary>
        private RolePublicInfo _stRolePublicInfo;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"stRolePublicInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public RolePublicInfo stRolePublicInfo
        {
            get { return _stRolePublicInfo; }
            set { _stRolePublicInfo = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Holds two role ids, an event kind and a count. All four are optional, and each is written
    /// only while its Specified flag is true.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FriendEvent")]
    public  class FriendEvent : global::ProtoBuf.IExtensible
    {
        private global::System.Nullable<long> _roleID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"roleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long roleID
        {
            get { return _roleID ?? default(long); }
            set { _roleID = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool roleIDSpecified
        {
            get { return _roleID != null; }
            set { if (value == (_roleID == null)) _roleID = value ? roleID : (global::System.Nullable<long>)null; }
        }
        private bool ShouldSerializeroleID() { return roleIDSpecified; }
        private void ResetroleID() { roleIDSpecified = false; }

        private global::System.Nullable<long> _friendID;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"friendID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long friendID
        {
            get { return _friendID ?? default(long); }
            set { _friendID = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool friendIDSpecified
        {
            get { return _friendID != null; }
            set { if (value == (_friendID == null)) _friendID = value ? friendID : (global::System.Nullable<long>)null; }
        }
        private bool ShouldSerializefriendID() { return friendIDSpecified; }
        private void ResetfriendID() { friendIDSpecified = false; }

        private global::System.Nullable<FrinedEventType> _friendEventType;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"friendEventType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public FrinedEventType friendEventType
        {
            // An absent kind reads as enmFrinedEvent_None. A reader switching on friendEventType
            // therefore sees that member both when the sender wrote it and when the sender left
            // the field out; friendEventTypeSpecified separates the two cases.
            get { return _friendEventType ?? FrinedEventType.enmFrinedEvent_None; }
            set { _friendEventType = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool friendEventTypeSpecified
        {
            get { return _friendEventType != null; }
            set { if (value == (_friendEventType == null)) _friendEventType = value ? friendEventType : (global::System.Nullable<FrinedEventType>)null; }
        }
        private bool ShouldSerializefriendEventType() { return friendEventTypeSpecified; }
        private void ResetfriendEventType() { friendEventTypeSpecified = false; }

        /// <summary>
        /// friendCntSpecified separates a sent count of 0 from an omitted count, which the getter
        /// alone cannot do.
        /// </summary>
        private global::System.Nullable<int> _friendCnt;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"friendCnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int friendCnt
        {
            get { return _friendCnt ?? default(int); }
            set { _friendCnt = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool friendCntSpecified
        {
            get { return _friendCnt != null; }
            set { if (value == (_friendCnt == null)) _friendCnt = value ? friendCnt : (global::System.Nullable<int>)null; }
        }
        private bool ShouldSerializefriendCnt() { return friendCntSpecified; }
        private void ResetfriendCnt() { friendCntSpecified = false; }


        /// <summary>
        /// Fields sent under numbers this class does not declare are kept here and written back
        /// when the instance is encoded again, so passing the message through unchanged keeps them.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

/*
 * Defines protobuf-net message contracts for three exchanges: renewing a room, asking to marry,
 * and answering that request. Each exchange has a request class (IReq) and a response class
 * (IResp), and the first two also have a notification class (INoti). Every member follows the same
 * optional-field pattern: a nullable backing field, a public property that yields a default when
 * the field is unset, an XSpecified flag that reads and toggles presence, and a ShouldSerializeX
 * hook, so only fields that were set are written. The classes share no state, and each keeps its
 * own extension object for fields it does not recognise.
 */
using System;
using ProtoBuf;


namespace RALSAVO
{ 
    /// <summary>
    /// Carries a role id at tag 1 and a time at tag 2. Wire compatibility depends on these tag
    /// numbers, not on the property names, so renumbering a tag breaks exchange with peers built on
    /// the old layout.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GASRoomRenewReq")]
    public class GASRoomRenewReq : global::ProtoBuf.IExtensible ,global::ProtoBuf.IReq
    {
        /// <summary>
        /// Null means the field was never set or was cleared. This is how an unset field is told
        /// apart from one explicitly set to 0.
        /// </summary>
        private long? _nRoleID;
        /// <summary>
        /// TwosComplement writes the value as a plain varint, so a non-negative id takes as few
        /// bytes as its size allows, while any negative id always takes ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nRoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long nRoleID
        {
            // An unset field reads as 0, so code that must tell "absent" from "zero" has to check
            // nRoleIDSpecified rather than this value.
            get { return _nRoleID ?? default(long); }
            set { _nRoleID = value; }
        }
        /// <summary>
        /// The flag has no storage of its own; it is a view onto whether _nRoleID is null.
        /// XmlIgnore and Browsable(false) keep it out of XML serialization and property designers.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nRoleIDSpecified
        {
            get { return _nRoleID != null; }
            set
            {
                // The setter acts only when the requested state differs from the current one.
                // Setting true while unset stores the getter's default (0), and setting false
                // while set clears the value to null. Setting true when a value such as 42 is
                // already present leaves 42 untouched.
                if (value == (_nRoleID == null))
                    _nRoleID = value ? this.nRoleID : (long?)null;
            }
        }
        /// <summary>
        /// protobuf-net calls ShouldSerializeX by naming convention to decide whether to write the
        /// member. An unset field is omitted from the output, but an explicit 0 is written.
        /// </summary>
        private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }
        /// <summary>
        /// Returns the field to the unset state through the Specified setter, so it is dropped from
        /// the next serialization.
        /// </summary>
        private void ResetnRoleID() { nRoleIDSpecified = false; }

        /// <summary>
        /// Same optional pattern as the role id, on an int. The time goes out at tag 2 and reads as
        /// 0 when it was never set.
        /// </summary>
        private int? _nTime;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nTime
        {
            get { return _nTime ?? default(int); }
            set { _nTime = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nTimeSpecified
        {
            get { return _nTime != null; }
            set
            {
                if (value == (_nTime == null))
                    _nTime = value ? this.nTime : (int?)null;
            }
        }
        private bool ShouldSerializenTime() { return nTimeSpecified; }
        private void ResetnTime() { nTimeSpecified = false; }

        /// <summary>
        /// protobuf-net keeps any fields with tags this contract does not declare here, so they
        /// survive a decode and re-encode. The object is created only when createIfMissing is true;
        /// otherwise it can stay null.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Layout is error code at tag 1, role id at tag 2 and time at tag 3. The role id and time tags
    /// are shifted by one from the request, so the two classes cannot decode each other's bytes
    /// field for field.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GASRoomRenewResp")]
    public class GASRoomRenewResp : global::ProtoBuf.IExtensible ,global::ProtoBuf.IResp
    {
        private int? _nErrorCode;
        /// <summary>
        /// ZigZag maps -1 to 1, 1 to 2 and -2 to 3, so small negative codes fit in one byte instead
        /// of ten. The reader must use the same ZigZag format, or it will decode different numbers.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nErrorCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int nErrorCode
        {
            // When no error code arrived this reads 0, the same as an explicit 0. Use
            // nErrorCodeSpecified to see whether the sender included it.
            get { return _nErrorCode ?? default(int); }
            set { _nErrorCode = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nErrorCodeSpecified
        {
            get { return _nErrorCode != null; }
            set
            {
                if (value == (_nErrorCode == null))
                    _nErrorCode = value ? this.nErrorCode : (int?)null;
            }
        }
        private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
        private void ResetnErrorCode() { nErrorCodeSpecified = false; }

        private long? _nRoleID;
        /// <summary>
        /// The role id sits at tag 2 here, not at tag 1 as in the request.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nRoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long nRoleID
        {
            get { return _nRoleID ?? default(long); }
            set { _nRoleID = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nRoleIDSpecified
        {
            get { return _nRoleID != null; }
            set
            {
                if (value == (_nRoleID == null))
                    _nRoleID = value ? this.nRoleID : (long?)null;
            }
        }
        private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }
        private void ResetnRoleID() { nRoleIDSpecified = false; }

        private int? _nTime;
        /// <summary>
        /// The time sits at tag 3 in this response.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"nTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nTime
        {
            get { return _nTime ?? default(int); }
            set { _nTime = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nTimeSpecified
        {
            get { return _nTime != null; }
            set
            {
                if (value == (_nTime == null))
                    _nTime = value ? this.nTime : (int?)null;
            }
        }
        private bool ShouldSerializenTime() { return nTimeSpecified; }
        private void ResetnTime() { nTimeSpecified = false; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Sent with four optional fields: role id at tag 1, room index at tag 2, time at tag 3 and
    /// time limit at tag 4. Each one is written only if it was set.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GASRoomRenewNoti")]
    public class GASRoomRenewNoti : global::ProtoBuf.IExtensible, global::ProtoBuf.INoti
    {
        private long? _nRoleID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nRoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long nRoleID
        {
            get { return _nRoleID ?? default(long); }
            set { _nRoleID = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nRoleIDSpecified
        {
            get { return _nRoleID != null; }
            set
            {
                if (value == (_nRoleID == null))
                    _nRoleID = value ? this.nRoleID : (long?)null;
            }
        }
        private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }
        private void ResetnRoleID() { nRoleIDSpecified = false; }

        /// <summary>
        /// Room index, using the same nullable pattern. It reads as 0 when absent, and 0 cannot be
        /// told from an explicit 0 without nRoomIndexSpecified.
        /// </summary>
        private int? _nRoomIndex;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nRoomIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nRoomIndex
        {
            get { return _nRoomIndex ?? default(int); }
            set { _nRoomIndex = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nRoomIndexSpecified
        {
            get { return _nRoomIndex != null; }
            set
            {
                if (value == (_nRoomIndex == null))
                    _nRoomIndex = value ? this.nRoomIndex : (int?)null;
            }
        }
        private bool ShouldSerializenRoomIndex() { return nRoomIndexSpecified; }
        private void ResetnRoomIndex() { nRoomIndexSpecified = false; }

        /// <summary>
        /// The time at tag 3 keeps the same optional behaviour as in the request and response.
        /// </summary>
        private int? _nTime;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"nTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nTime
        {
            get { return _nTime ?? default(int); }
            set { _nTime = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nTimeSpecified
        {
            get { return _nTime != null; }
            set
            {
                if (value == (_nTime == null))
                    _nTime = value ? this.nTime : (int?)null;
            }
        }
        private bool ShouldSerializenTime() { return nTimeSpecified; }
        private void ResetnTime() { nTimeSpecified = false; }

        /// <summary>
        /// Stored as an unsigned value, so the type cannot hold a negative number. With
        /// TwosComplement it is written as a plain varint; for example, 300 takes two bytes.
        /// </summary>
        private uint? _nTimeLimit;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"nTimeLimit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nTimeLimit
        {
            // An unset limit reads as 0, not as some "no limit" marker.
            get { return _nTimeLimit ?? default(uint); }
            set { _nTimeLimit = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nTimeLimitSpecified
        {
            get { return _nTimeLimit != null; }
            set
            {
                // Setting the flag true while unset stores 0u; setting it false clears the value
                // to null.
                if (value == (_nTimeLimit == null))
                    _nTimeLimit = value ? this.nTimeLimit : (uint?)null;
            }
        }
        private bool ShouldSerializenTimeLimit() { return nTimeLimitSpecified; }
        private void ResetnTimeLimit() { nTimeLimitSpecified = false; }

        /// <summary>
        /// A separate extension store for this notification, holding tags beyond 1 through 4 that
        /// it does not declare.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Holds only a role id at tag 1. An instance with nothing set serializes to an empty message.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GASAskMarryReq")]
    public class GASAskMarryReq : global::ProtoBuf.IExtensible ,global::ProtoBuf.IReq
    {
        private long? _nRoleID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nRoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long nRoleID
        {
            get { return _nRoleID ?? default(long); }
            set { _nRoleID = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nRoleIDSpecified
        {
            get { return _nRoleID != null; }
            set
            {
                if (value == (_nRoleID == null))
                    _nRoleID = value ? this.nRoleID : (long?)null;
            }
        }
        private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }
        private void ResetnRoleID() { nRoleIDSpecified = false; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Layout is error code at tag 1 (ZigZag) and role id at tag 2, matching the room-renew
    /// response apart from the missing time field.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GASAskMarryResp")]
    public class GASAskMarryResp : global::ProtoBuf.IExtensible ,global::ProtoBuf.IResp
    {
        private int? _nErrorCode;
        /// <summary>
        /// ZigZag, as in the other responses, so negative codes stay short.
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
            set
            {
                if (value == (_nErrorCode == null))
                    _nErrorCode = value ? this.nErrorCode : (int?)null;
            }
        }
        private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
        private void ResetnErrorCode() { nErrorCodeSpecified = false; }

        private long? _nRoleID;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nRoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long nRoleID
        {
            get { return _nRoleID ?? default(long); }
            set { _nRoleID = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nRoleIDSpecified
        {
            get { return _nRoleID != null; }
            set
            {
                if (value == (_nRoleID == null))
                    _nRoleID = value ? this.nRoleID : (long?)null;
            }
        }
        private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }
        private void ResetnRoleID() { nRoleIDSpecified = false; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Carries two id and name pairs: asker id at tag 1, asker name at tag 2, answerer id at tag 3
    /// and answerer name at tag 4. Each is optional on its own.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GASAskMarryNoti")]
    public class GASAskMarryNoti : global::ProtoBuf.IExtensible ,global::ProtoBuf.INoti
    {
        private long? _nAskerID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nAskerID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long nAskerID
        {
            get { return _nAskerID ?? default(long); }
            set { _nAskerID = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nAskerIDSpecified
        {
            get { return _nAskerID != null; }
            set
            {
                if (value == (_nAskerID == null))
                    _nAskerID = value ? this.nAskerID : (long?)null;
            }
        }
        private bool ShouldSerializenAskerID() { return nAskerIDSpecified; }
        private void ResetnAskerID() { nAskerIDSpecified = false; }

        /// <summary>
        /// For strings, null is the unset state. An empty string counts as set and is written as a
        /// zero-length value.
        /// </summary>
        private string _szAskerName;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"szAskerName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string szAskerName
        {
            // A missing name reads as an empty string, never null, so callers cannot tell "absent"
            // from "empty" without szAskerNameSpecified.
            get { return _szAskerName ?? ""; }
            set { _szAskerName = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool szAskerNameSpecified
        {
            get { return _szAskerName != null; }
            set
            {
                // Setting the flag true while the name is null stores "", which is what the getter
                // yields. Setting it false discards any stored name.
                if (value == (_szAskerName == null))
                    _szAskerName = value ? this.szAskerName : (string)null;
            }
        }
        private bool ShouldSerializeszAskerName() { return szAskerNameSpecified; }
        private void ResetszAskerName() { szAskerNameSpecified = false; }

        private long? _nAnswerID;
        /// <summary>
        /// Answerer id at tag 3, with the same TwosComplement encoding as the other ids.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"nAnswerID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long nAnswerID
        {
            get { return _nAnswerID ?? default(long); }
            set { _nAnswerID = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nAnswerIDSpecified
        {
            get { return _nAnswerID != null; }
            set
            {
                if (value == (_nAnswerID == null))
                    _nAnswerID = value ? this.nAnswerID : (long?)null;
            }
        }
        private bool ShouldSerializenAnswerID() { return nAnswerIDSpecified; }
        private void ResetnAnswerID() { nAnswerIDSpecified = false; }

        private string _szAnswerName;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"szAnswerName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string szAnswerName
        {
            // As with the asker name, an unset answerer name reads as "".
            get { return _szAnswerName ?? ""; }
            set { _szAnswerName = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool szAnswerNameSpecified
        {
            get { return _szAnswerName != null; }
            set
            {
                if (value == (_szAnswerName == null))
                    _szAnswerName = value ? this.szAnswerName : (string)null;
            }
        }
        private bool ShouldSerializeszAnswerName() { return szAnswerNameSpecified; }
        private void ResetszAnswerName() { szAnswerNameSpecified = false; }

        /// <summary>
        /// Unknown tags on this notification are kept here for round-tripping.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Carries a role id at tag 1 and the chosen answer at tag 2.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GASAnswerMarryReq")]
    public class GASAnswerMarryReq : global::ProtoBuf.IExtensible ,global::ProtoBuf.IReq
    {
        private long? _nRoleID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nRoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long nRoleID
        {
            get { return _nRoleID ?? default(long); }
            set { _nRoleID = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nRoleIDSpecified
        {
            get { return _nRoleID != null; }
            set
            {
                if (value == (_nRoleID == null))
                    _nRoleID = value ? this.nRoleID : (long?)null;
            }
        }
        private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }
        private void ResetnRoleID() { nRoleIDSpecified = false; }

        /// <summary>
        /// The answer is stored as a nullable enum, so "no answer sent" is kept apart from any
        /// member of the enum.
        /// </summary>
        private Answer? _answer;
        /// <summary>
        /// The enum is written as its underlying integer in varint form, so changing the numeric
        /// values of Answer members changes what goes over the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"answer", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public Answer answer
        {
            // An unset answer reads as enmAnswer_Agree, so code that reads answer without checking
            // answerSpecified treats a message missing tag 2 the same as one carrying Agree.
            get { return _answer ?? Answer.enmAnswer_Agree; }
            set { _answer = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool answerSpecified
        {
            get { return _answer != null; }
            set
            {
                // Setting answerSpecified to true while unset stores enmAnswer_Agree, because that
                // is what the getter returns. After that the answer is serialized explicitly.
                if (value == (_answer == null))
                    _answer = value ? this.answer : (Answer?)null;
            }
        }
        private bool ShouldSerializeanswer() { return answerSpecified; }
        private void Resetanswer() { answerSpecified = false; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Layout is error code at tag 1, role id at tag 2 and answer at tag 3. The answer moves one
    /// tag later than in the request, so the two classes do not share a field layout.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GASAnswerMarryResp")]
    public class GASAnswerMarryResp : global::ProtoBuf.IExtensible ,global::ProtoBuf.IResp
    {
        private int? _nErrorCode;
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
            set
            {
                if (value == (_nErrorCode == null))
                    _nErrorCode = value ? this.nErrorCode : (int?)null;
            }
        }
        private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
        private void ResetnErrorCode() { nErrorCodeSpecified = false; }

        private long? _nRoleID;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nRoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long nRoleID
        {
            get { return _nRoleID ?? default(long); }
            set { _nRoleID = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nRoleIDSpecified
        {
            get { return _nRoleID != null; }
            set
            {
                if (value == (_nRoleID == null))
                    _nRoleID = value ? this.nRoleID : (long?)null;
            }
        }
        private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }
        private void ResetnRoleID() { nRoleIDSpecified = false; }

        private Answer? _answer;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"answer", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public Answer answer
        {
            // As in the request, an unset answer falls back to enmAnswer_Agree. Check
            // answerSpecified to learn whether the sender actually included one.
            get { return _answer ?? Answer.enmAnswer_Agree; }
            set { _answer = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool answerSpecified
        {
            get { return _answer != null; }
            set
            {
                // The toggle works as with the other fields: true while unset stores Agree, and
                // false while set clears the answer to null.
                if (value == (_answer == null))
                    _answer = value ? this.answer : (Answer?)null;
            }
        }
        private bool ShouldSerializeanswer() { return answerSpecified; }
        private void Resetanswer() { answerSpecified = false; }

        /// <summary>
        /// The last class's own extension store. protobuf-net fills it with unknown fields during
        /// decoding and writes them back out on the next serialization.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

/*
 * Defines protobuf-net message contracts for requests, responses and notifications about
 * questions, answers and chain tasks: getting a question, answering it, getting or updating a
 * chain task, claiming its prize, forcing its completion and asking for help. Each optional scalar
 * is kept in a nullable backing field, so a field that was never set can be told apart from one
 * set to zero. The public getter returns a fallback value when the field is unset. A paired
 * Specified property and the ShouldSerialize and Reset methods let serializers and designers see
 * and clear that presence. Every response class puts a ZigZag error code at tag 1. Every class
 * keeps an extension object so fields it does not declare survive a read and write.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace RALSAVO
{
    [ProtoContract(Name = @"TSKGetQuestionResp")]
    [Serializable]
    public partial class TSKGetQuestionResp : IExtensible , IResp
    {
        /// <summary>
        /// The serializer needs a parameterless constructor to build an instance before it fills
        /// fields from the wire; every optional field starts unset (null).
        /// </summary>
        public TSKGetQuestionResp() {}
        /// <summary>
        /// Null means the error code was never set or received; this is separate from an explicit
        /// 0, which is still written to the wire.
        /// </summary>
        private int? _nErrorCode;
        /// <summary>
        /// ZigZag keeps small negative codes short on the wire: -3 maps to 5 and takes one byte,
        /// where TwosComplement would spend ten bytes on any negative int.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"nErrorCode", DataFormat = DataFormat.ZigZag)]
        public int nErrorCode
        {
            // An unset code reads as 0, so callers that must tell "absent" from "zero" check
            // nErrorCodeSpecified instead of this value.
            get {return _nErrorCode ?? default(int);}
            set {_nErrorCode = value;}
        }
        /// <summary>
        /// XmlIgnore keeps this presence flag out of XML output, and Browsable(false) hides it from
        /// property grids; it mirrors the nullable field and stores nothing of its own.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool nErrorCodeSpecified
        {
            get {return _nErrorCode != null;}
            set
            {
                // The field changes only when the requested state differs from the current one.
                // When the field is null, setting true stores the getter's fallback, so the field
                // becomes 0. When it holds 5, setting false makes it null. Setting true while it
                // holds 5 leaves the 5 in place.
                if (value == (_nErrorCode == null))
                    _nErrorCode = value ? nErrorCode : (int?)null;
            }
        }
        /// <summary>
        /// protobuf-net finds this method by its name pattern and writes tag 1 only when it returns
        /// true, so an unset code is left off the wire entirely.
        /// </summary>
        private bool ShouldSerializenErrorCode() {return nErrorCodeSpecified;}

        /// <summary>
        /// Clears the value by going through the Specified setter, which sets the backing field
        /// back to null.
        /// </summary>
        private void ResetnErrorCode() {nErrorCodeSpecified = false;}

        /// <summary>
        /// A reference field needs no presence flag: null already means absent, and
        /// DefaultValue(null) marks null as the value that is not written.
        /// </summary>
        private QuestionInfo _stQuestion = null;
        /// <summary>
        /// The nested QuestionInfo is written as a length-delimited sub-message under tag 2; when
        /// reading, it stays null if tag 2 is missing.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"stQuestion", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public QuestionInfo stQuestion
        {
            get {return _stQuestion;}
            set {_stQuestion = value;}
        }

        /// <summary>
        /// Holds the fields read from the wire that match no declared tag, so writing the object
        /// again re-emits them unchanged.
        /// </summary>
        private IExtension extensionObject;
        /// <summary>
        /// Extensible.GetExtensionObject creates the store through the ref argument only when
        /// createIfMissing is true; otherwise it returns whatever is there, possibly null.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) 
        {return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);}
    }

    [ProtoContract(Name = @"TSKAnswerQuestionReq")]
    [Serializable]
    public partial class TSKAnswerQuestionReq : IExtensible , IReq
    {
        /// <summary>
        /// Members are declared in the order tags 4, 2, 3, 1; a field's wire identity is its tag
        /// number, not where it sits in the class, so reordering these properties is harmless but
        /// renumbering a tag breaks compatibility with peers.
        /// </summary>
        public TSKAnswerQuestionReq() {}
        private int? _nUniqueID;
        /// <summary>
        /// Tag 4 uses plain TwosComplement varints, so a negative id costs ten bytes on the wire,
        /// unlike the ZigZag error codes.
        /// </summary>
        [ProtoMember(4, IsRequired = false, Name = @"nUniqueID", DataFormat = DataFormat.TwosComplement)]
        public int nUniqueID
        {
            // An unset id reads as 0, and so does an id that was explicitly set to 0; only
            // nUniqueIDSpecified separates the two.
            get {return _nUniqueID ?? default(int);}
            set {_nUniqueID = value;}
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool nUniqueIDSpecified
        {
            get {return _nUniqueID != null;}
            set
            {
                if (value == (_nUniqueID == null))
                    _nUniqueID = value ? nUniqueID : (int?)null;
            }
        }
        private bool ShouldSerializenUniqueID() {return nUniqueIDSpecified;}

        private void ResetnUniqueID() {nUniqueIDSpecified = false;}

        private long? _nCommiterID;
        /// <summary>
        /// A 64-bit field at tag 2; a reader that declares this tag as a 32-bit type would lose the
        /// high bits of large values, so both sides must agree on the width.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"nCommiterID", DataFormat = DataFormat.TwosComplement)]
        public long nCommiterID
        {
            get {return _nCommiterID ?? default(long);}
            set {_nCommiterID = value;}
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool nCommiterIDSpecified
        {
            get {return _nCommiterID != null;}
            set
            {
                if (value == (_nCommiterID == null))
                    _nCommiterID = value ? nCommiterID : (long?)null;
            }
        }
        private bool ShouldSerializenCommiterID() {return nCommiterIDSpecified;}

        private void ResetnCommiterID() {nCommiterIDSpecified = false;}

        private long? _nQuestionOwner;
        /// <summary>
        /// Tag 3 carries another 64-bit id with the same optional presence rules as tag 2.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name = @"nQuestionOwner", DataFormat = DataFormat.TwosComplement)]
        public long nQuestionOwner
        {
            get {return _nQuestionOwner ?? default(long);}
            set {_nQuestionOwner = value;}
        }
        [System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool nQuestionOwnerSpecified
        {
            get {return _nQuestionOwner != null;}
            set
            {
                // Same toggle as the other Specified setters: clearing sets the field to null, and
                // enabling an unset field stores 0L.
                if (value == (_nQuestionOwner == null))
                    _nQuestionOwner = value ? nQuestionOwner : (long?)null;
            }
        }
        private bool ShouldSerializenQuestionOwner() {return nQuestionOwnerSpecified;}

        private void ResetnQuestionOwner() {nQuestionOwnerSpecified = false;}

        private int? _nAnswer;
        /// <summary>
        /// The answer takes tag 1 here, while the matching notification type numbers its fields
        /// differently, so the two types cannot be read as each other.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"nAnswer", DataFormat = DataFormat.TwosComplement)]
        public int nAnswer
        {
            get {return _nAnswer ?? default(int);}
            set {_nAnswer = value;}
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool nAnswerSpecified
        {
            get {return _nAnswer != null;}
            set
            {
                if (value == (_nAnswer == null))
                    _nAnswer = value ? nAnswer : (int?)null;
            }
        }
        private bool ShouldSerializenAnswer() {return nAnswerSpecified;}

        private void ResetnAnswer() {nAnswerSpecified = false;}

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) 
        {return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);}
    }

    [ProtoContract(Name = @"TSKAnswerQuestionResp")]
    [Serializable]
    public partial class TSKAnswerQuestionResp : IExtensible , IResp
    {
        public TSKAnswerQuestionResp() {}
        private int? _nErrorCode;
        [ProtoMember(1, IsRequired = false, Name = @"nErrorCode", DataFormat = DataFormat.ZigZag)]
        public int nErrorCode
        {
            get {return _nErrorCode ?? default(int);}
            set {_nErrorCode = value;}
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool nErrorCodeSpecified
        {
            get {return _nErrorCode != null;}
            set
            {
                if (value == (_nErrorCode == null))
                    _nErrorCode = value ? nErrorCode : (int?)null;
            }
        }
        private bool ShouldSerializenErrorCode() {return nErrorCodeSpecified;}

        private void ResetnErrorCode() {nErrorCodeSpecified = false;}

        /// <summary>
        /// A nullable enum, so "no result sent" stays separate from any real enum member, including
        /// the one the getter falls back to.
        /// </summary>
        private QuestionResult? _result;
        /// <summary>
        /// The enum travels as its underlying integer at tag 2; a number with no matching member
        /// still round-trips as that number.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"result", DataFormat = DataFormat.TwosComplement)]
        public QuestionResult result
        {
            // When unset, the getter returns enmQuestionResult_None rather than the enum's zero
            // value, so unset and None read the same unless resultSpecified is checked.
            get {return _result ?? QuestionResult.enmQuestionResult_None;}
            set {_result = value;}
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool resultSpecified
        {
            get {return _result != null;}
            set
            {
                // Enabling an unset result stores enmQuestionResult_None, the getter's fallback,
                // and that value is then written to the wire.
                if (value == (_result == null))
                    _result = value ? result : (QuestionResult?)null;
            }
        }
        private bool ShouldSerializeresult() {return resultSpecified;}

        private void Resetresult() {resultSpecified = false;}

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) 
        {return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);}
    }

    [ProtoContract(Name = @"TSKAnswerQuestionNoti")]
    [Serializable]
    public partial class TSKAnswerQuestionNoti : IExtensible , INoti
    {
        public TSKAnswerQuestionNoti() {}
        private int? _nUniqueID;
        /// <summary>
        /// In this type the shared id sits at tag 1 and the committer at tag 2, where the request
        /// type uses tags 4 and 2.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"nUniqueID", DataFormat = DataFormat.TwosComplement)]
        public int nUniqueID
        {
            get {return _nUniqueID ?? default(int);}
            set {_nUniqueID = value;}
        }
        [System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool nUniqueIDSpecified
        {
            get {return _nUniqueID != null;}
            set
            {
                if (value == (_nUniqueID == null))
                    _nUniqueID = value ? nUniqueID : (int?)null;
            }
        }
        private bool ShouldSerializenUniqueID() {return nUniqueIDSpecified;}

        private void ResetnUniqueID() {nUniqueIDSpecified = false;}

        private long? _nCommiterID;
        [ProtoMember(2, IsRequired = false, Name = @"nCommiterID", DataFormat = DataFormat.TwosComplement)]
        public long nCommiterID
        {
            get {return _nCommiterID ?? default(long);}
            set {_nCommiterID = value;}
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool nCommiterIDSpecified
        {
            get {return _nCommiterID != null;}
            set
            {
                if (value == (_nCommiterID == null))
                    _nCommiterID = value ? nCommiterID : (long?)null;
            }
        }
        private bool ShouldSerializenCommiterID() {return nCommiterIDSpecified;}

        private void ResetnCommiterID() {nCommiterIDSpecified = false;}

        private QuestionResult? _result;
        /// <summary>
        /// Tag 3 here, against tag 2 in the response; each contract is numbered on its own.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name = @"result", DataFormat = DataFormat.TwosComplement)]
        public QuestionResult result
        {
            get {return _result ?? QuestionResult.enmQuestionResult_None;}
            set {_result = value;}
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool resultSpecified
        {
            get {return _result != null;}
            set
            {
                if (value == (_result == null))
                    _result = value ? result : (QuestionResult?)null;
            }
        }
        private bool ShouldSerializeresult() {return resultSpecified;}

        private void Resetresult() {resultSpecified = false;}

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) 
        {return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);}
    }

    [ProtoContract(Name = @"TSKGetChainTaskReq")]
    [Serializable]
    public partial class TSKGetChainTaskReq : IExtensible , IReq
    {
        public TSKGetChainTaskReq() {}
        private int? _nNeedRefresh;
        /// <summary>
        /// An int flag at tag 1; if a sender leaves it unset, nothing is written and the reader's
        /// getter yields 0.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"nNeedRefresh", DataFormat = DataFormat.TwosComplement)]
        public int nNeedRefresh
        {
            get {return _nNeedRefresh ?? default(int);}
            set {_nNeedRefresh = value;}
        }
        [System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool nNeedRefreshSpecified
        {
            get {return _nNeedRefresh != null;}
            set
            {
                // Enabling presence on an unset flag stores 0, which then goes on the wire as an
                // explicit 0.
                if (value == (_nNeedRefresh == null))
                    _nNeedRefresh = value ? nNeedRefresh : (int?)null;
            }
        }
        private bool ShouldSerializenNeedRefresh() {return nNeedRefreshSpecified;}

        private void ResetnNeedRefresh() {nNeedRefreshSpecified = false;}

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) 
        {return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);}
    }

    [ProtoContract(Name = @"TSKGetChainTaskResp")]
    [Serializable]
    public partial class TSKGetChainTaskResp : IExtensible , IResp
    {
        public TSKGetChainTaskResp() {}
        private int? _nErrorCode;
        [ProtoMember(1, IsRequired = false, Name = @"nErrorCode", DataFormat = DataFormat.ZigZag)]
        public int nErrorCode
        {
            get {return _nErrorCode ?? default(int);}
            set {_nErrorCode = value;}
        }
        [System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool nErrorCodeSpecified
        {
            get {return _nErrorCode != null;}
            set
            {
                if (value == (_nErrorCode == null))
                    _nErrorCode = value ? nErrorCode : (int?)null;
            }
        }
        private bool ShouldSerializenErrorCode() {return nErrorCodeSpecified;}

        private void ResetnErrorCode() {nErrorCodeSpecified = false;}

        /// <summary>
        /// Null when no task is sent; callers should check for null before reading it, since the
        /// getter adds no fallback object.
        /// </summary>
        private ChainTaskInfo _stTask = null;
        [ProtoMember(2, IsRequired = false, Name = @"stTask", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public ChainTaskInfo stTask
        {
            get {return _stTask;}
            set {_stTask = value;}
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) 
        {return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);}
    }

    [ProtoContract(Name = @"TSKUpdateChainTaskNoti")]
    [Serializable]
    public partial class TSKUpdateChainTaskNoti : IExtensible , INoti
    {
        public TSKUpdateChainTaskNoti() {}
        /// <summary>
        /// This notification has no error code: the task is its only field, at tag 1, and it is
        /// null if the sender omitted it.
        /// </summary>
        private ChainTaskInfo _stTask = null;
        [ProtoMember(1, IsRequired = false, Name = @"stTask", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public ChainTaskInfo stTask
        {
            get {return _stTask;}
            set {_stTask = value;}
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) 
        {return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);}
    }

    [ProtoContract(Name = @"TSKGetChainTaskPrizeReq")]
    [Serializable]
    public partial class TSKGetChainTaskPrizeReq : IExtensible , IReq
    {
        public TSKGetChainTaskPrizeReq() {}
        private long? _nRoleID;
        /// <summary>
        /// A single optional 64-bit id is the whole request; an omitted id reads as 0 on the
        /// receiving side.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"nRoleID", DataFormat = DataFormat.TwosComplement)]
        public long nRoleID
        {
            get {return _nRoleID ?? default(long);}
            set {_nRoleID = value;}
        }
        [System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool nRoleIDSpecified
        {
            get {return _nRoleID != null;}
            set
            {
                if (value == (_nRoleID == null))
                    _nRoleID = value ? nRoleID : (long?)null;
            }
        }
        private bool ShouldSerializenRoleID() {return nRoleIDSpecified;}

        private void ResetnRoleID() {nRoleIDSpecified = false;}

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) 
        {return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);}
    }

    [ProtoContract(Name = @"TSKGetChainTaskPrizeResp")]
    [Serializable]
    public partial class TSKGetChainTaskPrizeResp : IExtensible , IResp
    {
        public TSKGetChainTaskPrizeResp() {}
        private int? _nErrorCode;
        [ProtoMember(1, IsRequired = false, Name = @"nErrorCode", DataFormat = DataFormat.ZigZag)]
        public int nErrorCode
        {
            get {return _nErrorCode ?? default(int);}
            set {_nErrorCode = value;}
        }
        [System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool nErrorCodeSpecified
        {
            get {return _nErrorCode != null;}
            set
            {
                if (value == (_nErrorCode == null))
                    _nErrorCode = value ? nErrorCode : (int?)null;
            }
        }
        private bool ShouldSerializenErrorCode() {return nErrorCodeSpecified;}

        private void ResetnErrorCode() {nErrorCodeSpecified = false;}

        /// <summary>
        /// The list is created once and never replaced, so it is never null; on reading,
        /// protobuf-net adds each received item to this same instance.
        /// </summary>
        private readonly List<ItemBase> _arrItem = new List<ItemBase>();
        /// <summary>
        /// A repeated field: each ItemBase is written as its own tag-2 entry, and an empty list
        /// writes nothing, so a reader sees an empty list rather than null.
        /// </summary>
        [ProtoMember(2, Name = @"arrItem", DataFormat = DataFormat.Default)]
        public List<ItemBase> arrItem
        {
            // With no setter, callers fill or clear the list in place; deserializing into an
            // existing object adds to the items already present.
            get {return _arrItem;}
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) 
        {return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);}
    }

    [ProtoContract(Name = @"TSKForceCompleteChainTaskReq")]
    [Serializable]
    public partial class TSKForceCompleteChainTaskReq : IExtensible , IReq
    {
        public TSKForceCompleteChainTaskReq() {}
        private long? _nRoleID;
        [ProtoMember(1, IsRequired = false, Name = @"nRoleID", DataFormat = DataFormat.TwosComplement)]
        public long nRoleID
        {
            get {return _nRoleID ?? default(long);}
            set {_nRoleID = value;}
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool nRoleIDSpecified
        {
            get {return _nRoleID != null;}
            set
            {
                if (value == (_nRoleID == null))
                    _nRoleID = value ? nRoleID : (long?)null;
            }
        }
        private bool ShouldSerializenRoleID() {return nRoleIDSpecified;}

        private void ResetnRoleID() {nRoleIDSpecified = false;}

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) 
        {return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);}
    }

    [ProtoContract(Name = @"TSKForceCompleteChainTaskResp")]
    [Serializable]
    public partial class TSKForceCompleteChainTaskResp : IExtensible , IResp
    {
        public TSKForceCompleteChainTaskResp() {}
        /// <summary>
        /// The error code is this response's only declared field; an unset code reads as 0 and is
        /// left off the wire.
        /// </summary>
        private int? _nErrorCode;
        [ProtoMember(1, IsRequired = false, Name = @"nErrorCode", DataFormat = DataFormat.ZigZag)]
        public int nErrorCode
        {
            get {return _nErrorCode ?? default(int);}
            set {_nErrorCode = value;}
        }
        [System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool nErrorCodeSpecified
        {
            get {return _nErrorCode != null;}
            set
            {
                if (value == (_nErrorCode == null))
                    _nErrorCode = value ? nErrorCode : (int?)null;
            }
        }
        private bool ShouldSerializenErrorCode() {return nErrorCodeSpecified;}

        private void ResetnErrorCode() {nErrorCodeSpecified = false;}

        /// <summary>
        /// Kept here as well so unknown fields in this response are preserved.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) 
        {return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);}
    }

    [ProtoContract(Name = @"TSKAskForHelpReq")]
    [Serializable]
    public partial class TSKAskForHelpReq : IExtensible , IReq
    {
        public TSKAskForHelpReq() {}
        private long? _nRoleID;
        /// <summary>
        /// Same optional 64-bit id pattern as the other requests; only nRoleIDSpecified shows
        /// whether it was set.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"nRoleID", DataFormat = DataFormat.TwosComplement)]
        public long nRoleID
        {
            get {return _nRoleID ?? default(long);}
            set {_nRoleID = value;}
        }
        /// <summary>
        /// The same XmlIgnore attribute as elsewhere in the file, written without the global::
        /// prefix, with the same effect.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool nRoleIDSpecified
        {
            get {return _nRoleID != null;}
            set
            {
                // Clearing sets the backing field to null, so ShouldSerializenRoleID returns false
                // and tag 1 is dropped from the next write.
                if (value == (_nRoleID == null))
                    _nRoleID = value ? nRoleID : (long?)null;
            }
        }
        private bool ShouldSerializenRoleID() {return nRoleIDSpecified;}

        private void ResetnRoleID() {nRoleIDSpecified = false;}

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) 
        {return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);}
    }

}

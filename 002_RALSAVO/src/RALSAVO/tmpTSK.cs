/*
 * Defines message classes that protobuf-net serializes: requests, responses and notifications for
 * task and account exchanges, tagged by the IReq, IResp and INoti interfaces. Each optional scalar
 * is stored in a nullable field, where null means the value is absent from the wire. Its public
 * getter hides that null behind 0 or an empty string, and a paired Specified property exposes it.
 * protobuf-net finds the ShouldSerializeX and ResetX methods by name and uses them to decide
 * whether to write a member and how to clear it. Repeated members are getter-only lists that
 * deserialization fills in place, and every class keeps an extension slot for fields it does not
 * declare.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using RALSAVO;

namespace RALSAVO
{
    /// <summary>
    /// Only the field numbers in ProtoMember decide the wire layout, so renumbering a member breaks
    /// messages exchanged with peers that still use the old numbers; the Name values only label the
    /// contract.
    /// </summary>
    [ProtoContract(Name = "TSKAskForHelpResp")]
    [Serializable]
    public class TSKAskForHelpResp : IExtensible, IResp
    {

        /// <summary>
        /// Null means nErrorCode was neither set nor read from the wire, so a response with no
        /// error field and one carrying 0 differ here even though the getter returns 0 for both.
        /// </summary>
        private int? _nErrorCode;
        /// <summary>
        /// ZigZag maps small negative codes to small varints, so -1 becomes 1 and takes one byte,
        /// where plain two's complement would spend ten bytes on any negative int.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"nErrorCode", DataFormat = DataFormat.ZigZag)]
        public int nErrorCode
        {
            get { return _nErrorCode ?? 0; }
            set { _nErrorCode = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nErrorCodeSpecified
        {
            get { return _nErrorCode != null; }
            // The setter acts only when the requested state differs from the current one. With the
            // field null, setting true stores nErrorCode, which is 0, so 0 is then written
            // explicitly. With the field present, setting false nulls it. Any other call leaves
            // the field unchanged.
            set { if (value == (_nErrorCode == null)) _nErrorCode = value ? nErrorCode : (int?)null; }
        }

        /// <summary>
        /// protobuf-net calls this by its name pattern, ShouldSerialize plus the member name, and
        /// skips the field when it returns false; renaming the property without renaming this
        /// method silently changes what is written.
        /// </summary>
        private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
        /// <summary>
        /// Clearing through nErrorCodeSpecified returns the member to the absent state rather than
        /// storing 0.
        /// </summary>
        private void ResetnErrorCode() { nErrorCodeSpecified = false; }

        /// <summary>
        /// Holds fields read from the wire that this class does not declare, so they can be written
        /// out again; it stays null until requested with createIfMissing set.
        /// </summary>
        private IExtension extensionObject;
        /// <summary>
        /// Extensible.GetExtensionObject creates the store on demand through the ref argument, so
        /// this private field is the only place the extension data lives.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [ProtoContract(Name = "TSKAskForHelpNoti")]
    [Serializable]
    public class TSKAskForHelpNoti : IExtensible, INoti
    {

        /// <summary>
        /// Same nullable pattern as the error code: 0 from the getter may mean either an explicit 0
        /// or no sender field.
        /// </summary>
        private long? _nFromID;
        /// <summary>
        /// TwosComplement writes a plain varint, so a negative ID always costs ten bytes, while
        /// small positive IDs take one or two.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"nFromID", DataFormat = DataFormat.TwosComplement)]
        public long nFromID
        {
            get { return _nFromID ?? 0; }
            set { _nFromID = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nFromIDSpecified
        {
            get { return _nFromID != null; }
            set { if (value == (_nFromID == null)) _nFromID = value ? nFromID : (long?)null; }
        }

        private bool ShouldSerializenFromID() { return nFromIDSpecified; }
        private void ResetnFromID() { nFromIDSpecified = false; }

        /// <summary>
        /// stQuestion has no Specified companion; a null reference is itself the absent state and
        /// is left out when writing.
        /// </summary>
        private QuestionInfo _stQuestion;
        /// <summary>
        /// DataFormat.Default on a message type writes it as a length-delimited nested message
        /// under field 2.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"stQuestion", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue((string)null)]
        public QuestionInfo stQuestion
        {
            get { return _stQuestion; }
            set { _stQuestion = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [ProtoContract(Name = "TSKGetRefreshTimeReq")]
    [Serializable]
    public class TSKGetRefreshTimeReq : IExtensible, IReq
    {

        /// <summary>
        /// A role ID of 0 and a missing role ID both read as 0 through the getter; check
        /// nRoleIDSpecified to tell them apart.
        /// </summary>
        private long? _nRoleID;
        [ProtoMember(1, IsRequired = false, Name = @"nRoleID", DataFormat = DataFormat.TwosComplement)]
        public long nRoleID
        {
            get { return _nRoleID ?? 0; }
            set { _nRoleID = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nRoleIDSpecified
        {
            get { return _nRoleID != null; }
            set { if (value == (_nRoleID == null)) _nRoleID = value ? nRoleID : (long?)null; }
        }

        private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }
        private void ResetnRoleID() { nRoleIDSpecified = false; }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [ProtoContract(Name = "TSKGetRefreshTimeResp")]
    [Serializable]
    public class TSKGetRefreshTimeResp : IExtensible, IResp
    {

        private int? _nErrorCode;
        [ProtoMember(1, IsRequired = false, Name = @"nErrorCode", DataFormat = DataFormat.ZigZag)]
        public int nErrorCode
        {
            get { return _nErrorCode ?? 0; }
            set { _nErrorCode = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nErrorCodeSpecified
        {
            get { return _nErrorCode != null; }
            set { if (value == (_nErrorCode == null)) _nErrorCode = value ? nErrorCode : (int?)null; }
        }

        private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
        private void ResetnErrorCode() { nErrorCodeSpecified = false; }

        /// <summary>
        /// Stored unsigned, so the value ranges from 0 to 4294967295 and can never be negative.
        /// </summary>
        private uint? _nTimeSpan;
        /// <summary>
        /// For a uint, TwosComplement is an ordinary varint, so for example 300 takes two bytes and
        /// 4294967295 takes five.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"nTimeSpan", DataFormat = DataFormat.TwosComplement)]
        public uint nTimeSpan
        {
            get { return _nTimeSpan ?? 0; }
            set { _nTimeSpan = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nTimeSpanSpecified
        {
            get { return _nTimeSpan != null; }
            // Setting nTimeSpanSpecified to true on an absent value stores 0, which is then sent
            // even though nothing was assigned.
            set { if (value == (_nTimeSpan == null)) _nTimeSpan = value ? nTimeSpan : (uint?)null; }
        }

        private bool ShouldSerializenTimeSpan() { return nTimeSpanSpecified; }
        private void ResetnTimeSpan() { nTimeSpanSpecified = false; }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [ProtoContract(Name = "TSKGetResetTaskUseReq")]
    [Serializable]
    public class TSKGetResetTaskUseReq : IExtensible, IReq
    {

        /// <summary>
        /// The request carries only this role ID and no task ID.
        /// </summary>
        private long? _nRoleID;
        [ProtoMember(1, IsRequired = false, Name = @"nRoleID", DataFormat = DataFormat.TwosComplement)]
        public long nRoleID
        {
            get { return _nRoleID ?? 0; }
            set { _nRoleID = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nRoleIDSpecified
        {
            get { return _nRoleID != null; }
            set { if (value == (_nRoleID == null)) _nRoleID = value ? nRoleID : (long?)null; }
        }

        private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }
        private void ResetnRoleID() { nRoleIDSpecified = false; }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [ProtoContract(Name = "TSKGetResetTaskUseResp")]
    [Serializable]
    public class TSKGetResetTaskUseResp : IExtensible, IResp
    {

        /// <summary>
        /// The list is created once and never replaced, so nResteUse is never null; deserialization
        /// appends to it, and callers empty it with Clear rather than assigning a new list.
        /// </summary>
        private readonly List<int> _nResteUse = new List<int>();

        private int? _nErrorCode;
        [ProtoMember(1, IsRequired = false, Name = @"nErrorCode", DataFormat = DataFormat.ZigZag)]
        public int nErrorCode
        {
            get { return _nErrorCode ?? 0; }
            set { _nErrorCode = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nErrorCodeSpecified
        {
            get { return _nErrorCode != null; }
            set { if (value == (_nErrorCode == null)) _nErrorCode = value ? nErrorCode : (int?)null; }
        }

        private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
        private void ResetnErrorCode() { nErrorCodeSpecified = false; }

        /// <summary>
        /// Without IsPacked, each int is written as its own tagged varint, and the order of the
        /// list is preserved on the wire.
        /// </summary>
        [ProtoMember(2, Name = @"nResteUse", DataFormat = DataFormat.TwosComplement)]
        public List<int> nResteUse
        {
            get { return _nResteUse; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [ProtoContract(Name = "TSKResetTaskCompleteCntReq")]
    [Serializable]
    public class TSKResetTaskCompleteCntReq : IExtensible, IReq
    {

        private long? _nRoleID;
        [ProtoMember(1, IsRequired = false, Name = @"nRoleID", DataFormat = DataFormat.TwosComplement)]
        public long nRoleID
        {
            get { return _nRoleID ?? 0; }
            set { _nRoleID = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nRoleIDSpecified
        {
            get { return _nRoleID != null; }
            set { if (value == (_nRoleID == null)) _nRoleID = value ? nRoleID : (long?)null; }
        }

        private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }
        private void ResetnRoleID() { nRoleIDSpecified = false; }

        /// <summary>
        /// nTaskID pairs with nRoleID; each has its own presence flag, so either one can be sent
        /// without the other.
        /// </summary>
        private int? _nTaskID;
        [ProtoMember(2, IsRequired = false, Name = @"nTaskID", DataFormat = DataFormat.TwosComplement)]
        public int nTaskID
        {
            get { return _nTaskID ?? 0; }
            set { _nTaskID = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nTaskIDSpecified
        {
            get { return _nTaskID != null; }
            // Same transition rule as the other setters: only a change between absent and present
            // alters the stored value.
            set { if (value == (_nTaskID == null)) _nTaskID = value ? nTaskID : (int?)null; }
        }

        private bool ShouldSerializenTaskID() { return nTaskIDSpecified; }
        private void ResetnTaskID() { nTaskIDSpecified = false; }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [ProtoContract(Name = "TSKResetTaskCompleteCntResp")]
    [Serializable]
    public class TSKResetTaskCompleteCntResp : IExtensible, IResp
    {

        private int? _nErrorCode;
        [ProtoMember(1, IsRequired = false, Name = @"nErrorCode", DataFormat = DataFormat.ZigZag)]
        public int nErrorCode
        {
            get { return _nErrorCode ?? 0; }
            set { _nErrorCode = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nErrorCodeSpecified
        {
            get { return _nErrorCode != null; }
            set { if (value == (_nErrorCode == null)) _nErrorCode = value ? nErrorCode : (int?)null; }
        }

        private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
        private void ResetnErrorCode() { nErrorCodeSpecified = false; }

        /// <summary>
        /// A missing count and a count of 0 both read as 0, so nTodayResetCntSpecified is the only
        /// way to tell whether the field was sent.
        /// </summary>
        private int? _nTodayResetCnt;
        [ProtoMember(2, IsRequired = false, Name = @"nTodayResetCnt", DataFormat = DataFormat.TwosComplement)]
        public int nTodayResetCnt
        {
            get { return _nTodayResetCnt ?? 0; }
            set { _nTodayResetCnt = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nTodayResetCntSpecified
        {
            get { return _nTodayResetCnt != null; }
            set { if (value == (_nTodayResetCnt == null)) _nTodayResetCnt = value ? nTodayResetCnt : (int?)null; }
        }

        private bool ShouldSerializenTodayResetCnt() { return nTodayResetCntSpecified; }
        private void ResetnTodayResetCnt() { nTodayResetCntSpecified = false; }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [ProtoContract(Name = "TSKFullStarPrizeReq")]
    [Serializable]
    public class TSKFullStarPrizeReq : IExtensible, IReq
    {

        /// <summary>
        /// The request has three independent optional ints, and any subset of them may be present.
        /// </summary>
        private int? _nType;
        [ProtoMember(1, IsRequired = false, Name = @"nType", DataFormat = DataFormat.TwosComplement)]
        public int nType
        {
            get { return _nType ?? 0; }
            set { _nType = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nTypeSpecified
        {
            get { return _nType != null; }
            set { if (value == (_nType == null)) _nType = value ? nType : (int?)null; }
        }

        private bool ShouldSerializenType() { return nTypeSpecified; }
        private void ResetnType() { nTypeSpecified = false; }

        /// <summary>
        /// nBox sits between nType and nChapter only in field-number order; presence of each is
        /// tracked separately.
        /// </summary>
        private int? _nBox;
        [ProtoMember(2, IsRequired = false, Name = @"nBox", DataFormat = DataFormat.TwosComplement)]
        public int nBox
        {
            get { return _nBox ?? 0; }
            set { _nBox = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nBoxSpecified
        {
            get { return _nBox != null; }
            set { if (value == (_nBox == null)) _nBox = value ? nBox : (int?)null; }
        }

        private bool ShouldSerializenBox() { return nBoxSpecified; }
        private void ResetnBox() { nBoxSpecified = false; }

        /// <summary>
        /// Field 3, written as a plain varint like the other two.
        /// </summary>
        private int? _nChapter;
        [ProtoMember(3, IsRequired = false, Name = @"nChapter", DataFormat = DataFormat.TwosComplement)]
        public int nChapter
        {
            get { return _nChapter ?? 0; }
            set { _nChapter = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nChapterSpecified
        {
            get { return _nChapter != null; }
            set { if (value == (_nChapter == null)) _nChapter = value ? nChapter : (int?)null; }
        }

        private bool ShouldSerializenChapter() { return nChapterSpecified; }
        private void ResetnChapter() { nChapterSpecified = false; }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [ProtoContract(Name = "TSKFullStarPrizeResp")]
    [Serializable]
    public class TSKFullStarPrizeResp : IExtensible, IResp
    {

        /// <summary>
        /// As with nResteUse, these two lists are built in the constructor and filled in place
        /// during deserialization, so they are empty rather than null when nothing was sent.
        /// </summary>
        private readonly List<ChapterStar> _arrChapterBox = new List<ChapterStar>();

        private readonly List<ItemBase> _arrPrizeList = new List<ItemBase>();

        private int? _nErrorCode;
        [ProtoMember(1, IsRequired = false, Name = @"nErrorCode", DataFormat = DataFormat.ZigZag)]
        public int nErrorCode
        {
            get { return _nErrorCode ?? 0; }
            set { _nErrorCode = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nErrorCodeSpecified
        {
            get { return _nErrorCode != null; }
            set { if (value == (_nErrorCode == null)) _nErrorCode = value ? nErrorCode : (int?)null; }
        }

        private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
        private void ResetnErrorCode() { nErrorCodeSpecified = false; }

        /// <summary>
        /// The response repeats an nType field under its own number 2, independent of the error
        /// code at 1.
        /// </summary>
        private int? _nType;
        [ProtoMember(2, IsRequired = false, Name = @"nType", DataFormat = DataFormat.TwosComplement)]
        public int nType
        {
            get { return _nType ?? 0; }
            set { _nType = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nTypeSpecified
        {
            get { return _nType != null; }
            set { if (value == (_nType == null)) _nType = value ? nType : (int?)null; }
        }

        private bool ShouldSerializenType() { return nTypeSpecified; }
        private void ResetnType() { nTypeSpecified = false; }

        /// <summary>
        /// Each ChapterStar element is written as its own length-delimited message under field 3.
        /// </summary>
        [ProtoMember(3, Name = @"arrChapterBox", DataFormat = DataFormat.Default)]
        public List<ChapterStar> arrChapterBox
        {
            get { return _arrChapterBox; }
        }

        /// <summary>
        /// Each prize is a separate length-delimited message under field 4, after any field 3
        /// elements.
        /// </summary>
        [ProtoMember(4, Name = @"arrPrizeList", DataFormat = DataFormat.Default)]
        public List<ItemBase> arrPrizeList
        {
            get { return _arrPrizeList; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [ProtoContract(Name = "TUSCloseUinNoti")]
    [Serializable]
    public class TUSCloseUinNoti : IExtensible, INoti
    {

        /// <summary>
        /// For a string, null is the absent state; an empty string counts as present and is written
        /// as a zero-length field.
        /// </summary>
        private string _szAccountID;
        [ProtoMember(1, IsRequired = false, Name = @"szAccountID", DataFormat = DataFormat.Default)]
        public string szAccountID
        {
            // Callers never receive null, so an empty result may mean either absent or an empty
            // string sent on purpose.
            get { return _szAccountID ?? string.Empty; }
            set { _szAccountID = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool szAccountIDSpecified
        {
            get { return _szAccountID != null; }
            // Setting szAccountIDSpecified to true on an absent value stores string.Empty, which
            // makes an empty account ID appear on the wire.
            set { if (value == (_szAccountID == null)) _szAccountID = value ? szAccountID : (string)null; }
        }

        /// <summary>
        /// Returns false only when the backing string is null, so assigning "" still causes the
        /// field to be written.
        /// </summary>
        private bool ShouldSerializeszAccountID() { return szAccountIDSpecified; }
        private void ResetszAccountID() { szAccountIDSpecified = false; }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

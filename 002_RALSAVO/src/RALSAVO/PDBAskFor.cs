/*
 * Five protobuf-net message contracts for asking for goods and answering that ask. One response
 * carries an error code with asker and askee IDs, and one notification carries the askee ID, the
 * asker's public info, a goods list, a message and a transaction ID. The three answer messages
 * carry asker ID, askee ID and an Answer result, and the answer response adds an error code. Each
 * optional scalar keeps a nullable backing field with a matching Specified flag and
 * ShouldSerialize/Reset pair, so an explicit default value can be told apart from an absent field.
 * Each class also keeps an extension object for field numbers it does not declare.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace RALSAVO
{
    /// <summary>
    /// 索取物品响应
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PDBAskForResp")]
    public class PDBAskForResp : global::ProtoBuf.IExtensible, IResp
    {
        /// <summary>
        /// Every nullable backing field starts null, so a new instance has no field marked present
        /// and each property reads as its type's default.
        /// </summary>
        public PDBAskForResp() { }

        /// <summary>
        /// Null means the field was neither set nor received; any non-null value, even 0, marks it
        /// present so it is written to the wire.
        /// </summary>
        private int? _nErrorCode;
        /// <summary>
        /// Field 1 uses ZigZag varint, so a negative code such as -1 takes one byte instead of the
        /// ten a two's-complement varint needs. The number 1 is the field's wire identity and must
        /// match the peer's layout.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nErrorCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int nErrorCode
        {
            // An absent field reads as 0, so a caller that must tell "no code" from an explicit 0
            // has to check nErrorCodeSpecified.
            get { return _nErrorCode ?? default(int); }
            // Any assignment, including 0, makes the field present and therefore serialized.
            set { _nErrorCode = value; }
        }
        [XmlIgnore, Browsable(false)]
        public bool nErrorCodeSpecified
        {
            get { return _nErrorCode != null; }
            // This setter acts only when the requested state differs from the current one. With
            // the field null, setting true stores the getter's default 0 as an explicit value.
            // With a value present, setting false clears it to null. Setting true on a present
            // value leaves it unchanged.
            set { if (value == (_nErrorCode == null)) _nErrorCode = value ? this.nErrorCode : (int?)null; }
        }
        /// <summary>
        /// protobuf-net finds this method by its naming convention and skips the field while it is
        /// unspecified; Reset returns the field to absent.
        /// </summary>
        private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
        private void ResetnErrorCode() { nErrorCodeSpecified = false; }

        private long? _nAskerID;
        /// <summary>
        /// This is a plain varint, so positive IDs stay short, but a negative ID would take ten
        /// bytes on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nAskerID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long nAskerID
        {
            get { return _nAskerID ?? default(long); }
            set { _nAskerID = value; }
        }
        [XmlIgnore, Browsable(false)]
        public bool nAskerIDSpecified
        {
            get { return _nAskerID != null; }
            set { if (value == (_nAskerID == null)) _nAskerID = value ? this.nAskerID : (long?)null; }
        }
        private bool ShouldSerializenAskerID() { return nAskerIDSpecified; }
        private void ResetnAskerID() { nAskerIDSpecified = false; }

        private long? _nAskeeID;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"nAskeeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long nAskeeID
        {
            get { return _nAskeeID ?? default(long); }
            set { _nAskeeID = value; }

        }
        [XmlIgnore, Browsable(false)]
        public bool nAskeeIDSpecified
        {
            get { return _nAskeeID != null; }
            set { if (value == (_nAskeeID == null)) _nAskeeID = value ? this.nAskeeID : (long?)null; }
        }
        private bool ShouldSerializenAskeeID() { return nAskeeIDSpecified; }
        private void ResetnAskeeID() { nAskeeIDSpecified = false; }

        /// <summary>
        /// This holds fields whose numbers the class does not declare, so they survive a decode and
        /// re-encode. It is created only when GetExtensionObject is called with createIfMissing set
        /// to true.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// 索取物品通知
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PDBAskForNoti")]
    public class PDBAskForNoti : global::ProtoBuf.IExtensible, INoti
    {
        public PDBAskForNoti() {}

        /// <summary>
        /// In this notification the askee ID is field 1, while in PDBAskForResp it is field 3, so
        /// messages cannot be mapped onto each other by field number.
        /// </summary>
        private long? _nAskeeID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nAskeeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long nAskeeID
        {
            get { return _nAskeeID ?? default(long); }
            set { _nAskeeID = value; }
        }
        [XmlIgnore, Browsable(false)]
        public bool nAskeeIDSpecified
        {
            get { return _nAskeeID != null; }
            set { if (value == (_nAskeeID == null)) _nAskeeID = value ? this.nAskeeID : (long?)null; }
        }
        private bool ShouldSerializenAskeeID() { return nAskeeIDSpecified; }
        private void ResetnAskeeID() { nAskeeIDSpecified = false; }

        /// <summary>
        /// This member has no nullable/Specified pair, so null itself means the field is omitted;
        /// DefaultValue(null) states that same default for component-model tools.
        /// </summary>
        private RolePublicInfo _stAskerPublicInfo = null;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"stAskerPublicInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public RolePublicInfo stAskerPublicInfo
        {
            // This can return null when the sender left the field out, so readers must check for
            // null before using it.
            get { return _stAskerPublicInfo; }
            set { _stAskerPublicInfo = value; }
        }

        /// <summary>
        /// The list is created once and never replaced, and it has no setter. protobuf-net appends
        /// decoded entries into this instance, and senders fill it with Add. An empty list writes
        /// nothing, and repeated field-3 entries arrive in wire order.
        /// </summary>
        private readonly List<ItemExtra> _arrGoodsInfo = new List<ItemExtra>();
        [global::ProtoBuf.ProtoMember(3, Name=@"arrGoodsInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<ItemExtra> arrGoodsInfo
        {
            get { return _arrGoodsInfo; }
        }

        private string _szMsg = null;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"szMsg", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string szMsg
        {
            // An absent message reads as an empty string, so only szMsgSpecified shows whether one
            // was actually sent.
            get { return _szMsg ?? string.Empty; }
            set { _szMsg = value; }
        }
        [XmlIgnore, Browsable(false)]
        public bool szMsgSpecified
        {
            get { return _szMsg != null; }
            // Setting this flag to true while the field is null stores an explicit empty string,
            // which is then written to the wire. Setting it to false drops any text.
            set { if (value == (_szMsg == null)) _szMsg = value ? this.szMsg : null; }
        }
        private bool ShouldSerializeszMsg() { return szMsgSpecified; }
        private void ResetszMsg() { szMsgSpecified = false; }

        private string _szAskTransID = null;
        /// <summary>
        /// Field 5 follows the same string pattern as szMsg: it reads as empty when absent and is
        /// sent only when specified.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"szAskTransID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string szAskTransID
        {
            get { return _szAskTransID ?? string.Empty; }
            set { _szAskTransID = value; }
        }
        [XmlIgnore, Browsable(false)]
        public bool szAskTransIDSpecified
        {
            get { return _szAskTransID != null; }
            set { if (value == (_szAskTransID == null)) _szAskTransID = value ? this.szAskTransID : null; }
        }
        private bool ShouldSerializeszAskTransID() { return szAskTransIDSpecified; }
        private void ResetszAskTransID() { szAskTransIDSpecified = false; }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// 回应索取物品请求包
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PDBAnswerAskForReq")]
    public class PDBAnswerAskForReq : global::ProtoBuf.IExtensible, IReq
    {
        public PDBAnswerAskForReq() {}

        private long? _nAskerID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nAskerID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long nAskerID
        {
            get { return _nAskerID ?? default(long); }
            set { _nAskerID = value; }
        }
        [XmlIgnore, Browsable(false)]
        public bool nAskerIDSpecified
        {
            get { return _nAskerID != null; }
            set { if (value == (_nAskerID == null)) _nAskerID = value ? this.nAskerID : (long?)null; }
        }
        private bool ShouldSerializenAskerID() { return nAskerIDSpecified; }
        private void ResetnAskerID() { nAskerIDSpecified = false; }

        private long? _nAskeeID;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nAskeeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long nAskeeID
        {
            get { return _nAskeeID ?? default(long); }
            set { _nAskeeID = value; }

        }
        [XmlIgnore, Browsable(false)]
        public bool nAskeeIDSpecified
        {
            get { return _nAskeeID != null; }
            set { if (value == (_nAskeeID == null)) _nAskeeID = value ? this.nAskeeID : (long?)null; }
        }
        private bool ShouldSerializenAskeeID() { return nAskeeIDSpecified; }
        private void ResetnAskeeID() { nAskeeIDSpecified = false; }

        /// <summary>
        /// An unset result reads as Answer.enmAnswer_Agree, so only askForResultSpecified tells an
        /// explicit agreement from an absent field.
        /// </summary>
        private Answer? _askForResult;
        /// <summary>
        /// The enum is written as a varint of its underlying integer value, so both sides must
        /// agree on the Answer numbering.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"askForResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public Answer askForResult
        {
            get { return _askForResult ?? Answer.enmAnswer_Agree; }
            set { _askForResult = value; }
        }
        [XmlIgnore, Browsable(false)]
        public bool askForResultSpecified
        {
            get { return _askForResult != null; }
            set { if (value == (_askForResult == null)) _askForResult = value ? this.askForResult : (Answer?)null; }
        }
        private bool ShouldSerializeaskForResult() { return askForResultSpecified; }
        private void ResetaskForResult() { askForResultSpecified = false; }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// 回应索取物品返回包
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PDBAnswerAskForResp")]
    public class PDBAnswerAskForResp : global::ProtoBuf.IExtensible, IResp
    {
        public PDBAnswerAskForResp() {}

        /// <summary>
        /// In this response the error code is field 1, so asker, askee and result shift to fields
        /// 2, 3 and 4. The answer request and notification use 1, 2 and 3 for those same fields
        /// instead.
        /// </summary>
        private int? _nErrorCode;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nErrorCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int nErrorCode
        {
            get { return _nErrorCode ?? default(int); }
            set { _nErrorCode = value; }
        }
        [XmlIgnore, Browsable(false)]
        public bool nErrorCodeSpecified
        {
            get { return _nErrorCode != null; }
            set { if (value == (_nErrorCode == null)) _nErrorCode = value ? this.nErrorCode : (int?)null; }
        }
        private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
        private void ResetnErrorCode() { nErrorCodeSpecified = false; }

        private long? _nAskerID;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nAskerID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long nAskerID
        {
            get { return _nAskerID ?? default(long); }
            set { _nAskerID = value; }
        }
        [XmlIgnore, Browsable(false)]
        public bool nAskerIDSpecified
        {
            get { return _nAskerID != null; }
            set { if (value == (_nAskerID == null)) _nAskerID = value ? this.nAskerID : (long?)null; }
        }
        private bool ShouldSerializenAskerID() { return nAskerIDSpecified; }
        private void ResetnAskerID() { nAskerIDSpecified = false; }

        private long? _nAskeeID;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"nAskeeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long nAskeeID
        {
            get { return _nAskeeID ?? default(long); }
            set { _nAskeeID = value; }

        }
        [XmlIgnore, Browsable(false)]
        public bool nAskeeIDSpecified
        {
            get { return _nAskeeID != null; }
            set { if (value == (_nAskeeID == null)) _nAskeeID = value ? this.nAskeeID : (long?)null; }
        }
        private bool ShouldSerializenAskeeID() { return nAskeeIDSpecified; }
        private void ResetnAskeeID() { nAskeeIDSpecified = false; }

        private Answer? _askForResult;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"askForResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public Answer askForResult
        {
            get { return _askForResult ?? Answer.enmAnswer_Agree; }
            set { _askForResult = value; }
        }
        [XmlIgnore, Browsable(false)]
        public bool askForResultSpecified
        {
            get { return _askForResult != null; }
            set { if (value == (_askForResult == null)) _askForResult = value ? this.askForResult : (Answer?)null; }
        }
        private bool ShouldSerializeaskForResult() { return askForResultSpecified; }
        private void ResetaskForResult() { askForResultSpecified = false; }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// 回应索取物品通知
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PDBAnswerAskForNoti")]
    public class PDBAnswerAskForNoti : global::ProtoBuf.IExtensible, INoti
    {
        public PDBAnswerAskForNoti() {}
        
        /// <summary>
        /// This notification uses the same layout as PDBAnswerAskForReq: asker 1, askee 2, result
        /// 3, with the same defaults when a field is absent.
        /// </summary>
        private long? _nAskerID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nAskerID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long nAskerID
        {
            get { return _nAskerID ?? default(long); }
            set { _nAskerID = value; }
        }
        [XmlIgnore, Browsable(false)]
        public bool nAskerIDSpecified
        {
            get { return _nAskerID != null; }
            set { if (value == (_nAskerID == null)) _nAskerID = value ? this.nAskerID : (long?)null; }
        }
        private bool ShouldSerializenAskerID() { return nAskerIDSpecified; }
        private void ResetnAskerID() { nAskerIDSpecified = false; }

        private long? _nAskeeID;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nAskeeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long nAskeeID
        {
            get { return _nAskeeID ?? default(long); }
            set { _nAskeeID = value; }

        }
        [XmlIgnore, Browsable(false)]
        public bool nAskeeIDSpecified
        {
            get { return _nAskeeID != null; }
            set { if (value == (_nAskeeID == null)) _nAskeeID = value ? this.nAskeeID : (long?)null; }
        }
        private bool ShouldSerializenAskeeID() { return nAskeeIDSpecified; }
        private void ResetnAskeeID() { nAskeeIDSpecified = false; }

        private Answer? _askForResult;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"askForResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public Answer askForResult
        {
            get { return _askForResult ?? Answer.enmAnswer_Agree; }
            set { _askForResult = value; }
        }
        [XmlIgnore, Browsable(false)]
        public bool askForResultSpecified
        {
            get { return _askForResult != null; }
            set { if (value == (_askForResult == null)) _askForResult = value ? this.askForResult : (Answer?)null; }
        }
        private bool ShouldSerializeaskForResult() { return askForResultSpecified; }
        private void ResetaskForResult() { askForResultSpecified = false; }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

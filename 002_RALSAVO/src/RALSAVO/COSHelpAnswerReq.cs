/*
 * Describes a protobuf-net request message that carries a reply from one role to another role's
 * help request, with a source channel, the sender, the inviting role and an answer value. Every
 * field is optional: each has a nullable backing field, a getter with a fallback, and a Specified
 * flag that decides whether the field is written. Fields the class does not know are kept in an
 * extension object so that a re-serialized message does not lose them.
 */
using ProtoBuf;
using System.ComponentModel;
using global::System;
using global::System.Collections.Generic;
using global::System.IO;
using global::System.Xml.Serialization;

namespace RALSAVO
{
      /// <summary>
      /// The contract name and the numbers 1 to 4 on the members define the wire format that peers
      /// must share.
      /// </summary>
      [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"COSHelpAnswerReq")]
    public class COSHelpAnswerReq : global::ProtoBuf.IExtensible, ProtoBuf.IReq
    {
        public COSHelpAnswerReq() {}
        
        private SourceChannel? _source;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"source", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public SourceChannel source
        {
            // Here an unset source reads as None, whereas the fixup-match messages fall back to
            // CreateRoom, so the same enum has a different meaning for "unset" depending on the
            // message.
            get { return _source ?? SourceChannel.enmSourceChannel_None; }
            set { _source = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool sourceSpecified
        {
            get { return _source != null; }
            // Setting the flag to true while the field is unset stores None as an explicit value
            // to be sent. Setting it to false clears the field so that it is omitted.
            set { if (value == (_source == null)) _source = value ? this.source : (SourceChannel?)null; }
        }
        private bool ShouldSerializesource() { return sourceSpecified; }
        private void Resetsource() { sourceSpecified = false; }
        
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
            set { if (value == (_nRoleID == null)) _nRoleID = value ? this.nRoleID : (long?)null; }
        }
        private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }
        private void ResetnRoleID() { nRoleIDSpecified = false; }
        
        private long? _nInvitor;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"nInvitor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long nInvitor
        {
            // An unset inviter reads as 0. Only nInvitorSpecified shows whether a value was
            // supplied.
            get { return _nInvitor ?? default(long); }
            set { _nInvitor = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nInvitorSpecified
        {
            get { return _nInvitor != null; }
            set { if (value == (_nInvitor == null)) _nInvitor = value ? this.nInvitor : (long?)null; }
        }
        private bool ShouldSerializenInvitor() { return nInvitorSpecified; }
        private void ResetnInvitor() { nInvitorSpecified = false; }
        
        private Answer? _answer;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"answer", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public Answer answer
        {
            // Enum fields use two's complement varints. An unset answer reads as the Unknow member
            // but is not sent until a value has been assigned.
            get { return _answer ?? Answer.enmAnswer_Unknow; }
            set { _answer = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool answerSpecified
        {
            get { return _answer != null; }
            // After answerSpecified is set to true from the unset state, Unknow becomes a real
            // value that is serialized.
            set { if (value == (_answer == null)) _answer = value ? this.answer : (Answer?)null; }
        }
        private bool ShouldSerializeanswer() { return answerSpecified; }
        private void Resetanswer() { answerSpecified = false; }
        
        private ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// The extension storage is created on first request only when createIfMissing is true.
        /// </summary>
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

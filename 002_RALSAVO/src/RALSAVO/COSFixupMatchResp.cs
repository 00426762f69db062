/*
 * Describes a protobuf-net response message with an error code, a role id, a source channel, a
 * list of target role ids and a list of per-invite results. Optional scalars use nullable backing
 * fields with fallback getters and Specified flags, so that only assigned values are serialized.
 * The two lists are readonly and are filled in place. Unknown wire fields are kept in an extension
 * object.
 */
using ProtoBuf;
using System.ComponentModel;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace RALSAVO
{
      [Serializable,ProtoContract(Name=@"COSFixupMatchResp")]
    public class COSFixupMatchResp : IExtensible, ProtoBuf.IResp
    {
        public COSFixupMatchResp() {}
        
        private int? _nErrorCode;
        /// <summary>
        /// ZigZag encoding maps small negative numbers to short varints. For example, -1 is written
        /// as 1 and 1 as 2, whereas plain two's complement would need ten bytes for any negative
        /// value.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nErrorCode", DataFormat = ProtoBuf.DataFormat.ZigZag)]
        public int nErrorCode
        {
            // If the code was absent on the wire this still returns 0, so check
            // nErrorCodeSpecified when 0 and absent must be handled differently.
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
        
        private long? _nRoleID;
        [ProtoMember(2, IsRequired = false, Name=@"nRoleID", DataFormat = DataFormat.TwosComplement)]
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
        
        private SourceChannel? _source;
        /// <summary>
        /// Field numbers are per message: source is number 3 here but number 1 in the request, so
        /// the two messages cannot be parsed as each other.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name=@"source", DataFormat = DataFormat.TwosComplement)]
        public SourceChannel source
        {
            get { return _source ?? SourceChannel.enmSourceChannel_CreateRoom; }
            set { _source = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool sourceSpecified
        {
            get { return _source != null; }
            // The flag setter acts only when the flag changes: true stores the CreateRoom fallback
            // as a real value, and false clears it.
            set { if (value == (_source == null)) _source = value ? this.source : (SourceChannel?)null; }
        }
        private bool ShouldSerializesource() { return sourceSpecified; }
        private void Resetsource() { sourceSpecified = false; }
        
        private readonly List<long> _arrTarget = new List<long>();
        [ProtoMember(4, Name=@"arrTarget", DataFormat = DataFormat.TwosComplement)]
        public List<long> arrTarget { get { return _arrTarget; } }
        
        /// <summary>
        /// The list is never null and deserialization appends to it. Nothing in this class ties its
        /// length or order to arrTarget.
        /// </summary>
        private readonly List<InviteResult> _arrResult = new List<InviteResult>();
        [ProtoMember(5, Name=@"arrResult", DataFormat = DataFormat.TwosComplement)]
        public List<InviteResult> arrResult { get { return _arrResult; } }
        
        /// <summary>
        /// Wire fields with numbers this class does not define are stored here and written back
        /// when the message is serialized again.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

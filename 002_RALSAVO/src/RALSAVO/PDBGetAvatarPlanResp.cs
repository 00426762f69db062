/*
 * Defines a protobuf-net message that answers an avatar plan request with an optional error code,
 * an optional role ID and a list of AvatarPlan entries. Each optional scalar keeps a nullable
 * backing field, so an unset value can be told apart from zero. Its Specified property and its
 * ShouldSerialize and Reset methods all work on that field, and the serializer uses them to decide
 * whether to write the member.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Xml.Serialization;
using ProtoBuf;
namespace RALSAVO
{
    [global::ProtoBuf.ProtoContract(Name = @"PDBGetAvatarPlanResp")]
    [global::System.Serializable]
    public class PDBGetAvatarPlanResp : global::ProtoBuf.IExtensible, global::ProtoBuf.IResp
    {
        public PDBGetAvatarPlanResp() { }

        private int? _nErrorCode;
        /// <summary>
        /// ZigZag encoding keeps small negative error codes to one or two bytes on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"nErrorCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int nErrorCode
        {
            get { return _nErrorCode ?? default(int); }
            set { _nErrorCode = value; }
        }
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool nErrorCodeSpecified
        {
            get { return _nErrorCode != null; }
            // Acts only when the requested state differs from the current one: true on a null
            // field stores 0 through the getter, false clears it to null, and repeating the
            // current state changes nothing.
            set { if (value == (_nErrorCode == null)) _nErrorCode = value ? this.nErrorCode : (int?)null; }
        }
        private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
        private void ResetnErrorCode() { nErrorCodeSpecified = false; }

        private long? _nRoleID;
        /// <summary>
        /// TwosComplement writes any negative ID as a ten-byte varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"nRoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long nRoleID
        {
            get { return _nRoleID ?? default(long); }
            set { _nRoleID = value; }
        }
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool nRoleIDSpecified
        {
            get { return _nRoleID != null; }
            set { if (value == (_nRoleID == null)) _nRoleID = value ? this.nRoleID : (long?)null; }
        }
        private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }
        private void ResetnRoleID() { nRoleIDSpecified = false; }

        /// <summary>
        /// The list is readonly and has no setter, so deserialization appends entries into this
        /// instance.
        /// </summary>
        private readonly List<AvatarPlan> _arrPlanList = new List<AvatarPlan>();
        [global::ProtoBuf.ProtoMember(3, Name = @"arrPlanList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<AvatarPlan> arrPlanList
        {
            get { return _arrPlanList; }
        }
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Fields the contract does not know are kept here; the store is created only when
        /// createIfMissing is true.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

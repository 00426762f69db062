/*
 * Carries a message with an optional 64-bit role ID and a list of ActSubInfo entries, mapped to
 * protobuf fields 1 and 2 by protobuf-net. The role ID lives in a nullable field, so an unset
 * value reads as 0 but is left off the wire, while an explicitly assigned 0 is written.
 */
using System;
using global::System.Collections.Generic;
using global::System.Xml.Serialization;
    using global::ProtoBuf;
    using global::System.ComponentModel;

namespace RALSAVO
{
    [Serializable]
    [global::ProtoBuf.ProtoContract(Name=@"ACSActInfoNoti")]
    public class ACSActInfoNoti : global::ProtoBuf.IExtensible, global::ProtoBuf.INoti
    {
        private long? _roleID;
        private readonly List<ActSubInfo> _actSubInfo = new List<ActSubInfo>();
        
        private global::ProtoBuf.IExtension extensionObject;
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
            // Acts only when the flag changes state: true on an unset ID stores the current getter
            // value 0, false clears it to null, and a repeated true keeps an existing value such
            // as 42.
            set { if (value == (_roleID == null))_roleID = value ? this.roleID : (long?)null; }
        }
        private bool ShouldSerializeroleID() { return roleIDSpecified; }
        private void ResetroleID() { roleIDSpecified = false; }
        
        [global::ProtoBuf.ProtoMember(2, Name=@"actSubInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<ActSubInfo> actSubInfo
        {
            get { return _actSubInfo; }
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

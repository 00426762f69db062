/*
 * Defines a protobuf-net request message with two optional scalar fields and a repeated
 * ActivityType list. Each optional field keeps a nullable backing value, so an unset field reads
 * as 0 yet is left out when serializing. protobuf-net tells set from unset through the
 * ShouldSerialize methods, and the Specified properties expose the same flag. Unknown fields met
 * while reading are kept in the extension object.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using ProtoBuf;

namespace RALSAVO
{
    //---------getActInfoReq:	获取活动信息
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ACSGetActInfoReq")]
    public class ACSGetActInfoReq : global::ProtoBuf.IExtensible, ProtoBuf.IReq
    {
        private long? _roleID = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"roleID", DataFormat = DataFormat.TwosComplement)]
        public long roleID
        {
            // Reads 0 when unset; assigning any value, including 0, marks the field as set.
            get { return _roleID ?? default(long); }
            set { _roleID = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool roleIDSpecified
        {
            get { return _roleID != null; }
            // Setting true on an unset field stores its current reading, 0; setting false clears
            // it; setting the state it already has changes nothing.
            set { if (value == (_roleID == null)) _roleID = value ? roleID : (long?)null; }
        }
        private bool ShouldSerializeroleID() { return roleIDSpecified; }
        private void ResetroleID() { roleIDSpecified = false; }

        private int? _mode = null;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"mode", DataFormat = DataFormat.TwosComplement)]
        public int mode
        {
            get { return _mode ?? default(int); }
            set { _mode = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool modeSpecified
        {
            get { return _mode != null; }
            set { if (value == (_mode == null)) _mode = value ? mode : (int?)null; }
        }
        private bool ShouldSerializemode() { return modeSpecified; }
        private void Resetmode() { modeSpecified = false; }

        /// <summary>
        /// The list itself cannot be replaced, so callers add to or clear it in place; an empty
        /// list writes nothing.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ActivityType> _actType = new global::System.Collections.Generic.List<ActivityType>();
        [global::ProtoBuf.ProtoMember(3, Name = @"actType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<ActivityType> actType
        {
            get { return _actType; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Storage for unknown fields is created only when protobuf-net asks with createIfMissing
        /// true.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

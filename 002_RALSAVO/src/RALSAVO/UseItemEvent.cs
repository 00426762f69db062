/*
 * A protobuf-net message carrying a role id, a target id, a source channel and a list of item
 * extras. Each optional scalar sits in a nullable backing field, so the message can tell a field
 * that was never set from one set to its default value. The matching Specified property,
 * ShouldSerialize method and Reset method expose and clear that state; protobuf-net finds the last
 * two by name. Fields the contract does not know are kept in an extension object through
 * IExtensible.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace RALSAVO {
    [ProtoContract(Name = @"UseItemEvent")]
    [Serializable]
    public class UseItemEvent : IExtensible {
        private long? _nRoleID;
        [ProtoMember(1, IsRequired = false, Name = @"nRoleID", DataFormat = DataFormat.TwosComplement)]
        public long nRoleID {
            // Reads as 0 when unset, so this getter alone cannot tell absent from zero; check
            // nRoleIDSpecified instead.
            get { return _nRoleID ?? default(long); }
            set { _nRoleID = value; }
        }

        [XmlIgnore]
        [Browsable(false)]
        public bool nRoleIDSpecified {
            get { return _nRoleID != null; }
            set {
                // Acts only when the requested state differs from the current one: true on an
                // unset field stores 0 and marks it present, false clears it, and repeating the
                // current state does nothing.
                if (value == (_nRoleID == null))
                    _nRoleID = value ? this.nRoleID : (long?)null;
            }
        }

        private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }

        private void ResetnRoleID() { nRoleIDSpecified = false; }

        private long? _nTargetID;
        [ProtoMember(2, IsRequired = false, Name = @"nTargetID", DataFormat = DataFormat.TwosComplement)]
        public long nTargetID {
            get { return _nTargetID ?? default(long); }
            set { _nTargetID = value; }
        }

        [XmlIgnore]
        [Browsable(false)]
        public bool nTargetIDSpecified {
            get { return _nTargetID != null; }
            set {
                if (value == (_nTargetID == null))
                    _nTargetID = value ? this.nTargetID : (long?)null;
            }
        }

        private bool ShouldSerializenTargetID() { return nTargetIDSpecified; }

        private void ResetnTargetID() { nTargetIDSpecified = false; }

        private SourceChannel? _source;
        [ProtoMember(3, IsRequired = false, Name = @"source", DataFormat = DataFormat.TwosComplement)]
        public SourceChannel source {
            // An unset source reads as enmSourceChannel_None.
            get { return _source ?? SourceChannel.enmSourceChannel_None; }
            set { _source = value; }
        }

        [XmlIgnore]
        [Browsable(false)]
        public bool sourceSpecified {
            get { return _source != null; }
            set {
                if (value == (_source == null))
                    _source = value ? this.source : (SourceChannel?)null;
            }
        }

        private bool ShouldSerializesource() { return sourceSpecified; }

        private void Resetsource() { sourceSpecified = false; }

        /// <summary>
        /// Readonly and created with the object, so the list is never null and has no setter;
        /// callers fill it by adding items.
        /// </summary>
        private readonly List<ItemExtra> _arrItemExtra = new List<ItemExtra>();
        [ProtoMember(4, Name = @"arrItemExtra", DataFormat = DataFormat.Default)]
        public List<ItemExtra> arrItemExtra {
            get { return _arrItemExtra; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            // Builds the extension store only when createIfMissing is true and none exists yet.
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}

/*
 * Pairs a target ID (field 1, a long) with a SkillShow value (field 2) in a small protobuf-net
 * message. Both fields are optional. Nullable backing fields record presence, and the getters fall
 * back to 0 and enmSkillShow_None. The Specified, ShouldSerialize and Reset members decide whether
 * each field is written.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace RALSAVO
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SkillTargetShow")]
    public class SkillTargetShow : global::ProtoBuf.IExtensible
    {
        public SkillTargetShow() {}
        
        /// <summary>
        /// An unset target reads as 0. Use nTargetSpecified to tell that apart from a real target
        /// of 0.
        /// </summary>
        private long? _nTarget;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"nTarget", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long nTarget
        {
            get { return _nTarget ?? default(long); }
            set { _nTarget = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nTargetSpecified
        {
            get { return _nTarget != null; }
            set 
            {
                // Changes the field only when presence actually flips. Turning it on stores the
                // current getter value, 0 for a fresh object.
                if (value == (_nTarget == null))
                    _nTarget = value ? nTarget : (long?)null;
            }
        }
        private bool ShouldSerializenTarget() { return nTargetSpecified; }
        private void ResetnTarget() { nTargetSpecified = false; }

        private SkillShow? _skillShow;
        /// <summary>
        /// The enum is written as a varint of its underlying value.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"skillShow", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public SkillShow skillShow
        {
            // An absent value reads as enmSkillShow_None, the same as an explicit None. Setting
            // skillShowSpecified to true on an unset field stores None explicitly.
            get { return _skillShow ?? SkillShow.enmSkillShow_None; }
            set { _skillShow = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool skillShowSpecified
        {
            get { return _skillShow != null; }
            set 
            {
                if (value == (_skillShow == null))
                    _skillShow = value ? skillShow : (SkillShow?)null;
            }
        }
        private bool ShouldSerializeskillShow() { return skillShowSpecified; }
        private void ResetskillShow() { skillShowSpecified = false; }

        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Lazily holds fields not declared by this type, so they round-trip.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

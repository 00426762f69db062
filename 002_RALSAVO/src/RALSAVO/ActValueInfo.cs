/*
 * Carries one activity type and two repeated integer lists as a protobuf-net message. The enum
 * under tag 1 uses the nullable presence scheme with Specified, ShouldSerialize and Reset members.
 * The lists under tags 2 and 3 are always present, and they are empty when nothing was sent.
 */
namespace RALSAVO
{
    using ProtoBuf;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Xml.Serialization;

    [Serializable, ProtoContract(Name="ActValueInfo")]
    public class ActValueInfo : IExtensible
    {
        private ActivityType? _actType;
        private IExtension extensionObject;
        /// <summary>
        /// Readonly and created with the object, so both list properties never return null, and
        /// deserialization appends into these instances.
        /// </summary>
        private readonly List<int> _valueTypeList = new List<int>();
        private readonly List<int> _valueDataList = new List<int>();

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        [Browsable(false), XmlIgnore]
        public bool actTypeSpecified
        {
            get
            {
                return (this._actType != null);
            }
            set
            {
                if (value == (this._actType == null))
                {
                    // Marking an unset actType present stores enmActivityType_None.
                    this._actType = value ? new ActivityType?(this.actType) : null;
                }
            }
        }

        [ProtoMember(1, IsRequired=false, Name="actType", DataFormat=DataFormat.TwosComplement)]
        public ActivityType actType
        {
            get
            {
                ActivityType? nullable = this._actType;
                return (!nullable.HasValue ? ActivityType.enmActivityType_None : nullable.GetValueOrDefault());
            }
            set
            {
                this._actType = new ActivityType?(value);
            }
        }

        private bool ShouldSerializeactType()
        {
            return this.actTypeSpecified;
        }

        private void ResetactType()
        {
            this.actTypeSpecified = false;
        }

        /// <summary>
        /// Without IsPacked, each int is written with its own tag 2 header, and TwosComplement
        /// makes each negative entry ten bytes.
        /// </summary>
        [ProtoMember(2, Name="valueTypeList", DataFormat=DataFormat.TwosComplement)]
        public List<int> valueTypeList
        {
            get
            {
                return this._valueTypeList;
            }
        }

        [ProtoMember(3, Name="valueDataList", DataFormat=DataFormat.TwosComplement)]
        public List<int> valueDataList
        {
            get
            {
                return this._valueDataList;
            }
        }
    }
}

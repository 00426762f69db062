/*
 * Groups the data of one activity into a protobuf-net message: the activity type under tag 1, an
 * ActFrameInfo and an ActValueInfo as nested messages under tags 2 and 3, and a repeated list of
 * ActSubInfo under tag 4. The enum uses a nullable field with Specified, ShouldSerialize and Reset
 * members to track presence. The two nested messages use null for absence, and the list uses
 * emptiness.
 */
namespace RALSAVO
{
    using ProtoBuf;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Xml.Serialization;

    [Serializable, ProtoContract(Name="RoleActInfo")]
    public class RoleActInfo : IExtensible
    {
        private ActivityType? _actType;
        private ActFrameInfo _actFrameInfo;
        private ActValueInfo _actValueInfo;
        private IExtension extensionObject;
        /// <summary>
        /// Created with the object and never replaced, so actSubInfoList is never null, and decoded
        /// ActSubInfo items are added to it.
        /// </summary>
        private readonly List<ActSubInfo> _actSubInfoList = new List<ActSubInfo>();

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        [ProtoMember(4, Name="actSubInfoList", DataFormat=DataFormat.Default)]
        public List<ActSubInfo> actSubInfoList
        {
            get
            {
                return this._actSubInfoList;
            }
        }

        /// <summary>
        /// DefaultValue(null) marks null as the default. A null nested message is not written, and
        /// after reading it stays null when tag 2 was absent, so callers must check before use.
        /// </summary>
        [ProtoMember(2, IsRequired=false, Name="actFrameInfo", DataFormat=DataFormat.Default), DefaultValue((string) null)]
        public ActFrameInfo actFrameInfo
        {
            get
            {
                return this._actFrameInfo;
            }
            set
            {
                this._actFrameInfo = value;
            }
        }

        [ProtoMember(3, IsRequired=false, Name="actValueInfo", DataFormat=DataFormat.Default), DefaultValue((string) null)]
        public ActValueInfo actValueInfo
        {
            get
            {
                return this._actValueInfo;
            }
            set
            {
                this._actValueInfo = value;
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
                    // Marking an unset actType present stores enmActivityType_None, so that value
                    // is then written explicitly.
                    this._actType = value ? new ActivityType?(this.actType) : null;
                }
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
    }
}

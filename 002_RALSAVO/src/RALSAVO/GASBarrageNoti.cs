/*
 * Defines a protobuf-net message that pairs a role ID (tag 1) with a nested BarrageInfo message
 * (tag 2). The ID uses a nullable backing field, so its presence is tracked and reported through
 * nRoleIDSpecified, which protobuf-net reads via ShouldSerializenRoleID. The nested message has no
 * such flag; a null reference is simply not written.
 */
namespace RALSAVO
{
    using ProtoBuf;
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;

    [Serializable, ProtoContract(Name="GASBarrageNoti")]
    public class GASBarrageNoti : IExtensible, INoti
    {
        private long? _nRoleID;
        private BarrageInfo _stBarrageInfo;
        private IExtension extensionObject;

        public GASBarrageNoti()
        {
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        private void ResetnRoleID()
        {
            this.nRoleIDSpecified = false;
        }

        private bool ShouldSerializenRoleID()
        {
            return this.nRoleIDSpecified;
        }

        [XmlIgnore, Browsable(false)]
        public bool nRoleIDSpecified
        {
            get
            {
                return this._nRoleID.HasValue;
            }
            set
            {
                // Switching presence on for an unset ID stores 0 from the getter; nothing happens
                // when presence already matches the request.
                if (value == !this._nRoleID.HasValue)
                {
                    this._nRoleID = value ? new long?(this.nRoleID) : null;
                }
            }
        }

        [ProtoMember(1, IsRequired=false, Name="nRoleID", DataFormat=DataFormat.TwosComplement)]
        public long nRoleID
        {
            get
            {
                return (!this._nRoleID.HasValue ? 0L : this._nRoleID.Value);
            }
            set
            {
                this._nRoleID = new long?(value);
            }
        }

        /// <summary>
        /// DefaultValue null only declares null as the default; after deserialization the field
        /// stays null when tag 2 was absent.
        /// </summary>
        [ProtoMember(2, IsRequired=false, Name="stBarrageInfo", DataFormat=DataFormat.Default), DefaultValue((string)null)]
        public BarrageInfo stBarrageInfo
        {
            get
            {
                return this._stBarrageInfo;
            }
            set
            {
                this._stBarrageInfo = value;
            }
        }
    }
}

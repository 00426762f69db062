/*
 * Carries a room-creation request as a protobuf-net message: an optional role id at tag 1 and two
 * nested message objects, entry info and general room info, at tags 2 and 3. The role id uses a
 * nullable backing field with Specified, ShouldSerialize and Reset members. The nested objects are
 * plain references, where null means the tag is absent.
 */
namespace RALSAVO
{
    using ProtoBuf;
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;

    [ProtoContract(Name="GASCreateRoomReq"), Serializable]
    public class GASCreateRoomReq : IExtensible, IReq
    {
        private long? _nRoleID;
        private EnterRoomInfo _stEnterRoomInfo;
        private RoomGeneralInfo _stRoomGeneralInfo;
        private IExtension extensionObject;

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        /// <summary>
        /// TwosComplement varint encoding writes a negative id as ten bytes; a non-negative id
        /// takes only as many bytes as its size needs.
        /// </summary>
        [ProtoMember(1, IsRequired=false, Name="nRoleID", DataFormat=DataFormat.TwosComplement)]
        public long nRoleID
        {
            get => 
                (this._nRoleID ?? 0L);
            set
            {
                this._nRoleID = new long?(value);
            }
        }

        [Browsable(false), XmlIgnore]
        public bool nRoleIDSpecified
        {
            get => 
                this._nRoleID.HasValue;
            set
            {
                // False on a set id nulls it; true on an unset id stores 0; any other call leaves
                // the field as it is.
                if (value == (this._nRoleID == null))
                {
                    this._nRoleID = value ? new long?(this.nRoleID) : null;
                }
            }
        }

        private bool ShouldSerializenRoleID() => 
            this.nRoleIDSpecified;

        private void ResetnRoleID()
        {
            this.nRoleIDSpecified = false;
        }

        /// <summary>
        /// Null until assigned, and DefaultValue(null) marks null as the "not sent" value. The
        /// setter stores the reference as given rather than a copy, so later changes to that object
        /// show up here.
        /// </summary>
        [DefaultValue((string) null), ProtoMember(2, IsRequired=false, Name="stEnterRoomInfo", DataFormat=DataFormat.Default)]
        public EnterRoomInfo stEnterRoomInfo
        {
            get => 
                this._stEnterRoomInfo;
            set
            {
                this._stEnterRoomInfo = value;
            }
        }

        [ProtoMember(3, IsRequired=false, Name="stRoomGeneralInfo", DataFormat=DataFormat.Default), DefaultValue((string) null)]
        public RoomGeneralInfo stRoomGeneralInfo
        {
            get => 
                this._stRoomGeneralInfo;
            set
            {
                this._stRoomGeneralInfo = value;
            }
        }
    }
}

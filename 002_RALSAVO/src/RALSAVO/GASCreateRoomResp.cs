/*
 * Describes the reply to a room-creation request: an error code at tag 1, a role id at tag 2 and a
 * nested room detail object at tag 3. The two scalars use nullable backing fields, so reading an
 * unset one yields 0 while its Specified property reports false, and ShouldSerialize keeps it off
 * the wire. The detail object is a plain reference that stays null until it is set or read from
 * the wire.
 */
namespace RALSAVO
{
    using ProtoBuf;
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;

    [ProtoContract(Name="GASCreateRoomResp"), Serializable]
    public class GASCreateRoomResp : IExtensible, IResp
    {
        private int? _nErrorCode;
        private long? _nRoleID;
        private RoomDetailInfo _stRoomDetailInfo;
        private IExtension extensionObject;

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        /// <summary>
        /// ZigZag maps signed values to small unsigned ones before varint encoding; for example, -1
        /// becomes 1 and 1 becomes 2. A small negative code therefore takes one byte instead of the
        /// ten TwosComplement would use.
        /// </summary>
        [ProtoMember(1, IsRequired=false, Name="nErrorCode", DataFormat=DataFormat.ZigZag)]
        public int nErrorCode
        {
            // An unset code reads as 0, exactly like an explicit 0; check nErrorCodeSpecified when
            // the difference matters.
            get => 
                (this._nErrorCode ?? 0);
            set
            {
                this._nErrorCode = new int?(value);
            }
        }

        [Browsable(false), XmlIgnore]
        public bool nErrorCodeSpecified
        {
            get => 
                this._nErrorCode.HasValue;
            set
            {
                // This is the same toggle as the other Specified setters: false on a set code
                // nulls it, true on an unset code stores 0, and any other call changes nothing.
                if (value == (this._nErrorCode == null))
                {
                    this._nErrorCode = value ? new int?(this.nErrorCode) : null;
                }
            }
        }

        private bool ShouldSerializenErrorCode() => 
            this.nErrorCodeSpecified;

        private void ResetnErrorCode()
        {
            this.nErrorCodeSpecified = false;
        }

        /// <summary>
        /// The role id sits at tag 2 here, whereas the request carries it at tag 1.
        /// </summary>
        [ProtoMember(2, IsRequired=false, Name="nRoleID", DataFormat=DataFormat.TwosComplement)]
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
        /// Null by default and stored as given; a reply without tag 3 leaves it null, so check for
        /// null before use.
        /// </summary>
        [ProtoMember(3, IsRequired=false, Name="stRoomDetailInfo", DataFormat=DataFormat.Default), DefaultValue((string) null)]
        public RoomDetailInfo stRoomDetailInfo
        {
            get => 
                this._stRoomDetailInfo;
            set
            {
                this._stRoomDetailInfo = value;
            }
        }
    }
}

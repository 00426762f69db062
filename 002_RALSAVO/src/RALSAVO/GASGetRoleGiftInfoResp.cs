namespace RALSAVO
{
    using ProtoBuf;
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;

    [Serializable, ProtoContract(Name="GASGetRoleGiftInfoResp")]
    public class GASGetRoleGiftInfoResp : IExtensible, IResp
    {
        private int? _nErrorCode;
        private int? _nWeddingID;
        private WeddingGiftInfo _stGiftInfo;
        private IExtension extensionObject;

        public GASGetRoleGiftInfoResp()
        {
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        private void ResetnErrorCode()
        {
            this.nErrorCodeSpecified = false;
        }

        private void ResetnWeddingID()
        {
            this.nWeddingIDSpecified = false;
        }

        private bool ShouldSerializenErrorCode()
        {
            return this.nErrorCodeSpecified;
        }

        private bool ShouldSerializenWeddingID()
        {
            return this.nWeddingIDSpecified;
        }

        /// <summary>
        /// ZigZag encoding is used because error codes may be negative: -2 is written as 3, which
        /// fits in one byte.
        /// </summary>
        [ProtoMember(1, IsRequired=false, Name="nErrorCode", DataFormat=DataFormat.ZigZag)]
        public int nErrorCode
        {
            get
            {
                return (!this._nErrorCode.HasValue ? 0 : this._nErrorCode.Value);
            }
            set
            {
                this._nErrorCode = new int?(value);
            }
        }

        [Browsable(false), XmlIgnore]
        public bool nErrorCodeSpecified
        {
            get
            {
                return this._nErrorCode.HasValue;
            }
            set
            {
                // Only a real change of presence does anything; enabling it on an unset code
                // stores 0 from the getter.
                if (value == !this._nErrorCode.HasValue)
                {
                    this._nErrorCode = value ? new int?(this.nErrorCode) : null;
                }
            }
        }

        [Browsable(false), XmlIgnore]
        public bool nWeddingIDSpecified
        {
            get
            {
                return this._nWeddingID.HasValue;
            }
            set
            {
                if (value == !this._nWeddingID.HasValue)
                {
                    this._nWeddingID = value ? new int?(this.nWeddingID) : null;
                }
            }
        }

        [ProtoMember(2, IsRequired=false, Name="nWeddingID", DataFormat=DataFormat.TwosComplement)]
        public int nWeddingID
        {
            get
            {
                return (!this._nWeddingID.HasValue ? 0 : this._nWeddingID.Value);
            }
            set
            {
                this._nWeddingID = new int?(value);
            }
        }

        /// <summary>
        /// Null by default and after a reply without tag 3, so readers need a null check before
        /// using the gift info.
        /// </summary>
        [ProtoMember(3, IsRequired=false, Name="stGiftInfo", DataFormat=DataFormat.Default), DefaultValue((string)null)]
        public WeddingGiftInfo stGiftInfo
        {
            get
            {
                return this._stGiftInfo;
            }
            set
            {
                this._stGiftInfo = value;
            }
        }
    }
}

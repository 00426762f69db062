namespace RALSAVO
{
    using ProtoBuf;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Xml.Serialization;

    [ProtoContract(Name="GASGetGiftListResp"), Serializable]
    public class GASGetGiftListResp : IExtensible, IResp
    {
        /// <summary>
        /// Readonly and created with the object, so the list is never null. With no setter,
        /// protobuf-net adds decoded items to this same list, so deserializing into an instance
        /// that already holds items appends to them.
        /// </summary>
        private readonly List<int> _arrPrice = new List<int>();
        private readonly List<long> _arrRoleID = new List<long>();
        private int? _nErrorCode;
        private int? _nWeddingID;
        private IExtension extensionObject;

        public GASGetGiftListResp()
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
        /// Zigzag encoding maps small negative codes to small varints instead of the ten-byte form
        /// that plain two's complement gives them.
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
                // Acts only when the requested presence differs from the current one; enabling it
                // on an unset code stores 0.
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
        /// No packing option is set, so each role ID is written as its own tagged varint.
        /// </summary>
        [ProtoMember(3, Name="arrRoleID", DataFormat=DataFormat.TwosComplement)]
        public List<long> arrRoleID
        {
            get
            {
                return this._arrRoleID;
            }
        }

        /// <summary>
        /// Like arrRoleID, this list is exposed read-only: callers add to and clear the returned
        /// list rather than replacing it.
        /// </summary>
        [ProtoMember(4, Name="arrPrice", DataFormat=DataFormat.TwosComplement)]
        public List<int> arrPrice
        {
            get
            {
                return this._arrPrice;
            }
        }
    }
}

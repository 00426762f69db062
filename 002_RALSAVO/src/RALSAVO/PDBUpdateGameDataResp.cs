/*
 * Defines a protobuf-net response message that holds an error code and a 64-bit role ID. Each
 * value sits in a nullable field so that an absent value and a zero stay distinct. Both getters
 * return 0 when unset, and the Specified properties and ShouldSerialize methods let protobuf-net
 * leave unset fields out of the output.
 */
namespace RALSAVO
{
    using ProtoBuf;
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;

    [Serializable]
    [ProtoContract(Name="PDBUpdateGameDataResp")]
    public class PDBUpdateGameDataResp : IExtensible, IResp
    {
        private int? _nErrorCode;
        private long? _nRoleID;
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        /// <summary>
        /// ZigZag keeps small negative codes short: -1 maps to 1 and takes one byte, where
        /// TwosComplement would take ten. Both sides must use the same format for tag 1.
        /// </summary>
        [ProtoMember(1, DataFormat=DataFormat.ZigZag, IsRequired=false, Name="nErrorCode")]
        public int nErrorCode
        {
            get
            {
                int? nullable = this._nErrorCode;
                // An unset code reads as 0, the same as an explicit 0; nErrorCodeSpecified tells
                // them apart.
                return (!nullable.HasValue ? 0 : nullable.GetValueOrDefault());
            }
            set
            {
                this._nErrorCode = new int?(value);
            }
        }

        [XmlIgnore, Browsable(false)]
        public bool nErrorCodeSpecified
        {
            get
            {
                return this._nErrorCode.HasValue;
            }
            set
            {
                if (value != this._nErrorCode.HasValue)
                {
                    // Switching presence on from unset stores 0, which is then written; switching
                    // it off clears the value so tag 1 is skipped.
                    this._nErrorCode = value ? new int?(this.nErrorCode) : null;
                }
            }
        }

        private bool ShouldSerializenErrorCode()
        {
            return this.nErrorCodeSpecified;
        }

        private void ResetnErrorCode()
        {
            this.nErrorCodeSpecified = false;
        }

        /// <summary>
        /// Here the role ID uses tag 2, while the request uses tag 1, because tag numbers are set
        /// separately for each message.
        /// </summary>
        [ProtoMember(2, DataFormat=DataFormat.TwosComplement, IsRequired=false, Name="nRoleID")]
        public long nRoleID
        {
            get
            {
                long? nullable = this._nRoleID;
                return (long) (!nullable.HasValue ? 0L : nullable.GetValueOrDefault());
            }
            set
            {
                this._nRoleID = new long?(value);
            }
        }

        [Browsable(false), XmlIgnore]
        public bool nRoleIDSpecified
        {
            get
            {
                return this._nRoleID.HasValue;
            }
            set
            {
                if (value != this._nRoleID.HasValue)
                {
                    this._nRoleID = value ? new long?(this.nRoleID) : null;
                }
            }
        }

        private bool ShouldSerializenRoleID()
        {
            return this.nRoleIDSpecified;
        }

        private void ResetnRoleID()
        {
            // Clears the ID rather than zeroing it, so ShouldSerializenRoleID returns false
            // afterwards.
            this.nRoleIDSpecified = false;
        }
    }
}

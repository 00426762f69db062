/*
 * Defines a response message carrying an error code (tag 1) and a role ID (tag 2), serialized by
 * protobuf-net. Both values live in nullable backing fields, so absent and zero stay distinct. The
 * public getters collapse absent to 0. The *Specified properties, with the private
 * ShouldSerialize* and Reset* methods that protobuf-net finds by name, control what is written.
 * Properties are declared in a different order from their tags, and the tags alone set the wire
 * layout.
 */
namespace RALSAVO
{
    using ProtoBuf;
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;

    [ProtoContract(Name="GASBarrageResp"), Serializable]
    public class GASBarrageResp : IExtensible, IResp
    {
        private int? _nErrorCode;
        private long? _nRoleID;
        private IExtension extensionObject;

        public GASBarrageResp()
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

        private void ResetnRoleID()
        {
            this.nRoleIDSpecified = false;
        }

        private bool ShouldSerializenErrorCode()
        {
            return this.nErrorCodeSpecified;
        }

        private bool ShouldSerializenRoleID()
        {
            return this.nRoleIDSpecified;
        }

        /// <summary>
        /// ZigZag keeps negative error codes short on the wire: -1 becomes 1 and 1 becomes 2 before
        /// varint encoding. Two's complement would spend ten bytes on -1.
        /// </summary>
        [ProtoMember(1, IsRequired=false, Name="nErrorCode", DataFormat=DataFormat.ZigZag)]
        public int nErrorCode
        {
            get
            {
                // An absent error code reads as 0; check nErrorCodeSpecified to tell that apart
                // from an explicit 0.
                return (!this._nErrorCode.HasValue ? 0 : this._nErrorCode.Value);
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
                // Runs only on a real change of presence; on true it stores the current value,
                // which is 0 when unset.
                if (value == !this._nErrorCode.HasValue)
                {
                    this._nErrorCode = value ? new int?(this.nErrorCode) : null;
                }
            }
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
                if (value == !this._nRoleID.HasValue)
                {
                    this._nRoleID = value ? new long?(this.nRoleID) : null;
                }
            }
        }

        [ProtoMember(2, IsRequired=false, Name="nRoleID", DataFormat=DataFormat.TwosComplement)]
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
    }
}

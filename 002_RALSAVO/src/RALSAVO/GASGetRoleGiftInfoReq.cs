/*
 * Defines a request message naming a wedding (tag 1) and a role (tag 2), serialized by
 * protobuf-net. Each ID is kept in a nullable backing field. The getters return 0 when unset, and
 * the *Specified properties report and switch presence. protobuf-net calls the private
 * ShouldSerialize* and Reset* methods by name, so only assigned IDs are written. Declaration order
 * differs from tag order, and only the tags fix the layout.
 */
namespace RALSAVO
{
    using ProtoBuf;
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;

    [ProtoContract(Name="GASGetRoleGiftInfoReq"), Serializable]
    public class GASGetRoleGiftInfoReq : IExtensible, IReq
    {
        /// <summary>
        /// The wedding ID is an int while the role ID is a long; both are encoded as plain varints.
        /// </summary>
        private int? _nWeddingID;
        private long? _nRoleID;
        private IExtension extensionObject;

        public GASGetRoleGiftInfoReq()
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

        private void ResetnWeddingID()
        {
            this.nWeddingIDSpecified = false;
        }

        private bool ShouldSerializenRoleID()
        {
            return this.nRoleIDSpecified;
        }

        private bool ShouldSerializenWeddingID()
        {
            return this.nWeddingIDSpecified;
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

        [Browsable(false), XmlIgnore]
        public bool nRoleIDSpecified
        {
            get
            {
                return this._nRoleID.HasValue;
            }
            set
            {
                // No-op when presence already matches; turning presence on for an unset role ID
                // stores 0.
                if (value == !this._nRoleID.HasValue)
                {
                    this._nRoleID = value ? new long?(this.nRoleID) : null;
                }
            }
        }

        [ProtoMember(1, IsRequired=false, Name="nWeddingID", DataFormat=DataFormat.TwosComplement)]
        public int nWeddingID
        {
            get
            {
                return (!this._nWeddingID.HasValue ? 0 : this._nWeddingID.Value);
            }
            set
            {
                // Any assignment, 0 included, makes the wedding ID present and therefore sent.
                this._nWeddingID = new int?(value);
            }
        }

        [XmlIgnore, Browsable(false)]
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
    }
}

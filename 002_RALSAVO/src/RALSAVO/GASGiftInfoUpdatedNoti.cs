/*
 * Defines a notification message carrying a wedding ID (tag 1), a role ID (tag 2) and a nested
 * WeddingGiftInfo (tag 3), serialized through protobuf-net. The IDs keep nullable backing fields
 * so presence is tracked, and the getters fall back to 0. The *Specified properties, with the
 * private ShouldSerialize* and Reset* methods, decide what gets written. Members are declared out
 * of tag order, with the Specified properties ahead of the values they report on.
 */
namespace RALSAVO
{
    using ProtoBuf;
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;

    [Serializable, ProtoContract(Name="GASGiftInfoUpdatedNoti")]
    public class GASGiftInfoUpdatedNoti : IExtensible, INoti
    {
        private int? _nWeddingID;
        private long? _nRoleID;
        private WeddingGiftInfo _stGiftInfo;
        /// <summary>
        /// Stores unknown fields received from the wire so they survive a round trip; it is null
        /// until first requested with createIfMissing.
        /// </summary>
        private IExtension extensionObject;

        public GASGiftInfoUpdatedNoti()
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

        [XmlIgnore, Browsable(false)]
        public bool nRoleIDSpecified
        {
            get
            {
                return this._nRoleID.HasValue;
            }
            set
            {
                // For example, with _nRoleID null, setting true stores 0L from the getter; with
                // _nRoleID holding 42, setting true leaves 42 and setting false nulls it.
                if (value == !this._nRoleID.HasValue)
                {
                    this._nRoleID = value ? new long?(this.nRoleID) : null;
                }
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
                    // The same rule applies here: presence changes only when it differs, and
                    // enabling it stores the getter's value, 0 when unset.
                    this._nWeddingID = value ? new int?(this.nWeddingID) : null;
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

        [ProtoMember(1, IsRequired=false, Name="nWeddingID", DataFormat=DataFormat.TwosComplement)]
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
        /// Null unless assigned or received; it has no Specified flag, and protobuf-net skips it
        /// while it is null.
        /// </summary>
        [DefaultValue((string)null), ProtoMember(3, IsRequired=false, Name="stGiftInfo", DataFormat=DataFormat.Default)]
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

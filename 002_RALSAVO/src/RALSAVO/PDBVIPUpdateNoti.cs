/*
 * Defines a protobuf-net notification that describes a VIP change for one role: the old and new
 * VIPLevel, a cost and a bSVIP flag. Every member is a scalar stored as a nullable, so each one
 * can be absent on the wire. When a value is absent, its getter returns a fallback: 0 for numbers,
 * false for the flag and VIPLevel.enmVIPLevel_Null for the levels. The Specified properties and
 * ShouldSerialize methods expose that presence to protobuf-net, which writes only the fields that
 * hold a value.
 */
namespace RALSAVO
{
    using ProtoBuf;
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;

    [Serializable, ProtoContract(Name="PDBVIPUpdateNoti")]
    public class PDBVIPUpdateNoti : IExtensible, INoti
    {
        /// <summary>
        /// A nullable bool keeps three states, but an unset flag and an explicit false both read
        /// back as false.
        /// </summary>
        private bool? _bSVIP;
        private int? _nCost;
        /// <summary>
        /// A level explicitly set to enmVIPLevel_Null is still present and is written. An unset
        /// level is skipped, even though both read back the same.
        /// </summary>
        private VIPLevel? _newVIP;
        private VIPLevel? _oldVIP;
        private long? _nRoleID;
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        /// <summary>
        /// With DataFormat.Default, a bool is written as a one-byte varint, 0 or 1, under tag 5.
        /// </summary>
        [ProtoMember(5, DataFormat=DataFormat.Default, IsRequired=false, Name="bSVIP")]
        public bool bSVIP
        {
            get
            {
                bool? nullable = this._bSVIP;
                // Returns true only when a value is present and that value is true.
                return (nullable.HasValue && nullable.GetValueOrDefault());
            }
            set
            {
                this._bSVIP = new bool?(value);
            }
        }

        [XmlIgnore, Browsable(false)]
        public bool bSVIPSpecified
        {
            get
            {
                return this._bSVIP.HasValue;
            }
            set
            {
                if (value != this._bSVIP.HasValue)
                {
                    // Switching presence on for an unset flag stores false, so tag 5 is then
                    // written as 0.
                    this._bSVIP = value ? new bool?(this.bSVIP) : null;
                }
            }
        }

        private bool ShouldSerializebSVIP()
        {
            return this.bSVIPSpecified;
        }

        private void ResetbSVIP()
        {
            this.bSVIPSpecified = false;
        }

        /// <summary>
        /// Cost uses tag 4 as a plain varint, so a negative cost would take ten bytes.
        /// </summary>
        [ProtoMember(4, DataFormat=DataFormat.TwosComplement, IsRequired=false, Name="nCost")]
        public int nCost
        {
            get
            {
                int? nullable = this._nCost;
                return (!nullable.HasValue ? 0 : nullable.GetValueOrDefault());
            }
            set
            {
                this._nCost = new int?(value);
            }
        }

        [Browsable(false), XmlIgnore]
        public bool nCostSpecified
        {
            get
            {
                return this._nCost.HasValue;
            }
            set
            {
                if (value != this._nCost.HasValue)
                {
                    this._nCost = value ? new int?(this.nCost) : null;
                }
            }
        }

        private bool ShouldSerializenCost()
        {
            return this.nCostSpecified;
        }

        private void ResetnCost()
        {
            this.nCostSpecified = false;
        }

        /// <summary>
        /// The enum is sent as its integer value in a varint under tag 3.
        /// </summary>
        [ProtoMember(3, DataFormat=DataFormat.TwosComplement, IsRequired=false, Name="newVIP")]
        public VIPLevel newVIP
        {
            get
            {
                VIPLevel? nullable = this._newVIP;
                // Unset reads as enmVIPLevel_Null; newVIPSpecified shows whether the sender set a
                // value at all.
                return (!nullable.HasValue ? VIPLevel.enmVIPLevel_Null : nullable.GetValueOrDefault());
            }
            set
            {
                this._newVIP = new VIPLevel?(value);
            }
        }

        [Browsable(false), XmlIgnore]
        public bool newVIPSpecified
        {
            get
            {
                return this._newVIP.HasValue;
            }
            set
            {
                if (value != this._newVIP.HasValue)
                {
                    // Enabling presence on an unset level stores enmVIPLevel_Null, which is then
                    // written explicitly.
                    this._newVIP = value ? new VIPLevel?(this.newVIP) : null;
                }
            }
        }

        private bool ShouldSerializenewVIP()
        {
            return this.newVIPSpecified;
        }

        private void ResetnewVIP()
        {
            this.newVIPSpecified = false;
        }

        /// <summary>
        /// oldVIP has the lower tag, 2, than newVIP's 3, although it is declared after it; only the
        /// numbers matter on the wire.
        /// </summary>
        [ProtoMember(2, DataFormat=DataFormat.TwosComplement, IsRequired=false, Name="oldVIP")]
        public VIPLevel oldVIP
        {
            get
            {
                VIPLevel? nullable = this._oldVIP;
                return (!nullable.HasValue ? VIPLevel.enmVIPLevel_Null : nullable.GetValueOrDefault());
            }
            set
            {
                this._oldVIP = new VIPLevel?(value);
            }
        }

        [XmlIgnore, Browsable(false)]
        public bool oldVIPSpecified
        {
            get
            {
                return this._oldVIP.HasValue;
            }
            set
            {
                if (value != this._oldVIP.HasValue)
                {
                    this._oldVIP = value ? new VIPLevel?(this.oldVIP) : null;
                }
            }
        }

        private bool ShouldSerializeoldVIP()
        {
            return this.oldVIPSpecified;
        }

        private void ResetoldVIP()
        {
            this.oldVIPSpecified = false;
        }

        /// <summary>
        /// Tag 1 carries the role ID; an unset ID reads as 0L and is left out on write.
        /// </summary>
        [ProtoMember(1, DataFormat=DataFormat.TwosComplement, IsRequired=false, Name="nRoleID")]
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

        [XmlIgnore, Browsable(false)]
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

        /// <summary>
        /// Clears the ID rather than zeroing it, so ShouldSerializenRoleID then returns false.
        /// </summary>
        private void ResetnRoleID()
        {
            this.nRoleIDSpecified = false;
        }
    }
}

/*
 * Defines a protobuf-net message that carries a partial snapshot of one role's data: bag capacity,
 * best rank, power, money sent, slot count and an update type, plus nested avatar, attribute, item
 * and skill records. Each scalar sits in a nullable backing field so that an unset value can be
 * told apart from an explicit zero. The getter reports 0 when the value is unset, and the setter
 * always marks the value present. The matching Specified property and ShouldSerialize method let
 * protobuf-net skip absent fields when writing. Nested records are plain references, where null
 * means absent, and each member is known on the wire by its ProtoMember number, not by its place
 * in the source.
 */
namespace RALSAVO
{
    using ProtoBuf;
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;

    [Serializable]
    [ProtoContract(Name="PDBRoleInfoUpdateNoti")]
    public class PDBRoleInfoUpdateNoti : IExtensible, INoti
    {
        /// <summary>
        /// Null in any of these fields means the value was never set or was cleared, and each
        /// property below reads and writes only its own field.
        /// </summary>
        private int? _nBagCap;
        private int? _nBestRank;
        private int? _nPower;
        private int? _nSendMoney;
        private int? _nSlotCnt;
        private int? _nUpdateType;
        private long? _nRoleID;
        /// <summary>
        /// Nested messages have no Specified flag; only a null reference keeps them out of the
        /// output.
        /// </summary>
        private AvatarInfo _stAvatarInfo;
        private RoleAttrInfo _stRoleAttrInfo;
        private RoleItemBuffer _stRoleItemBuffer;
        private RoleSkillInfo _stRoleSkillInfo;
        /// <summary>
        /// Holds fields read from the wire that this class has no member for, so protobuf-net can
        /// write them back out; GetExtensionObject creates it only when first needed.
        /// </summary>
        private IExtension extensionObject;

        /// <summary>
        /// protobuf-net calls this explicit interface member; with createIfMissing false it returns
        /// null if no unknown fields were stored.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        /// <summary>
        /// TwosComplement writes a plain varint under tag 7, so a negative value would take ten
        /// bytes.
        /// </summary>
        [ProtoMember(7, DataFormat=DataFormat.TwosComplement, IsRequired=false, Name="nBagCap")]
        public int nBagCap
        {
            get
            {
                int? nullable = this._nBagCap;
                // Unset reads as 0, so this getter alone cannot tell absent from zero;
                // nBagCapSpecified can.
                return (!nullable.HasValue ? 0 : nullable.GetValueOrDefault());
            }
            set
            {
                // Any assignment marks the field present, including 0, so an explicit 0 is still
                // sent.
                this._nBagCap = new int?(value);
            }
        }

        /// <summary>
        /// Hidden from designers and XML serialization; protobuf-net reads this Specified property
        /// to decide whether the field is present.
        /// </summary>
        [Browsable(false), XmlIgnore]
        public bool nBagCapSpecified
        {
            get
            {
                return this._nBagCap.HasValue;
            }
            set
            {
                // Acts only when presence actually changes, so setting true on a field that
                // already holds a value keeps that value.
                if (value != this._nBagCap.HasValue)
                {
                    // Switching on an unset field stores the getter's fallback, 0, which is then
                    // written. Switching off drops the value: after nBagCap = 5 and
                    // nBagCapSpecified = false, the getter returns 0 and tag 7 is omitted.
                    this._nBagCap = value ? new int?(this.nBagCap) : null;
                }
            }
        }

        /// <summary>
        /// protobuf-net finds this method by its ShouldSerialize name; it returns false while the
        /// field is unset, so tag 7 is skipped.
        /// </summary>
        private bool ShouldSerializenBagCap()
        {
            return this.nBagCapSpecified;
        }

        /// <summary>
        /// Clears the value rather than setting it to 0, so ShouldSerializenBagCap then returns
        /// false.
        /// </summary>
        private void ResetnBagCap()
        {
            this.nBagCapSpecified = false;
        }

        /// <summary>
        /// nBestRank uses the same presence handling as nBagCap under tag 8. The other int members
        /// below do the same under their own tags.
        /// </summary>
        [ProtoMember(8, DataFormat=DataFormat.TwosComplement, IsRequired=false, Name="nBestRank")]
        public int nBestRank
        {
            get
            {
                int? nullable = this._nBestRank;
                return (!nullable.HasValue ? 0 : nullable.GetValueOrDefault());
            }
            set
            {
                this._nBestRank = new int?(value);
            }
        }

        [Browsable(false), XmlIgnore]
        public bool nBestRankSpecified
        {
            get
            {
                return this._nBestRank.HasValue;
            }
            set
            {
                if (value != this._nBestRank.HasValue)
                {
                    this._nBestRank = value ? new int?(this.nBestRank) : null;
                }
            }
        }

        private bool ShouldSerializenBestRank()
        {
            return this.nBestRankSpecified;
        }

        private void ResetnBestRank()
        {
            this.nBestRankSpecified = false;
        }

        [ProtoMember(6, DataFormat=DataFormat.TwosComplement, IsRequired=false, Name="nPower")]
        public int nPower
        {
            get
            {
                int? nullable = this._nPower;
                return (!nullable.HasValue ? 0 : nullable.GetValueOrDefault());
            }
            set
            {
                this._nPower = new int?(value);
            }
        }

        [Browsable(false), XmlIgnore]
        public bool nPowerSpecified
        {
            get
            {
                return this._nPower.HasValue;
            }
            set
            {
                if (value != this._nPower.HasValue)
                {
                    this._nPower = value ? new int?(this.nPower) : null;
                }
            }
        }

        private bool ShouldSerializenPower()
        {
            return this.nPowerSpecified;
        }

        private void ResetnPower()
        {
            this.nPowerSpecified = false;
        }

        [ProtoMember(11, DataFormat=DataFormat.TwosComplement, IsRequired=false, Name="nSendMoney")]
        public int nSendMoney
        {
            get
            {
                int? nullable = this._nSendMoney;
                return (!nullable.HasValue ? 0 : nullable.GetValueOrDefault());
            }
            set
            {
                this._nSendMoney = new int?(value);
            }
        }

        [Browsable(false), XmlIgnore]
        public bool nSendMoneySpecified
        {
            get
            {
                return this._nSendMoney.HasValue;
            }
            set
            {
                if (value != this._nSendMoney.HasValue)
                {
                    this._nSendMoney = value ? new int?(this.nSendMoney) : null;
                }
            }
        }

        private bool ShouldSerializenSendMoney()
        {
            return this.nSendMoneySpecified;
        }

        private void ResetnSendMoney()
        {
            this.nSendMoneySpecified = false;
        }

        [ProtoMember(10, DataFormat=DataFormat.TwosComplement, IsRequired=false, Name="nSlotCnt")]
        public int nSlotCnt
        {
            get
            {
                int? nullable = this._nSlotCnt;
                return (!nullable.HasValue ? 0 : nullable.GetValueOrDefault());
            }
            set
            {
                this._nSlotCnt = new int?(value);
            }
        }

        [Browsable(false), XmlIgnore]
        public bool nSlotCntSpecified
        {
            get
            {
                return this._nSlotCnt.HasValue;
            }
            set
            {
                if (value != this._nSlotCnt.HasValue)
                {
                    this._nSlotCnt = value ? new int?(this.nSlotCnt) : null;
                }
            }
        }

        private bool ShouldSerializenSlotCnt()
        {
            return this.nSlotCntSpecified;
        }

        private void ResetnSlotCnt()
        {
            this.nSlotCntSpecified = false;
        }

        /// <summary>
        /// Tag 2 comes second on the wire even though it is declared late, because encoding follows
        /// tag numbers and not source order.
        /// </summary>
        [ProtoMember(2, DataFormat=DataFormat.TwosComplement, IsRequired=false, Name="nUpdateType")]
        public int nUpdateType
        {
            get
            {
                int? nullable = this._nUpdateType;
                return (!nullable.HasValue ? 0 : nullable.GetValueOrDefault());
            }
            set
            {
                this._nUpdateType = new int?(value);
            }
        }

        [Browsable(false), XmlIgnore]
        public bool nUpdateTypeSpecified
        {
            get
            {
                return this._nUpdateType.HasValue;
            }
            set
            {
                if (value != this._nUpdateType.HasValue)
                {
                    this._nUpdateType = value ? new int?(this.nUpdateType) : null;
                }
            }
        }

        private bool ShouldSerializenUpdateType()
        {
            return this.nUpdateTypeSpecified;
        }

        private void ResetnUpdateType()
        {
            this.nUpdateTypeSpecified = false;
        }

        /// <summary>
        /// Tag 1 holds the 64-bit role ID; an unset ID reads as 0L.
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

        private void ResetnRoleID()
        {
            this.nRoleIDSpecified = false;
        }

        /// <summary>
        /// DefaultValue null marks null as the default for component-model tools; protobuf-net
        /// writes tag 3 only when the reference is non-null.
        /// </summary>
        [DefaultValue((string) null), ProtoMember(3, DataFormat=DataFormat.Default, IsRequired=false, Name="stAvatarInfo")]
        public AvatarInfo stAvatarInfo
        {
            get
            {
                return this._stAvatarInfo;
            }
            set
            {
                this._stAvatarInfo = value;
            }
        }

        [ProtoMember(4, DataFormat=DataFormat.Default, IsRequired=false, Name="stRoleAttrInfo"), DefaultValue((string) null)]
        public RoleAttrInfo stRoleAttrInfo
        {
            get
            {
                return this._stRoleAttrInfo;
            }
            set
            {
                this._stRoleAttrInfo = value;
            }
        }

        /// <summary>
        /// Tag 9 is declared between tags 4 and 5. Reordering these properties is harmless, but
        /// renumbering breaks any peer that reads the message.
        /// </summary>
        [ProtoMember(9, DataFormat=DataFormat.Default, IsRequired=false, Name="stRoleItemBuffer"), DefaultValue((string) null)]
        public RoleItemBuffer stRoleItemBuffer
        {
            get
            {
                return this._stRoleItemBuffer;
            }
            set
            {
                this._stRoleItemBuffer = value;
            }
        }

        [DefaultValue((string) null), ProtoMember(5, DataFormat=DataFormat.Default, IsRequired=false, Name="stRoleSkillInfo")]
        public RoleSkillInfo stRoleSkillInfo
        {
            get
            {
                return this._stRoleSkillInfo;
            }
            set
            {
                this._stRoleSkillInfo = value;
            }
        }
    }
}

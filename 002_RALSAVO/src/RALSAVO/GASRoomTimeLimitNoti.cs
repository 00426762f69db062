/*
 * Declares one protobuf-net notification contract carrying a room index and a time limit. Each is
 * an optional field whose nullable backing value records presence, whose getter falls back to 0,
 * and whose Specified flag and ShouldSerialize hook keep unset fields off the wire.
 */
using System;
using System.Xml.Serialization;
using ProtoBuf;

namespace RALSAVO
{
    [ProtoContract(Name = "GASRoomTimeLimitNoti")]
    [Serializable]
    public class GASRoomTimeLimitNoti : IExtensible, INoti
    {
        private int? _nRoomIndex;
        /// <summary>
        /// TwosComplement on an int: a negative index is sign-extended and costs ten varint bytes,
        /// while 0 to 127 costs one.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = "nRoomIndex", DataFormat = DataFormat.TwosComplement)]
        public int nRoomIndex
        {
            get
            {
                return this._nRoomIndex == null ? 0 : this._nRoomIndex.Value;
            }
            set
            {
                this._nRoomIndex = new int?(value);
            }
        }

        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool nRoomIndexSpecified
        {
            get
            {
                return this._nRoomIndex != null;
            }
            set
            {
                bool flag = value == (this._nRoomIndex == null);
                if (flag)
                {
                    this._nRoomIndex = (value ? new int?(this.nRoomIndex) : default);
                }
            }
        }

        private bool ShouldSerializenRoomIndex()
        {
            return this.nRoomIndexSpecified;
        }

        private void ResetnRoomIndex()
        {
            this.nRoomIndexSpecified = false;
        }

        /// <summary>
        /// Unsigned, so 0 is both the smallest limit and what an unset limit reads as;
        /// nTimeLimitSpecified separates the two.
        /// </summary>
        private uint? _nTimeLimit;
        /// <summary>
        /// For a uint, TwosComplement is a plain varint: 300 encodes as two bytes.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = "nTimeLimit", DataFormat = DataFormat.TwosComplement)]
        public uint nTimeLimit
        {
            get
            {
                return this._nTimeLimit == null ? 0 : this._nTimeLimit.Value;
            }
            set
            {
                this._nTimeLimit = new uint?(value);
            }
        }

        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool nTimeLimitSpecified
        {
            get
            {
                return this._nTimeLimit != null;
            }
            set
            {
                bool flag = value == (this._nTimeLimit == null);
                if (flag)
                {
                    // Enabling presence on an unset limit stores 0, so the message then carries an
                    // explicit zero limit.
                    this._nTimeLimit = (value ? new uint?(this.nTimeLimit) : default);
                }
            }
        }

        private bool ShouldSerializenTimeLimit()
        {
            return this.nTimeLimitSpecified;
        }

        private void ResetnTimeLimit()
        {
            this.nTimeLimitSpecified = false;
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}

/*
 * Defines a request message with a role ID at tag 1 and a BarrageInfo at tag 2, serialized by
 * protobuf-net. nRoleIDSpecified and the private ShouldSerializenRoleID/ResetnRoleID pair let the
 * serializer skip or clear an ID that was never assigned, while the getter still returns 0.
 */
namespace RALSAVO
{
    using ProtoBuf;
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;

    [ProtoContract(Name="GASBarrageReq"), Serializable]
    public class GASBarrageReq : IExtensible, IReq
    {
        private long? _nRoleID;
        private BarrageInfo _stBarrageInfo;
        private IExtension extensionObject;

        public GASBarrageReq()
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

        private bool ShouldSerializenRoleID()
        {
            return this.nRoleIDSpecified;
        }

        [ProtoMember(1, IsRequired=false, Name="nRoleID", DataFormat=DataFormat.TwosComplement)]
        public long nRoleID
        {
            get
            {
                // Reads as 0 when absent; an explicitly set 0 is still written, because the setter
                // marks the ID present.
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
                // Changes state only when the requested presence differs; turning it on for an
                // unset ID stores 0.
                if (value == !this._nRoleID.HasValue)
                {
                    this._nRoleID = value ? new long?(this.nRoleID) : null;
                }
            }
        }

        [DefaultValue((string)null), ProtoMember(2, IsRequired=false, Name="stBarrageInfo", DataFormat=DataFormat.Default)]
        public BarrageInfo stBarrageInfo
        {
            get
            {
                // Can return null when no barrage info was set or received, so callers must check
                // before dereferencing.
                return this._stBarrageInfo;
            }
            set
            {
                this._stBarrageInfo = value;
            }
        }
    }
}

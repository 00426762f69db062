/*
 * Defines a request message holding one optional wedding ID at tag 1, serialized with
 * protobuf-net. A nullable int records whether the ID was assigned, and the getter yields 0 when
 * it was not. nWeddingIDSpecified, read by protobuf-net through ShouldSerializenWeddingID, keeps
 * an unassigned ID off the wire.
 */
namespace RALSAVO
{
    using ProtoBuf;
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;

    [Serializable, ProtoContract(Name="GASGetGiftListReq")]
    public class GASGetGiftListReq : IExtensible, IReq
    {
        private int? _nWeddingID;
        private IExtension extensionObject;

        public GASGetGiftListReq()
        {
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        private void ResetnWeddingID()
        {
            this.nWeddingIDSpecified = false;
        }

        private bool ShouldSerializenWeddingID()
        {
            return this.nWeddingIDSpecified;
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

        [XmlIgnore, Browsable(false)]
        public bool nWeddingIDSpecified
        {
            get
            {
                return this._nWeddingID.HasValue;
            }
            set
            {
                // Setting true on an unset ID stores 0 and makes it sent; setting false drops any
                // stored ID; a matching state is left alone.
                if (value == !this._nWeddingID.HasValue)
                {
                    this._nWeddingID = value ? new int?(this.nWeddingID) : null;
                }
            }
        }
    }
}

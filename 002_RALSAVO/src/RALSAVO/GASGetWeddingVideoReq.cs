/*
 * Defines a request message with one optional wedding ID at tag 1. protobuf-net writes the ID only
 * when nWeddingIDSpecified is true, which it learns through the private ShouldSerializenWeddingID.
 * The getter turns an unset ID into 0, and ResetnWeddingID clears it.
 */
namespace RALSAVO
{
    using ProtoBuf;
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;

    [ProtoContract(Name="GASGetWeddingVideoReq"), Serializable]
    public class GASGetWeddingVideoReq : IExtensible, IReq
    {
        private int? _nWeddingID;
        private IExtension extensionObject;

        public GASGetWeddingVideoReq()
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
                // Returns 0 both for an explicit 0 and for an unset ID.
                return (!this._nWeddingID.HasValue ? 0 : this._nWeddingID.Value);
            }
            set
            {
                this._nWeddingID = new int?(value);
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
                // Acts only on a change of presence; enabling it on an unset ID stores 0.
                if (value == !this._nWeddingID.HasValue)
                {
                    this._nWeddingID = value ? new int?(this.nWeddingID) : null;
                }
            }
        }
    }
}

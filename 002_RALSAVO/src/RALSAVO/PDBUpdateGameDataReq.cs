/*
 * Defines a protobuf-net request message that names one role by a 64-bit ID and carries three
 * repeated fields: data types, integer values and update means. nRoleID follows the nullable
 * presence pattern, where an unset ID reads as 0 and is left out on write. The lists are created
 * once and exposed without setters, so callers and the deserializer fill the same instances.
 * Nothing in this class ties the three list lengths together.
 */
namespace RALSAVO
{
    using ProtoBuf;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Xml.Serialization;

    [Serializable, ProtoContract(Name="PDBUpdateGameDataReq")]
    public class PDBUpdateGameDataReq : IExtensible, IReq
    {
        /// <summary>
        /// Readonly and set at construction, so the getters never return null, and an empty list
        /// writes no elements.
        /// </summary>
        private readonly List<UpdateMeans> _arrUpdateMeans = new List<UpdateMeans>();
        private readonly List<RoleDataType> _arrRoleDataType = new List<RoleDataType>();
        private readonly List<int> _arrValue = new List<int>();
        private long? _nRoleID;
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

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
        /// These lists are not marked packed, so each enum value is written as its own tag 2
        /// varint. protobuf-net adds decoded items to this existing list.
        /// </summary>
        [ProtoMember(2, DataFormat=DataFormat.TwosComplement, Name="arrRoleDataType")]
        public List<RoleDataType> arrRoleDataType
        {
            get
            {
                return this._arrRoleDataType;
            }
        }

        /// <summary>
        /// Each int is a plain varint under tag 3, so negative values take ten bytes apiece.
        /// </summary>
        [ProtoMember(3, DataFormat=DataFormat.TwosComplement, Name="arrValue")]
        public List<int> arrValue
        {
            get
            {
                return this._arrValue;
            }
        }

        [ProtoMember(4, DataFormat=DataFormat.TwosComplement, Name="arrUpdateMeans")]
        public List<UpdateMeans> arrUpdateMeans
        {
            get
            {
                return this._arrUpdateMeans;
            }
        }
    }
}
